using UnityEngine;
using System.Collections;
using System;

public class heroManager
{
	private heroSaveClass heroSaveData;
	public GameObject heroObj = null;
	public GameObject camObj = null;
	public int numInventory = 0;
	public ArrayList inventoryObj;

	public heroManager()
	{
		inventoryObj = new ArrayList ();
	}

	public void setupManager()
	{
		heroSaveData = new heroSaveClass();
		numInventory = 0;
	}
	
	public void resetHero()
	{
		heroSaveData = new heroSaveClass();
		camObj = GameObject.FindGameObjectWithTag("MainCamera");
		InventoryPositionController invComp =(InventoryPositionController)camObj.GetComponent ("InventoryPositionController");
		if(invComp != null)
		{
			invComp.clearInventory(); 
		}
	}

	//HeroSaveData- Here we create heroSaveClass object that will save all hero data.
	//We call this method when we save game and we collecte all data from hero object.
	public void getHero()
	{
		//save herosave data from scene to the object
		heroSaveData = new heroSaveClass();
		int num;
		float heroYrot;
		Vector3 positio;

		//set hero name and id
		gameRecord gRec = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
		heroSaveData.setHeroNameAndType(gRec.GetPlayerName(), gRec.GetHeroType());

		heroObj = GameObject.FindGameObjectWithTag("Hero");		
		camObj = GameObject.FindGameObjectWithTag("MainCamera");
		
		InventoryPositionController invComp =camObj.GetComponent<InventoryPositionController>();
		//Save inventory item data to the object
		numInventory = invComp.GetNumberOfItems();
		heroSaveData.setupList(numInventory);
		inventoryObj = invComp.GetObjectsFromArray();
		if(inventoryObj != null)
		{
		for(num = 0; num < inventoryObj.Count; num++)
		{
			CurentCollected comp1 = (CurentCollected)inventoryObj[num];
			if(comp1 != null)
			{
				heroSaveData.addInventoryItem(comp1);
			}
		}
		}
		//Save data about weapon, armor, shield, bow equiped by hero
		string[] equipedItem = invComp.GetWeaponOnHero();
		if(equipedItem != null)
		{
			heroSaveData.setEquipedWeapon(equipedItem[0]);
		}
		equipedItem = invComp.GetArmorOnHero();
		if(equipedItem != null)
		{
			heroSaveData.setEquipedArmor(equipedItem[0]);
		}
		equipedItem = invComp.GetShieldOnHero();
		if(equipedItem != null)
		{
			heroSaveData.setEquipedShield(equipedItem[0]);
		}
		equipedItem = invComp.GetBowOnHero();
		if(equipedItem != null)
		{
			heroSaveData.setEquipedBow(equipedItem[0]);
		}
		
		//Save money data to the object
		int money = invComp.Money();
		heroSaveData.SetMoney(money);
		
		HelpFunctions.SaveDateTime();

		//Save hero cordinates on level
		Transform heroTform = (Transform)heroObj.GetComponent ("Transform"); 
		heroYrot= heroTform.eulerAngles.y;
		positio = heroTform.position; 
		heroSaveData.setHeroData(positio.x, positio.y + 0.1F, positio.z, heroYrot);

		//Save hero attributes to the object
		UnitStatHero statComp = heroObj.GetComponent<UnitStatHero>();
		heroSaveData.setAttributes(statComp);

		//Save key collection to the object
		HeroKeys keys = (HeroKeys)heroObj.GetComponent ("HeroKeys"); 
		heroSaveData.setKey(keys); 
		
		//Save camera - distance and height save data to the object
		ForCamera camComp = heroObj.GetComponent<ForCamera>();
		heroSaveData.setCamDist(camComp.GetDistance());
		heroSaveData.setCamHeight(camComp.GetHeight()); 
		heroSaveData.setCamOptionsManual(camComp.GetAutoCamera());

		heroSaveData.SetFogPercentage(statComp.fogRevealPercentage);

		heroSaveData.setHeroGP(heroObj.GetComponent<HeroInit>().CheckGP());

		//save skill attributes from prefab to the object

		Skills spoint = camObj.GetComponent<Skills>();
		getSkillsFromComponent(spoint);
	}

	private void AddFogRevealOnLevelCross()
	{
		int levelRevealPercentage = camObj.GetComponent<FogOfWar>().GetRevealPercentage();
		UnitStatHero unitStat = heroObj.GetComponent<UnitStatHero>();
		heroSaveData.SetFogPercentage(unitStat.fogRevealPercentage + levelRevealPercentage);
	}
	
	public void saveHero(int atab)
	{
		getHero(); //save herosave data from scene to the object
		if(atab == 99)
		{
			AddFogRevealOnLevelCross();
		}

		heroSaveData.Save(atab);
	}
	
	public void loadHero(int atab)
	{
		resetHero(); //remove all items from inventory, clean it 
		heroSaveData.Load(atab);
		if(atab != 99)
		{
			generateHero(); //generate hero from saved data
		}
		else
		{
			generateHeroNoPos();
		}
	}
	
	public void generateHero()
	{
		//values we are going to place
		float x = heroSaveData.heroPosition[0];
		float y = heroSaveData.heroPosition[1];
		float z = heroSaveData.heroPosition[2];
		float heroYrot = heroSaveData.heroRotation;
		
		//load hero name and type
		gameRecord gRecord = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
		if(gRecord != null)
		{
			gRecord.SetPlayerName(heroSaveData.heroName);
			gRecord.SetHeroType(heroSaveData.heroId);
		}

		heroObj = GameObject.FindGameObjectWithTag("Hero");											//Move hero
		Transform heroTform =(Transform)heroObj.GetComponent ("Transform");
		heroTform.position = new Vector3(x,y,z);
		heroTform.eulerAngles = new Vector3(0, heroYrot, 0);
		
		camObj = GameObject.FindGameObjectWithTag("MainCamera");								//Move camera
		camObj.transform.eulerAngles = new Vector3(0, heroYrot, 0);
		

		InventoryPositionController invComp =(InventoryPositionController)camObj.GetComponent ("InventoryPositionController");
		invComp.clearInventory(); 																//clear inventory
		invComp.CallStart();

		//load inventory data to hero
		for(int c = 0; c < heroSaveData.getNumberOfInvItems(); c++)
		{
			CurentCollected inventComp2 = heroSaveData.getInventoryItem(c);
			invComp.AddToInventory(inventComp2.nameOfItem, inventComp2.CollectPerabName, inventComp2.typeOfItem);
		}

		//Put items saved in inventory (weapon, armor, shield, bow) to hero
		//In inventory, weear items as invisible, and in this call they are equiped by hero model
		//if none of items are selected, those are empty items
		//empty items are used only as showing states, will not be saved into save data
		String grp1 = heroSaveData.getShieldEquipped();
		if(grp1 ==  string.Empty || grp1 == "EmptyShield(Clone)")
		{
			grp1 = "EmptyShield";
		}
		
		String grp2 = heroSaveData.getWeaponEquipped();
		if(grp2 ==  string.Empty || grp2 == "EmptyWeapon(Clone)")
		{
			grp2 = "EmptyWeapon";
		}
		
		String grp3 = heroSaveData.getArmorEquipped();
		if(grp3 ==  string.Empty || grp3 == "EmptyArmor(Clone)")
		{
			grp3 = "EmptyArmor";
		}
		
		String grp4 = heroSaveData.getBowEquipped();
		if(grp4 ==  string.Empty || grp4 == "EmptyBow(Clone)")
		{
			grp4 = "EmptyBow";
		}
		
		//put items on hero
		GameObject load = GameObject.Find("LoadCollectables"); 
		WeaponLoader wpnLoader =(WeaponLoader)load.GetComponent ("WeaponLoader");
		ArmorLoader armLoader =(ArmorLoader)load.GetComponent ("ArmorLoader");
		ShieldLoader shldLoader =(ShieldLoader)load.GetComponent ("ShieldLoader");
		BowLoader bwLoader =(BowLoader)load.GetComponent ("BowLoader");
		wpnLoader.TypeOFWeapon(grp2, false);  
		armLoader.TypeOFArmor(grp3, false);
		shldLoader.TypeOFShield(grp1, false);
		bwLoader.TypeOFBow(grp4, false);
		
		//set hero camera to loaded values and position
		ForCamera camComp = heroObj.GetComponent<ForCamera>(); 
		camComp.transform.position = new Vector3(heroTform.position.x, heroTform.position.y, heroTform.position.z);
		float distance1 = heroSaveData.getCamDist();
		float height1 = heroSaveData.getCamHeight();
		bool optManual1 = heroSaveData.getCamOptionsManual();
		camComp.SetDistance(distance1);
		camComp.SetHeight(height1);
		camComp.SetAutoCamera(optManual1);
		
		//load hero stat and key items
		UnitStatHero comp2 = heroObj.GetComponent<UnitStatHero>();
		comp2.SetAstralEnergy(heroSaveData.getHeroAst());
		comp2.SetDexterity(heroSaveData.getHeroDex());
		comp2.SetStrength(heroSaveData.getHeroStr());
		comp2.SetVitality(heroSaveData.getHeroVit());
		comp2.experienceLevel = heroSaveData.experienceLevel;
		comp2.fogRevealPercentage = heroSaveData.fogPercentage;
		comp2.experiencePoints = heroSaveData.experiencePoints;
		comp2.SetFromLoadGame(heroSaveData.getHeroAstralPoints(), heroSaveData.getHeroVitalityPoints());
		comp2.RegenerateHealth(0);
		HeroKeys keys = (HeroKeys)heroObj.GetComponent ("HeroKeys");
		if(heroSaveData.keyLevel1)
		{
			keys.SetOldGateKey(true);
		}
		else
		{
			keys.SetOldGateKey(false);
		}
		
		if(heroSaveData.kamilica)
		{
			keys.SetKamilicaTrue(); 
		}
		else
		{
			keys.SetKamilicaFalse();
		}
		
		if(heroSaveData.ringLVL3)
		{
			keys.SetRingToTrue();
		}
		else
		{
			keys.SetRingLvl3False();
		}
		
		if(heroSaveData.book)
		{
			keys.SetBookTrue();
		}
		else
		{
			keys.SetBookFalse();
		}
		
		if(heroSaveData.killedEnemies)
		{
			keys.SetKilledEnemiesTrue();
		}
		else
		{
			keys.SetKilledEnemiesFalse();
		}


		HeroInit heroInit = heroObj.GetComponent<HeroInit>();
		heroInit.SetGP(heroSaveData.heroGP);

		int newMoney = heroSaveData.GetMoney();
		invComp.money = newMoney;

		//load skill data to camera
		Skills spoint = camObj.GetComponent<Skills>();
		setSkillsToHero(spoint);
	}

	//when level crosses - load level for transisition to a 
	//different level
	public void generateHeroNoPos()
	{
		//load hero name and type
		gameRecord gRecord = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
		if(gRecord != null)
		{
			gRecord.SetPlayerName(heroSaveData.heroName);
			gRecord.SetHeroType(heroSaveData.heroId);
		}

		heroObj = GameObject.FindGameObjectWithTag("Hero");											//Move hero
		Transform heroTform =(Transform)heroObj.GetComponent ("Transform");
		
		camObj = GameObject.FindGameObjectWithTag("MainCamera");								//Move camera
		
		
		InventoryPositionController invComp =(InventoryPositionController)camObj.GetComponent ("InventoryPositionController");
		
		//load inventory data to hero
		for(int c = 0; c < heroSaveData.getNumberOfInvItems(); c++)
		{
			CurentCollected inventComp2 = heroSaveData.getInventoryItem(c);
			invComp.AddToInventory(inventComp2.nameOfItem, inventComp2.CollectPerabName, inventComp2.typeOfItem);
		}
		
		//Put items saved in inventory (weapon, armor, shield, bow) to hero
		//In inventory, wear items as invisible, and in this call they are equiped by hero model
		//if none of items are selected, those are empty items
		//empty items are used only as showing states, will not be saved into save data
		String grp1 = heroSaveData.getShieldEquipped();
		if(grp1 ==  string.Empty || grp1 == "EmptyShield(Clone)")
		{
			grp1 = "EmptyShield";
		}
		
		String grp2 = heroSaveData.getWeaponEquipped();
		if(grp2 ==  string.Empty || grp2 == "EmptyWeapon(Clone)")
		{
			grp2 = "EmptyWeapon";
		}
		
		String grp3 = heroSaveData.getArmorEquipped();
		if(grp3 ==  string.Empty || grp3 == "EmptyArmor(Clone)")
		{
			grp3 = "EmptyArmor";
		}
		
		String grp4 = heroSaveData.getBowEquipped();
		if(grp4 ==  string.Empty || grp4 == "EmptyBow(Clone)")
		{
			grp4 = "EmptyBow";
		}
		
		//put items on hero
		GameObject load = GameObject.Find("LoadCollectables"); 
		WeaponLoader wpnLoader =(WeaponLoader)load.GetComponent ("WeaponLoader");
		ArmorLoader armLoader =(ArmorLoader)load.GetComponent ("ArmorLoader");
		ShieldLoader shldLoader =(ShieldLoader)load.GetComponent ("ShieldLoader");
		BowLoader bwLoader =(BowLoader)load.GetComponent ("BowLoader");
		wpnLoader.TypeOFWeapon(grp2, false);  
		armLoader.TypeOFArmor(grp3, false);
		shldLoader.TypeOFShield(grp1, false);
		bwLoader.TypeOFBow(grp4, false);
		
		//set hero camera to loaded values and position
		ForCamera camComp = heroObj.GetComponent<ForCamera>(); 
		camComp.transform.position = new Vector3(heroTform.position.x, heroTform.position.y, heroTform.position.z);
		float distance1 = heroSaveData.getCamDist();
		float height1 = heroSaveData.getCamHeight();
		bool optManual1 = heroSaveData.getCamOptionsManual();
		camComp.SetDistance(distance1);
		camComp.SetHeight(height1);
		camComp.SetAutoCamera(optManual1);
		
		//load hero stat
		UnitStatHero comp2 = heroObj.GetComponent<UnitStatHero>();
		comp2.SetAstralEnergy(heroSaveData.getHeroAst());
		comp2.SetDexterity(heroSaveData.getHeroDex());
		comp2.SetStrength(heroSaveData.getHeroStr());
		comp2.SetVitality(heroSaveData.getHeroVit());
		comp2.SetVitalityPoints(heroSaveData.getHeroVitalityPoints());
		comp2.SetAstralPoints(heroSaveData.getHeroAstralPoints());
		comp2.experienceLevel = heroSaveData.experienceLevel;
		comp2.fogRevealPercentage = heroSaveData.fogPercentage;
		comp2.experiencePoints = heroSaveData.experiencePoints;
		
		int newMoney = heroSaveData.GetMoney();
		invComp.money = newMoney;

		//load items
		HeroKeys keys = (HeroKeys)heroObj.GetComponent ("HeroKeys");
		if(heroSaveData.keyLevel1)
		{
			keys.SetOldGateKey(true);
		}
		else
		{
			keys.SetOldGateKey(false);
		}
		
		if(heroSaveData.kamilica)
		{
			keys.SetKamilicaTrue(); 
		}
		else
		{
			keys.SetKamilicaFalse();
		}
		
		if(heroSaveData.ringLVL3)
		{
			keys.SetRingToTrue();
		}
		else
		{
			keys.SetRingLvl3False();
		}
		
		if(heroSaveData.book)
		{
			keys.SetBookTrue();
		}
		else
		{
			keys.SetBookFalse();
		}
		
		if(heroSaveData.killedEnemies)
		{
			keys.SetKilledEnemiesTrue();
		}
		else
		{
			keys.SetKilledEnemiesFalse();
		}


		HeroInit heroInit = heroObj.GetComponent<HeroInit>();
		heroInit.SetGP(heroSaveData.heroGP);

		//load skill data to camera
		Skills spoint = camObj.GetComponent<Skills>();
		setSkillsToHero(spoint);
	}
	
	public void getSkillsFromComponent(Skills spoint)
	{
		int count=0;
		
		string [] s1 = new string[4];
		s1 = spoint.SaveQuickSkills();
		for(count = 0; count < 4; count++)
		{
			heroSaveData.setQuickBar(count, s1[count]);
		}
		
		for(count = 0; count < 10; count++)
		{
			
			string [] s = new string[3];
			
			s = spoint.SaveSkills(count);
			heroSaveData.setSkillID(count, s[0]);
			
			heroSaveData.setSkillUnlock(count, s[1]);
			
			heroSaveData.setSkillProgress(count, s[2]);
		}		
	}
	
	public void setSkillsToHero(Skills spoint)
	{
		int count=0;
	
		string[] arr1 = new string[4];
		for(count = 0; count < 4; count++)
		{
			arr1[count] = heroSaveData.getQuickBar(count);
		}
		
		for(int count1 = 0; count1 < 4; count1++)
		{
			spoint.SetSkillsToQuick(arr1[count1]);
		}
		
		for(count = 0; count < 10; count++)
		{
	
			string s1p = heroSaveData.getSkillID(count);
			
			string s1u = heroSaveData.getSkillUnlock(count);
			
			string s1pr = heroSaveData.getSkillProgress(count);
			
			spoint.SetAttributesToPrefabs(s1p, s1u, s1pr);
			
		}
		
		spoint.RefreshArray();
		
		spoint.RefreshQuickArray();	
	}
}
