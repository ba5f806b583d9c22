/*
 * Drops loot, grants the hero experience and moves quests forward when an enemy, barrel, plant or
 * quest giver that carries this component is finished. The work happens in CreateOnGround. Start
 * must run first: it caches the level number from the GameCoordinator's gameManager and the Quests
 * component on the main camera, then picks the level's weapon bag. CreateOnGround spawns any
 * configured specialItem first, then switches on creatureID. Each case stops the creature's own
 * script, drops coins or items, awards experience, changes quest state and schedules destruction.
 * Every drop goes through the static PlaseOfCollControlers loaders, which are placed at an offset
 * from this object before they receive the item name or coin amount.
 */
using System;
using System.Xml.XPath;
using UnityEngine;

public class InstantiateCollOnGround : MonoBehaviour {

	/// <summary>
	/// Level number read in Start. Many cases below branch on it, and SetBagsForLevels uses it to
	/// choose weaponBag.
	/// </summary>
	int level;
	//pravi se cim se unit render, a dotle ne 
	
	private int k;
	//koji je weapon i sve to
	
	private string[] weaponBag;
	/// <summary>
	/// Per-level weapon name pools. SetBagsForLevels points weaponBag at one of these arrays:
	/// levels 0 to 4 map to bags 1 to 5, and any other level maps to weaponBaglast. Array
	/// assignment shares the same instance, so writes through weaponBag change the chosen bag
	/// itself.
	/// </summary>
	private string[] weaponBag1 = new string[]{"Satara","Nightwind","KnightSword","HandAndAHalfSword"};
	private string[] weaponBag2 = new string[]{"BastardSword","BroadSword","Nightwind","WoodcutterAx","Rondracomb","DusanSilni"};
	private string[] weaponBag3 = new string[]{"WoodcutterAx","Tuzakknife","Mace","Gruufhai","Orknose"};
	private string[] weaponBag4 = new string[]{"Pailos","Dwarfmaller","BarbarianAx","Mallet","WarHammer"};
	private string[] weaponBag5 = new string[]{"Clymore","Mace","BastardSword","Mallet"};
	private string[] weaponBaglast = new string[]{"Satara","BroadSword","KnightSword","HandAndAHalfSword","BastardSword","Nightwind","Rondracomb","Tuzakknife",
												   "WoodcutterAx","Mace","BarbarianAx","Gruufhai","Orknose","Pailos","Dwarfmaller","Mallet","WarHammer",
												   "Clymore","DusanSilni","ZmijskiCar","OrlujskiCar"};
	
	/// <summary>
	/// Indexed by CreateShield. Index 4 is "Buckler", the one the plant drop on level 2 asks for.
	/// </summary>
	private string[] shieldbag = new string[]{"GreatShield","ThorwalianShield","WoodenShield","ReinforcedWoodenShield","Buckler"};

	/// <summary>
	/// Index 0 is the small bottle and 1 the large one. Callers that roll Random.Range(1, Length)
	/// always get 1, because the integer upper bound is exclusive.
	/// </summary>
	private string[] healthbag = new string[]{"HealthBottleSmall","HealthBottleLarge"};
	/// <summary>
	/// Same rule as healthbag: Random.Range(1, 2) always picks index 1, "ManaBottleLarge".
	/// </summary>
	private string[] manabag = new string[]{"ManaBottleSmall","ManaBottleLarge"};
	/// <summary>
	/// Coin amounts read by CreateMoney, so the amount is the index plus one. CreateMoney(0) drops
	/// 1 coin and CreateMoney(8) drops 9; valid indices are 0 to 9.
	/// </summary>
	private int[]    money = new int[]{1,2,3,4,5,6,7,8,9,10};
	
	/// <summary>
	/// Order matters here. SetSpecialItem maps the matched index to a loader by range: 0 to 20
	/// weapons, 21 to 24 armor, 25 to 29 shields, 30 Skullkey, 31 Prsten, 32 to 39 bows. Inserting
	/// or moving a name shifts those ranges and hands items to the wrong loader.
	/// </summary>
	private string[] EnemyCollectables = new string[]{"Mace","BarbarianAx","Dwarfmaller","Gruufhai","Mallet","Orknose","Pailos",
													  "WarHammer","Satara","BroadSword","KnightSword","HandAndAHalfSword",
											          "BastardSword","Nightwind","Rondracomb","Tuzakknife","WoodcutterAx",
													  "Clymore","DusanSilni","ZmijskiCar","OrlujskiCar",
													  "AmazoneArmor","BronzeCuirass","ChainMailShirt","ChainMantle",
													  "GreatShield","ThorwalianShield","WoodenShield","ReinforcedWoodenShield","Buckler",
													  "Skullkey","Prsten",
													  "ForestBow","BowOfPelrerel","GoldenBow","IceBow","KnightBow","PesantBow","ScreamingBow","WoodenBow"
													 };
	/// <summary>
	/// Used by autoArmor and by the tutorial drop in case 17. Its four names sit at
	/// EnemyCollectables indices 21 to 24, so a random pick always reaches the armor loader.
	/// </summary>
	private string[] armorbag = new string[]{"AmazoneArmor","BronzeCuirass","ChainMailShirt","ChainMantle"};
	
	/// <summary>
	/// Read by CreateBow with a caller-supplied index from 0 to 7.
	/// </summary>
	private string[] bowbag = new string[]{"ForestBow","BowOfPelrerel","GoldenBow","IceBow","KnightBow","PesantBow","ScreamingBow","WoodenBow"};


	/// <summary>
	/// Name of an extra item dropped before the creature-specific loot; empty means none. It must
	/// equal an entry of EnemyCollectables exactly, or nothing spawns for it. Case 75 also treats a
	/// non-empty value as replacing the barrel's health bottle.
	/// </summary>
	public string specialItem;
	/// <summary>
	/// When true, CreateOnGround overwrites specialItem with a random armor name, so any configured
	/// special item is replaced.
	/// </summary>
	public bool autoArmor;
	/// <summary>
	/// Selects the case in CreateOnGround, and CreatePergament reads it to push the parchment
	/// further out for 62. Values with no case, such as 25 or 63, get only the specialItem drop.
	/// </summary>
	public int creatureID;


	/// <summary>
	/// Quests component from the main camera, cached in Start. It is null until Start runs, so
	/// cases that change quests need Start to have run before CreateOnGround.
	/// </summary>
	Quests questChange;
	//kad min daes stisnis niste se desi u Startu

	int questNUM;

	/// <summary>
	/// The order matters: SetBagsForLevels reads level, so level must be set first.
	/// </summary>
	void Start() {
		// Reads levelNum once. Later changes in gameManager are not seen through this field; case
		// 17 reads levelNum again.
		level = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
		questChange = Camera.main.transform.GetComponent<Quests>();
		SetBagsForLevels();
	}
	
	/// <summary>
	/// Public entry point, not called from within this class. specialItem is handled before the
	/// switch, so it drops for every creatureID, including IDs with no case.
	/// </summary>
	public void CreateOnGround() {
		if(autoArmor) {
			// Random.Range(0, 4) yields 0 to 3, so any of the four armors can come up.
			int rand = UnityEngine.Random.Range(0,armorbag.Length);
			specialItem = armorbag[rand];
		}

		// Linear search over EnemyCollectables. With unique names at most one index matches; k is
		// set to it and SetSpecialItem spawns the item. The loop does not stop at a match, so a
		// repeated name would spawn once per occurrence.
		if(specialItem != string.Empty) {
			int l_length = EnemyCollectables.Length;
			for(int i = 0; i < l_length; ++i) {
				if(EnemyCollectables[i] == specialItem) {
					k = i; 
					SetSpecialItem();
				}
			}
			
		}
		
		// Most cases stop the creature's update script through its stopUpdate flag, drop coins and
		// grant experience to the hero from HelpFunctions.ReturnHeroFromGSave. Destroy only
		// schedules removal after the delay, so code after it in the same case still runs this
		// frame.
		switch(creatureID) {
		case 0:
			transform.GetComponent<OrcInit>().stopUpdate = true;
			// Level 8 raises the coin drop from money[1] = 2 to money[2] = 3.
			if(level != 8) {
				CreateMoney(1);
			} else {
				CreateMoney(2);
			}
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.ORK_RATNIK_EXP);
			
			Destroy(gameObject,3.0f);
			break;
		case 1:
			transform.GetComponent<ShamanInit>().stopUpdate = true;
			CreateMoney(3);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.ORK_SHAMAN_EXP);
			Destroy(gameObject,3.0f);
			// On level 5 the shaman's death activates quest 5 and drops a letter beside it.
			if(level == 5) {
				//AKTIVIRAM QUEST 
				questChange.ActivateQuest(5);
				CreateLetter();
			}
			break;
		case 2:
			transform.GetComponent<OrcBowman>().stopUpdate = true;
			CreateMoney(2);
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.STRELAC_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 3:
			//malivuk
			transform.Find("BodyCollider").gameObject.SetActive(false);
			transform.GetComponent<WolfInit>().stopUpdate = true;
			//ako je malivukTutor(ovo je u levelu 1) Zavrsava ovaj quest
			if(level == 3) {
				// Unity names instantiated copies with a "(Clone)" suffix, so both a placed and a
				// spawned tutor wolf match.
				if(transform.name == "malivukTutor" || transform.name == "malivukTutor(Clone)") {
					CreateRing();
				}
			}
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.MALI_VUK_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 4:
			transform.GetComponent<SkeletorInit>().stopUpdate = true;
			
			CreateMoney(0);
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SKELETON_FOOTMAN_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 5:
			//golemi malivuk
			transform.Find("BodyCollider").gameObject.SetActive(false);
			transform.GetComponent<WolfWhite>().stopUpdate = true;

			CreateMoney(1);
			//Heroj mode quest!!
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.VELIKI_VUK_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 6:
			transform.GetComponent<SkeletonGeneralInit>().stopUpdate = true;
			
			CreateMoney(3);
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SKELETON_GENERAL_EXP);
			Destroy(gameObject,3.0f);

			// The general's quest effects depend on the level. Level 4 calls
			// ActivateFinishedQuests(4, 3). Level 9 finishes quest 3 only if quest 1 is already
			// finished.
			switch(level) {
			case 4:
				questChange.ActivateFinishedQuests(4,3);
				break;
			case 9:
				if(questChange.IsFinishedQuest(1)) {
					questChange.FinishedQuest(3);
				}
				// Only the object named SkeletonGeneral1 opens the portal, by setting
				// CheckPortal.opened on the first child of "Quest". If no "Quest" object exists,
				// nothing happens.
				if(transform.name == "SkeletonGeneral1") {
					GameObject g = GameObject.Find("Quest");
					if(g != null) {
						g.transform.GetChild(0).GetComponent<CheckPortal>().opened = true;
					}
				}
				break;
			default:
				break;
			}
			break;

		case 7:
			transform.GetComponent<SpiderBlack>().stopUpdate = true;
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SPIDER_BLACK_EXP);
			// Spiders use a 1.5 second delay instead of 3.
			Destroy(gameObject, 1.5f);
			break;
		case 8:
			transform.GetComponent<SpiderRed>().stopUpdate = true;
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SPIDER_RED_EXP);
			Destroy(gameObject, 1.5f);
			if(level == 6) {
				// Quest 1 is changed only while it is not yet active, so later red spiders on
				// level 6 leave it alone.
				if(!questChange.IsActivateQuest(1)) {
					questChange.ActivateFinishedQuests(1,4);
				}
			}
			break;
		case 9:
			transform.GetComponent<SpiderBlue>().stopUpdate = true;
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SPIDER_BLUE_EXP);
			Destroy(gameObject,1.5f);
			break;
		case 10:
			transform.GetComponent<SkeletonGhost>().stopUpdate = true;
			CreateMoney(2);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SKELETON_GOST_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 11:
			//BossBlackSpider
			questChange.ActivateFinishedQuests(2,1);
			transform.GetComponent<SpiderBlackBoss>().stopUpdate = true;
			CreateMoney(5);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SPIDER_BLACK_BOSS_EXP);
			Destroy(gameObject, 1.5f);
			break;
		case 12:
			//wraith 
			transform.GetComponent<UndeadWraith>().stopUpdate = true;
			CreateMoney(3);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.UNDEAD_WRATH_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 13:
			//jhoc 
			transform.GetComponent<UndeadChampionWraith>().stopUpdate = true;
			CreateMoney(8);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.UNDEAD_CHAMPION_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 14:
			//golemi malivuk
			transform.Find("BodyCollider").gameObject.SetActive(false);
			// Only on level 1 does this wolf finish quest 5 and drop the skull key. On any level
			// it grants two experience awards, VELIKI_VUK_EXP and OLD_GATE_EXP.
			if(level == 1) {
				questChange.FinishQuest(5);
				CreateSkull();
			}
			transform.GetComponent<WolfWhite>().stopUpdate = true;
			
			CreateMoney(1);
			//Heroj mode quest!!
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.VELIKI_VUK_EXP);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.OLD_GATE_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 15: //school footmen
			transform.GetComponent<SkeletorInit>().stopUpdate = true;
			
			CreateMoney(0);
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SKELETON_FOOTMAN_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 16: //school orkBowman
			transform.GetComponent<OrcBowman>().stopUpdate = true;
			CreateMoney(2);
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.STRELAC_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 17: //shcool wolfWhite
			//malivuk
			transform.Find("BodyCollider").gameObject.SetActive(false);
			transform.GetComponent<WolfInit>().stopUpdate = true;
			//ako je malivukTutor(ovo je u levelu 1) Zavrsava ovaj quest
			if(level == 3) {
				if(transform.name == "malivukTutor" || transform.name == "malivukTutor(Clone)") {
					CreateRing();
				}
			}
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.MALI_VUK_EXP);
			Destroy(gameObject, 3.0f);
			// Tutorial path: any wolf of this kind except "malivuk11", when gameManager reports
			// level 0. It adds a second batch of drops on top of the coin drop above.
			if(transform.name != "malivuk11" && GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum == 0) {
				//preskacem te kake s plahtam u schoolu
				transform.Find("BodyCollider").gameObject.SetActive(false);
				//iskljuci trigger koji mi zabranjuje otvaranje
				Explain expl = GameObject.Find("TutorObj").GetComponent<Explain>();
				expl.SetProgress(4); //ovo je window koji mi force-a OpenChest
				expl.visible = true;
				transform.GetComponent<WolfInit>().stopUpdate = true;
				
				// Range(1, 10) yields 1 to 9, and CreateMoney turns that into 2 to 10 coins. The
				// health roll is always 1, the large bottle.
				int rand2 = UnityEngine.Random.Range(1,money.Length);
				CreateMoney(rand2);
				int rand3 = UnityEngine.Random.Range(1,healthbag.Length);
				CreateHealth(rand3);
				// weaponBag is the level's own bag array (weaponBag1 on level 0). These writes
				// replace its first two names with "WoodcutterAx" and "Mace" for the rest of this
				// component's life, and CreateWeapon(0) and CreateWeapon(1) then drop exactly
				// those two.
				weaponBag[0] = weaponBag3[0]; //sjekira
				weaponBag[1] = weaponBag5[1]; //buzdovan
				CreateWeapon(0);
				CreateWeapon(1);
				// Any of the four armors, index 0 to 3.
				int rand4 = UnityEngine.Random.Range(0,armorbag.Length);
				CreateArmor(rand4);
				
				//StartTutorial!! - aktiviram 3 i zavrsim 2ku - zavrseno u Quests.cs skripci
				Quests quest1 = Camera.main.transform.GetComponent<Quests>();
				questChange.ActivateFinishedQuests(3,2);
				
				Destroy(gameObject,2.5f);
			}
			break;
		case 18:
			//orc general
			transform.GetComponent<OrcGeneralInit>().stopUpdate = true;
			// Outside level 8 the general drops 2 coins. On level 8 it drops the large mana bottle
			// and a coin amount indexed twice: Range(0, 9) picks a value from 1 to 9 out of money,
			// and CreateMoney uses that value as an index again, giving 2 to 10. For example, roll
			// 4 gives money[4] = 5, then money[5] = 6 coins.
			if(level != 8) {
				CreateMoney(1);
			} else {
				CreateMana(1);
				CreateMoney(money[UnityEngine.Random.Range(0,money.Length-1)]);
			}
			
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.ORK_GENERAL_EXP);
			Destroy(gameObject,3.0f);
			break;
		case 19:
			//ogr
			transform.GetComponent<OgrInit>().stopUpdate = true;
			CreateMoney(3);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.OGRE_EXP);
			Destroy(gameObject, 3.0f);
			if(level == 7 ) {
				// Only an ogre whose root is named "OgrQuest" closes the gate and moves quest 5.
				// The result of GameObject.Find is used directly, so "OpenGateCollision" has to
				// exist in that scene.
				if(transform.root.name == "OgrQuest") {
					//sve je na svom mjestu, sada cekam da on umre ili da se vrati na spawn, a zatim gasim vrata
					GameObject g = GameObject.Find("OpenGateCollision");
					g.GetComponent<OpenGate>().ClosedGate();
					questChange.ActivateFinishedQuests(5,1);
				}
			}
			break;
		case 20:
			transform.GetComponent<PantherInit>().stopUpdate = true;
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.PANTHER_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 21:
			transform.GetComponent<TigerInit>().stopUpdate = true;
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.TIGER_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 22:
			transform.GetComponent<PigInit>().stopUpdate = true;
			CreateMoney(0);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.PIG_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 23:
			transform.GetComponent<PigBigInit>().stopUpdate = true;
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.PIG_BIG_EXP);
			Destroy(gameObject, 3.0f);
			break;
		case 24:
			// Case 24 neither drops nor destroys here. It plays "ubijanjeAzdaje" on the root's
			// child "kamenje" and leaves the rest to LohNesDelay three seconds later.
			Transform anim = transform.root.FindChild("kamenje");
			anim.animation.Play("ubijanjeAzdaje");
			Invoke("LohNesDelay", 3.0f);
			break;
		case 50:
			//trava 
			if(level == 1) {
				int rand3 = UnityEngine.Random.Range(1,healthbag.Length);
				CreateHealth(rand3);
			} else if(level == 2) {
				CreateMoney(2);
				CreateShield(4);
			}
			Destroy(gameObject, 1.5f);
			break;
		case 60:
			//kovac quest //zoto quest
			if(questNUM == 0) {
				CreateHealth(0);
			} else if(questNUM == 1) {
				//dat ces mu sigurno vatru!!!
				//yar bog ti je slab i daje ti ga za 20 zlatnika
				//zbog zahtjeva koje mu postavis
				//zato mu dajes 500 zlatnika.
				CreatePergament("YarsWrath");
				HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.KOVAC_EXP);
			}
			break; 
		case 61:
			//mirtorova kucica --svece-- // dajem------- YarWill
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.MIRTOR_EXP);
			CreatePergament("YarsWill");
			break; 
		case 62:
			//aldrine kucica -- health bocici i zmija, daje ti Irdionov blessing kad ih uzmes
			int rand62 = UnityEngine.Random.Range(1,healthbag.Length);
			CreateHealth(rand62);
			CreatePergament("IrdionBlessing");
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.MEDICAL_EXP);
			break; 
		case 64:
			//quest za briga u path-u
			//ili briga ili daj ruku, ja mu dajem DevineTouch
			if(questNUM == 0) {
				CreatePergament("DevineTouch");
			} else if(questNUM == 1) {
				//HP
				CreateHealth(1);
			}
			break;
		case 65:
			CreateMoney(1);
			//trgovac zato sto saznam da mu je ukradena robe
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.UKRADENI_PREDMET);
			break;
		case 66:
			CreateMoney(1);
			//farmer sumnja da je ork banda ukralo robu iz skladista
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.VILLAGER_EXP);
			break;
		case 67:
			// Always the large mana bottle, plus money[4] = 5 coins.
			int rand67 = UnityEngine.Random.Range(1,manabag.Length);
			CreateMana(rand67);
			CreateMoney(4);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SELJAK_EXP);
			break;
		case 68:
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.O_PELRERELU);
			break;
		case 69:
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.KRALJU_NI_TRAGA);
			break;
		case 70:
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.UKRADENO_ZLATO);
			break;
		case 71:
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.KAKO_POBEDITI_VHARAGA);
			break;
		case 72:
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.POTREBNA_VOJSKA_KRAJ);
			break;
		case 73:
			CreateMoney(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.ZALIHE_NASAO);
			break;
		case 75:
			//barel
			if(specialItem == string.Empty) {
				//ne dropa helath na 7 rivi
				if(level != 7) {
					int rand75 = UnityEngine.Random.Range(1,healthbag.Length);
					CreateHealth(rand75);
				}
			}
			// The map drop depends on the thisBarrelHasFire flag of the barrel's colliderDestroy
			// component, which this object must carry.
			if(transform.GetComponent<colliderDestroy>().thisBarrelHasFire) {
				CreateMap();
			}
			// Barrels are removed after 0.3 seconds, sooner than creatures.
			Destroy(gameObject, 0.3f);
			break;
		case 80:
			CreateMoney(1);
			break;

		case 81:
			CreateHealth(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.BONUS150_EXP);
			break;
		case 82:
			CreateHealth(1);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.BONUS150_EXP);
			break;
		case 83:
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.BONUS150_EXP);
			break;
		case 84:
			// Same quest change and experience as LohNesDelay grants, without its enemy count or
			// notification.
			questChange.FinishQuest(5);
			questChange.ActivateQuest(6);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.LOH_NES_EXP);
			break;
		default:
			break;		
		}
	}
	
	/// <summary>
	/// Called through Invoke from case 24. Counts objects tagged "Enemy" whose name starts with
	/// "LohNes". Only when exactly one is found does the hero get experience and a localized
	/// notification, with quest 5 finished and quest 6 activated. With zero or two or more, nothing
	/// is granted. In both branches this object is destroyed at once.
	/// </summary>
	void LohNesDelay() {
		GameObject[] clones = GameObject.FindGameObjectsWithTag("Enemy");
		int a = 0;
		foreach(GameObject enemy in clones) {
			if(enemy.name.StartsWith("LohNes")) {
				a++;
			}
		}
		if(a == 1) {
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.LOH_NES_EXP);
			Camera.main.GetComponent<Hud>().Notification(LanguageManager.Instance.GetTextValue("nf_Loh_Nes_is_killed"),2.0f);
			questChange.FinishQuest(5);
			//ono kad zavrsis sa Loh nesom aktiviram drugi quest.
			questChange.ActivateQuest(6);
			Destroy(gameObject);
		} else {
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Reads k, set by the search in CreateOnGround, and maps it to a loader by the
	/// EnemyCollectables ranges. For example, "ChainMantle" is index 24, so it goes to the armor
	/// loader one unit along +x. Each branch sets up its loader, places it, then passes the name.
	/// Offsets differ per type, so several drops from one object land apart.
	/// </summary>
	private void SetSpecialItem() {
		if(k < 21) {
			PlaseOfCollControlers.SetPositionOfWeaponLoaders();
			PlaseOfCollControlers.weaponLoader.SetTransform(transform.position.x+1,transform.position.y+0.5f,transform.position.z-1,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
			PlaseOfCollControlers.weaponLoader.TypeOFWeapon(specialItem,true);
		} else if(k >=21 && k<25) {
			PlaseOfCollControlers.SetPositionOfArmorLoaders();
			PlaseOfCollControlers.armorLoader.SetTransform(transform.position.x+1,transform.position.y,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
			PlaseOfCollControlers.armorLoader.TypeOFArmor(specialItem,true);
		} else if(k>=25 && k<30) {
			PlaseOfCollControlers.SetPositionOfShieldLoaders();
			PlaseOfCollControlers.shieldLoader.SetTransform(transform.position.x-1,transform.position.y,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
			PlaseOfCollControlers.shieldLoader.TypeOFShield(specialItem,true);
		} else if(k==30) {
			CreateSkull();
		} else if(k==31) {
			CreateRing();
		} else if(k >=32 && k <40) {
			PlaseOfCollControlers.SetPositionOfBowLoaders();
			PlaseOfCollControlers.bowLoader.SetTransform(transform.position.x-1,transform.position.y+0.6f,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
			PlaseOfCollControlers.bowLoader.TypeOFBow(specialItem, true);
		}
	}
	
	/// <summary>
	/// Levels 0 to 4 get their own bag. Any other level, negative ones included, gets the full list
	/// weaponBaglast.
	/// </summary>
	private void SetBagsForLevels() {
		switch(level) {
		case 0:
			weaponBag = weaponBag1;
			break;
		case 1:
			weaponBag = weaponBag2;
			break;
		case 2:
			weaponBag = weaponBag3;
			break;
		case 3:
			weaponBag = weaponBag4;
			break;
		case 4:
			weaponBag = weaponBag5;
			break;
		default:
			weaponBag = weaponBaglast;
			break;
		}
	}
	
	/// <summary>
	/// Range(1, 100) yields 1 to 99, so this returns true for the 49 even values out of 99.
	/// </summary>
	private bool RandomBool () {
		return UnityEngine.Random.Range(1,100) % 2 == 0;
	} 
	
	
	/// <summary>
	/// Places the map 2 units along +x and +z and half a unit up.
	/// </summary>
	private void CreateMap() {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		PlaseOfCollControlers.extraCollectables.InstantiateMapOnGround(transform.position.x+2,transform.position.y + 0.5f, transform.position.z + 2,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
	}
	
	
	/// <summary>
	/// Makes the same InstantiateMapOnGround call as CreateMap, without the x offset.
	/// </summary>
	private void CreateLetter() {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		PlaseOfCollControlers.extraCollectables.InstantiateMapOnGround(transform.position.x,transform.position.y + 0.5f, transform.position.z + 2,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
	}
	
	/// <summary>
	/// Key goes 1 unit along +z and half a unit up, like coins.
	/// </summary>
	private void CreateKey() {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		PlaseOfCollControlers.extraCollectables.InstantiateKeyOnGround(transform.position.x,transform.position.y + 0.5f, transform.position.z + 1,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
	}
	
	/// <summary>
	/// Passes money[moneyNum] as the coin count, so moneyNum outside 0 to 9 throws
	/// IndexOutOfRangeException. The angles come from Quaternion.identity, whose x, y and z are all
	/// 0, so coins ignore this object's rotation.
	/// </summary>
	private void CreateMoney(int moneyNum) {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		PlaseOfCollControlers.extraCollectables.InstantiateCoinsOnGround(money[moneyNum],transform.position.x,transform.position.y + 0.5f, transform.position.z + 1,Quaternion.identity.x,Quaternion.identity.y,Quaternion.identity.z);
	}
	
	/// <summary>
	/// Index 0 is the small bottle and 1 the large. It uses the same spot as CreateMana, at x-1 and
	/// z-1.
	/// </summary>
	private void CreateHealth(int health) {
		PlaseOfCollControlers.SetPositionOfOtherLoaders();
		PlaseOfCollControlers.otherLoader.SetTransform(transform.position.x-1,transform.position.y,transform.position.z-1,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		PlaseOfCollControlers.otherLoader.TypeOFOther(healthbag[health]);
	}
	
	private void CreateMana(int mana) {
		PlaseOfCollControlers.SetPositionOfOtherLoaders();
		PlaseOfCollControlers.otherLoader.SetTransform(transform.position.x-1,transform.position.y,transform.position.z-1,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		PlaseOfCollControlers.otherLoader.TypeOFOther(manabag[mana]);
	}
	
	/// <summary>
	/// Names come from weaponBag, which Start fills. Calling this before Start hits a null array.
	/// </summary>
	private void CreateWeapon(int weapon) {
		PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		PlaseOfCollControlers.weaponLoader.SetTransform(transform.position.x+1,transform.position.y+0.5f,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		PlaseOfCollControlers.weaponLoader.TypeOFWeapon(weaponBag[weapon],true);
	}
	
	/// <summary>
	/// Index 0 to 4 into shieldbag, placed one unit along -x and half a unit up.
	/// </summary>
	private void CreateShield(int shield) {
		PlaseOfCollControlers.SetPositionOfShieldLoaders();
		PlaseOfCollControlers.shieldLoader.SetTransform(transform.position.x-1,transform.position.y+0.5f,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		PlaseOfCollControlers.shieldLoader.TypeOFShield(shieldbag[shield],true);
	}
	
	private void CreateArmor(int armor) {
		PlaseOfCollControlers.SetPositionOfArmorLoaders();
		PlaseOfCollControlers.armorLoader.SetTransform(transform.position.x-1,transform.position.y,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		PlaseOfCollControlers.armorLoader.TypeOFArmor(armorbag[armor], true);
	}
	
	private void CreateBow(int bow) {
		PlaseOfCollControlers.SetPositionOfBowLoaders();
		PlaseOfCollControlers.bowLoader.SetTransform(transform.position.x-1,transform.position.y+0.6f,transform.position.z,transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		PlaseOfCollControlers.bowLoader.TypeOFBow(bowbag[bow], true);
	}
	
	
	/// <summary>
	/// Skull key and ring both sit 1 unit along +z at this object's height, with no vertical lift,
	/// unlike coins.
	/// </summary>
	private void CreateSkull() {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		PlaseOfCollControlers.extraCollectables.InstantiateSkullKeyOnGround(transform.position.x, transform.position.y, transform.position.z + 1.0f, transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
	} 
	
	private void CreateRing() {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		PlaseOfCollControlers.extraCollectables.InstantiateRingOnGround(transform.position.x, transform.position.y, transform.position.z + 1.0f, transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
	}
	
	/// <summary>
	/// Parchment goes 1 unit along +z, or 2 units for creatureID 62, where a health bottle also
	/// drops.
	/// </summary>
	private void CreatePergament(string name) {
		PlaseOfCollControlers.SetPositionOfExtraLoaders();
		if(creatureID == 62) {
			PlaseOfCollControlers.extraCollectables.InstantiatePergamentOnGround(name , transform.position.x, transform.position.y, transform.position.z + 2.0f, transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		} else {
			PlaseOfCollControlers.extraCollectables.InstantiatePergamentOnGround(name , transform.position.x, transform.position.y, transform.position.z + 1.0f, transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z);
		}
	}
	
	/// <summary>
	/// Sets the private questNUM, which defaults to 0 and is consulted only by cases 60 and 64.
	/// Call it before CreateOnGround for it to take effect.
	/// </summary>
	public void SetQuestNUM(int t) {
		questNUM = t;
	}
}
