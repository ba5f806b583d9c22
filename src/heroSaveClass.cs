/*
 * Serializable record of the hero, filled by heroManager.getHero and read back by generateHero:
 * name and type, backpack, equipped items, money, place, attributes, experience, key items,
 * camera, fog, GP, the four quick slots and the ten skills. Save and Load keep it in an
 * encrypted file per slot (slot 99 carries the hero over a level crossing).
 */
using System;
using System.Reflection;

[Serializable]
public class heroSaveClass
{
	public string heroName;
	public int heroId;

	public heroItemsData[] inventoryItems;
	public int numInventoryItems;

	public string weaponEquipped;
	public string armorEquipped;
	public string shieldEquipped;
	public string bowEquipped;

	public int money;

	public float[] heroPosition;
	public float heroRotation;

	public int strength;
	public int dexterity;
	public int vitality;
	public int astralEnergy;
	public int vitalityPoints;
	public int astralPoints;
	public int experienceLevel;
	public int experiencePoints;
	public int fogPercentage;
	public int heroGP;

	public bool keyLevel1;
	public bool kamilica;
	public bool ringLVL3;
	public bool book;
	public bool killedEnemies;

	public float camDist;
	public float camHeight;
	public bool camOptionsManual;

	public string[] quickBar;
	public string[] skillID;
	public string[] skillUnlock;
	public string[] skillProgress;

	private const string HERO_SAVE = "heroSave";

	public heroSaveClass()
	{
		heroName = "Player";
		inventoryItems = new heroItemsData[0];
		weaponEquipped = string.Empty;
		armorEquipped = string.Empty;
		shieldEquipped = string.Empty;
		bowEquipped = string.Empty;
		heroPosition = new float[3];
		quickBar = new string[] {"0", "0", "0", "0"};
		skillID = new string[10];
		skillUnlock = new string[10];
		skillProgress = new string[10];
	}

	public void setHeroNameAndType(string name, int type)
	{
		heroName = name;
		heroId = type;
	}

	//////////////Inventory
	public void setupList(int numInventory)
	{
		// Allocates room for numInventory entries and restarts the count, so later
		// addInventoryItem calls fill the array from index 0; call this before adding anything.
		inventoryItems = new heroItemsData[numInventory];
		numInventoryItems = 0;
	}

	public void addInventoryItem(CurentCollected item)
	{
		// Writes at the current count and then increments it, so more calls than the capacity
		// given to setupList throw IndexOutOfRangeException. For example, setupList(2) allows
		// exactly two adds, at indices 0 and 1.
		inventoryItems[numInventoryItems++] = new heroItemsData(item.nameOfItem, item.CollectPerabName, item.typeOfItem);
	}

	public int getNumberOfInvItems()
	{
		// Returns the number of items added, not the array length, which can be larger when fewer
		// items were added than reserved.
		return numInventoryItems;
	}

	public CurentCollected getInventoryItem(int num)
	{
		CurentCollected item = new CurentCollected();
		// Builds a fresh CurentCollected from the stored name, prefab name and type; num must be
		// below the array length.
		item.nameOfItem = inventoryItems[num].itemName;
		item.CollectPerabName = inventoryItems[num].prefabName;
		item.typeOfItem = inventoryItems[num].typeItem;
		return item;
	}

	//////////////Equipped items (names)
	public void setEquipedWeapon(string item)
	{
		weaponEquipped = item;
	}

	public void setEquipedArmor(string item)
	{
		armorEquipped = item;
	}

	public void setEquipedShield(string item)
	{
		shieldEquipped = item;
	}

	public void setEquipedBow(string item)
	{
		bowEquipped = item;
	}

	public string getWeaponEquipped()
	{
		// A loaded save can hold null here, so the getters turn null into an empty string for
		// callers.
		return weaponEquipped ?? string.Empty;
	}

	public string getArmorEquipped()
	{
		return armorEquipped ?? string.Empty;
	}

	public string getShieldEquipped()
	{
		return shieldEquipped ?? string.Empty;
	}

	public string getBowEquipped()
	{
		return bowEquipped ?? string.Empty;
	}

	public void SetMoney(int amount)
	{
		money = amount;
	}

	public int GetMoney()
	{
		return money;
	}

	//////////////Place, stats and keys
	public void setHeroData(float x, float y, float z, float yRotation)
	{
		// Replaces the array instead of writing into it, so the three-element default from the
		// constructor is not reused.
		heroPosition = new float[] {x, y, z};
		heroRotation = yRotation;
	}

	public void setAttributes(UnitStatHero stats)
	{
		strength = stats.Strength;
		dexterity = stats.Dexterity;
		vitality = stats.Vitality;
		astralEnergy = stats.AstralEnergy;
		vitalityPoints = stats.VitalityPoints;
		astralPoints = stats.AstralPoints;
		experienceLevel = stats.experienceLevel;
		experiencePoints = stats.experiencePoints;
		// SetFogPercentage writes the same field, so whichever of the two runs last decides the
		// saved value.
		fogPercentage = stats.fogRevealPercentage;
	}

	public int getHeroStr()
	{
		return strength;
	}

	public int getHeroDex()
	{
		return dexterity;
	}

	public int getHeroVit()
	{
		return vitality;
	}

	public int getHeroAst()
	{
		return astralEnergy;
	}

	public int getHeroVitalityPoints()
	{
		return vitalityPoints;
	}

	public int getHeroAstralPoints()
	{
		return astralPoints;
	}

	public void SetFogPercentage(int percentage)
	{
		fogPercentage = percentage;
	}

	public void setHeroGP(int gp)
	{
		heroGP = gp;
	}

	public void setKey(HeroKeys keys)
	{
		// The first key flag is filled from GetOldGateKey under the stored name keyLevel1.
		keyLevel1 = keys.GetOldGateKey();
		kamilica = keys.GetKamilica();
		ringLVL3 = keys.GetRingLvl3();
		book = keys.GetBook();
		killedEnemies = keys.GetKilledEnemies();
	}

	//////////////Camera
	public void setCamDist(float dist)
	{
		camDist = dist;
	}

	public void setCamHeight(float height)
	{
		camHeight = height;
	}

	public void setCamOptionsManual(bool manual)
	{
		camOptionsManual = manual;
	}

	public float getCamDist()
	{
		return camDist;
	}

	public float getCamHeight()
	{
		return camHeight;
	}

	public bool getCamOptionsManual()
	{
		return camOptionsManual;
	}

	//////////////Skills (strings as Skills gives and takes them)
	public void setQuickBar(int num, string id)
	{
		// Valid indices are 0 to 3, matching the four "0" entries the constructor creates.
		quickBar[num] = id;
	}

	public string getQuickBar(int num)
	{
		return quickBar[num];
	}

	public void setSkillID(int num, string id)
	{
		// Valid indices are 0 to 9; slots that were never set stay null, and the getters return
		// that null.
		skillID[num] = id;
	}

	public void setSkillUnlock(int num, string unlock)
	{
		skillUnlock[num] = unlock;
	}

	public void setSkillProgress(int num, string progress)
	{
		skillProgress[num] = progress;
	}

	public string getSkillID(int num)
	{
		return skillID[num];
	}

	public string getSkillUnlock(int num)
	{
		return skillUnlock[num];
	}

	public string getSkillProgress(int num)
	{
		return skillProgress[num];
	}

	//////////////Save and load
	public void Save(int atab)
	{
		// The file name joins the prefix, the slot number and the save extension, so slot 2
		// becomes "heroSave2" followed by constants.SAVEGAME_EXT.
		string filename = HERO_SAVE + atab.ToString() + constants.SAVEGAME_EXT;
		SaveLoad.EncryptFile(filename, this);
	}

	//return true if the slot has a saved hero and its data was loaded
	public bool Load(int atab)
	{
		string filename = HERO_SAVE + atab.ToString() + constants.SAVEGAME_EXT;
		heroSaveClass savedHero = (heroSaveClass)SaveLoad.DecryptFile(filename);
		// When decryption yields null, nothing is copied and this object keeps its current values.
		if (savedHero == null)
		{
			return false;
		}
		//copy every saved field into this object
		foreach (FieldInfo field in typeof(heroSaveClass).GetFields())
		{
			// Arrays are assigned by reference, so this object takes over the arrays of the
			// decrypted instance, which is not used after the method returns.
			field.SetValue(this, field.GetValue(savedHero));
		}
		return true;
	}

	//remove the hero of a slot (a new game starts without one)
	public static void Delete(int atab)
	{
		// Delete is static and uses the same file-name scheme as Save and Load, so it needs no
		// loaded hero.
		SaveLoad.DeleteSaveFile(HERO_SAVE + atab.ToString() + constants.SAVEGAME_EXT);
	}
}
