/*
 * Menu and in-game Hud button callbacks of the partial Hud class, plus the routine that links each
 * level's quests to scene objects. SetListOfAllQuests reads the level's quests from Quests, picks
 * a marker GameObject for every active, unfinished quest according to the level number from
 * gManager, and hands each index to SetActiveQuest or RemoveActiveQuest. The other handlers switch
 * pages by clearing the current page before setting up the next one. They also set the difficulty
 * in constants, log Flurry events, and pass save and load requests for slots 0 to 7 to gManager.
 * Handlers whose names end in Hud serve the in-game menu, and the rest serve the main menu.
 */
using UnityEngine;
using System.Collections;

public partial class Hud : MonoBehaviour {

	/// <summary>
	/// Rebuilds the quest marker arrays from scratch on every call. SetupQuestPage calls it before
	/// it draws the quest window.
	/// </summary>
	public void SetListOfAllQuests ()
	{
		// Fetches the Quests component on this object on first use. quest is read on the next
		// line, so it has to be set here.
		if(quest == null)
		{
			quest = transform.GetComponent<Quests>();
		}
		// ShowAllLevelQuests returns the level's Quest objects, and its count sizes every array
		// below.
		ArrayList tmpArr = quest.ShowAllLevelQuests();
		int brEl = tmpArr.Count;
		// Copies the ArrayList into a typed array so the level cases below can index quests as
		// tmp[i].
		Quest[] tmp = new Quest[brEl];
		for(int i=0;i<brEl;i++)
		{
			tmp[i] = (Quest)tmpArr[i];
		}
		// These four arrays are all sized to the quest count and indexed like tmp, and they
		// replace any arrays from an earlier call. An activeQuests slot stays null unless a case
		// below finds an object for it.
		curentlyActive = new bool[brEl];
		xquestMap = new float[brEl];
		yquestMap = new float[brEl];
		activeQuests = new GameObject[brEl];

		// lvlNum is refreshed from gManager on every call and chooses the case.
		lvlNum = gManager.levelNum;
		// With no quests, the switch and the final pass are skipped, which leaves the four arrays
		// empty.
		if(tmpArr.Count > 0)
		{
			// Each case reads fixed quest indices, so the level's list must hold at least the
			// highest index plus one quests, for example nine for level 8. A quest counts as
			// current when activate is true and finished is false, and its slot gets the object
			// found by that name. GameObject.Find returns null for a missing or inactive object,
			// and that leaves the slot empty.
			switch(lvlNum)
			{

			case 0:
				if(!tmp[0].activate && !tmp[0].finished)
				{
					// Starts the level's first quest if it has neither begun nor ended.
					// ActivateQuest takes the number one above the array index, as tmp[3] pairs
					// with 4 in level 6.
					quest.ActivateQuest(1);
				}
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("SeljankaTutor");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("malivukTutor");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("EndLevel");
				}

				break;
			case 1:
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("Kovac");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("SkeletonGeneral-NPC");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("Kovac");
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("EndLevel");
				}
				if(tmp[4].activate && !tmp[4].finished)
				{
					activeQuests[4] = GameObject.Find("VelikiVuk-NPC1");
				}
				break;
			case 2:
				if(!tmp[0].activate && !tmp[0].finished)
				{
					quest.ActivateQuest(1);
				}
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("Villager");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("Prizemna kuca 1");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("Villager");
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("EndLevel");
				}

				break;
			case 3:
				if(!tmp[0].activate && !tmp[0].finished)
				{
					quest.ActivateQuest(1);
				}
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("Mirtor");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					// Tries the scene name first, then the name Unity gives an instantiated copy,
					// which ends in "(Clone)". If neither object exists, the slot stays null.
					if(GameObject.Find("malivukTutor") != null)
					{
						activeQuests[1] = GameObject.Find("malivukTutor");
					}else if(GameObject.Find("malivukTutor(Clone)") != null)
					{
						activeQuests[1] = GameObject.Find("malivukTutor(Clone)");
					}
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					if(GameObject.Find("Kamilica") != null)
					{
						activeQuests[2] = GameObject.Find("Kamilica");
					}else if(GameObject.Find("Kamilica(Clone)") != null)
					{
						activeQuests[2] = GameObject.Find("Kamilica(Clone)");
					}
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("stalak");
				}
				break;
			case 4:
				if(!tmp[0].activate && !tmp[0].finished)
				{
					quest.ActivateQuest(1);
				}
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("knjiga1");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("Mirtor");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("SkeletonGeneral");
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("EndLevel");
				}
				break;
			case 5:
				if(!tmp[0].activate && !tmp[0].finished)
				{
					quest.ActivateQuest(1);
				}
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("Villager2");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("Footman");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("Quest");
				}
				break;
			case 6:
				if(!tmp[0].activate && !tmp[0].finished)
				{
					quest.ActivateQuest(1);
				}
				if(tmp[0].activate && !tmp[0].finished)
				{
					// In level 6, once the first quest is running, the fourth quest is started too
					// if it has neither begun nor ended.
					if(!tmp[3].finished && !tmp[3].activate)
					{
						quest.ActivateQuest(4);
					}
					activeQuests[0] = GameObject.Find("SpiderBlackBoss");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("EndLevel");
				}

				break;
			case 7:
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("OgrQuest");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("Ograda1");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("OgreShovelQuest");
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("Poluga");
				}
				if(tmp[4].activate && !tmp[4].finished)
				{
					activeQuests[4] = GameObject.Find("OrcGate");
				}
			
				break;
			case 8:
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("FootmanDonjiGrad");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					// Falls back to a second object name when the first one is not in the scene.
					// If both are absent, the slot is null.
					GameObject tmpObj = GameObject.Find("PotrebnaVojska");
					if(tmpObj != null)
					{
						activeQuests[1] = tmpObj;
					}else{
						activeQuests[1] = GameObject.Find("PotrebnaVojskaKraj");
					}
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					GameObject tmpObj = GameObject.Find("ZalihePriKraju");
					if(tmpObj != null)
					{
						activeQuests[2] = tmpObj;
					}else{
						activeQuests[2] = GameObject.Find("ZaliheNasao");
					}
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("PronadjiLopove");
				}
				if(tmp[4].activate && !tmp[4].finished)
				{
					activeQuests[4] = GameObject.Find("FootmanGornjiGrad");
				}
				if(tmp[5].activate && !tmp[5].finished)
				{
					activeQuests[5] = GameObject.Find("KraljuNiTraga");
				}
				if(tmp[6].activate && !tmp[6].finished)
				{
					activeQuests[6] = GameObject.Find("OPelrerelu");
				}
				if(tmp[7].activate && !tmp[7].finished)
				{
					activeQuests[7] = GameObject.Find("KakoPobeditiVharaga");
				}
				if(tmp[8].activate && !tmp[8].finished)
				{
					activeQuests[8] = GameObject.Find("EndLevel");
				}
				break;
			case 9:
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("Kovac");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("specialWeapon");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("EndLevel");
				}
				break;
			case 10:
				if(tmp[0].activate && !tmp[0].finished)
				{
					activeQuests[0] = GameObject.Find("SkeletMap");
				}
				if(tmp[1].activate && !tmp[1].finished)
				{
					activeQuests[1] = GameObject.Find("Armory");
				}
				if(tmp[2].activate && !tmp[2].finished)
				{
					activeQuests[2] = GameObject.Find("Prisoner");
				}
				if(tmp[3].activate && !tmp[3].finished)
				{
					activeQuests[3] = GameObject.Find("BlockGate");
				}
				if(tmp[4].activate && !tmp[4].finished)
				{
					activeQuests[4] = GameObject.Find("LohNes1");
				}
				if(tmp[5].activate && !tmp[5].finished)
				{
					activeQuests[5] = GameObject.Find ("EndLevel");
				}
				break;
			}
			// Every index gets exactly one call. A found marker goes to SetActiveQuest, and a null
			// slot (quest inactive, finished, or object not found) goes to RemoveActiveQuest.
			for(int i=0;i<brEl;i++)
			{
				if(activeQuests[i] != null)
				{
					SetActiveQuest(i);
				}else{
					RemoveActiveQuest(i);
				}
			}
		}	
	}


	/// <summary>
	/// The three language handlers ignore the toggle's selected flag. Each one switches to the
	/// language and stores it as the default, then clears and rebuilds the language page so its
	/// labels redraw in the new language.
	/// </summary>
	void OnCroatianSelected (UIToggleButton sender, bool selected)
	{
		LanguageManager.Instance.ChangeLanguage("hr");
		LanguageManager.Instance.SetDefaultLanguage("hr");
		ClearLangPage();
		SetupLang();
	}
	
	void OnSerbianSelected (UIToggleButton sender, bool selected)
	{
		LanguageManager.Instance.ChangeLanguage("sr");
		LanguageManager.Instance.SetDefaultLanguage("sr");
		ClearLangPage();
		SetupLang();
	}
	
	void OnEnglishSelected (UIToggleButton sender, bool selected)
	{
		LanguageManager.Instance.ChangeLanguage("en");
		LanguageManager.Instance.SetDefaultLanguage("en");
		ClearLangPage();
		SetupLang();
	}

	/// <summary>
	/// Tears down the language page before drawing the main menu.
	/// </summary>
	void OnLanguageBack (UIButton obj)
	{
		ClearLangPage();
		SetupMainMenu();
	}

	/// <summary>
	/// The three main-menu difficulty handlers differ only in the LEVEL_HARDNESS value (0 easy, 1
	/// medium, 2 hard) and in the logged DifficultyLevel string.
	/// </summary>
	void OnNewGameEasy (UIButton obj)
	{
		gmad.HideSmallBanner();
		ClearNewGamePage();
		SetupChooseHeroPage("main");
		constants.LEVEL_HARDNESS= 0;
		Hashtable param = new Hashtable();
		param.Add("DifficultyLevel", "Easy");
		FlurryManager.logEvent("Main_Menu_New_Game_New_Game", param);
		// ResetAllSkills runs on the Skills component of the Main Camera prefab loaded from
		// Resources, not on an object in the scene.
		GameObject skillHolder = (GameObject)Resources.Load("Prefabs/Main Camera");
		Skills tmpSkills = skillHolder.GetComponent<Skills>();
		tmpSkills.ResetAllSkills();
	}
	
	void OnNewGameMedium (UIButton obj)
	{
		gmad.HideSmallBanner();
		ClearNewGamePage();
		SetupChooseHeroPage("main");
		constants.LEVEL_HARDNESS= 1;
		Hashtable param = new Hashtable();
		param.Add("DifficultyLevel", "Medium");
		FlurryManager.logEvent("Main_Menu_New_Game_New_Game", param);
		GameObject skillHolder = (GameObject)Resources.Load("Prefabs/Main Camera");
		Skills tmpSkills = skillHolder.GetComponent<Skills>();
		tmpSkills.ResetAllSkills();
	}
	
	void OnNewGameHard (UIButton obj)
	{
		gmad.HideSmallBanner();
		ClearNewGamePage();
		SetupChooseHeroPage("main");
		constants.LEVEL_HARDNESS= 2;
		Hashtable param = new Hashtable();
		param.Add("DifficultyLevel", "Hard");
		FlurryManager.logEvent("Main_Menu_New_Game_New_Game", param);
		GameObject skillHolder = (GameObject)Resources.Load("Prefabs/Main Camera");
		Skills tmpSkills = skillHolder.GetComponent<Skills>();
		tmpSkills.ResetAllSkills();
	}
	
	/// <summary>
	/// Unlike the difficulty handlers, this one changes no settings and hides the banner only after
	/// the movie call.
	/// </summary>
	void OnTutorial (UIButton obj)
	{
		FlurryManager.logEvent("Main_Menu_Start_New_Game_Tutorial");
		Handheld.PlayFullScreenMovie("Tutorial.mp4", Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
		gmad.HideSmallBanner();
	}

	
	void OnNewGameBack (UIButton obj)
	{
		ClearNewGamePage();
		SetupMainMenu();
	}

	/// <summary>
	/// In-game counterparts of the difficulty handlers. They also hide the Hud and open the hero
	/// page in "hud" mode, but leave the Skills prefab untouched.
	/// </summary>
	void OnNewGameEasyHud (UIButton obj)
	{
		ClearNewGamePageHud();
		HideHud();
		SetupChooseHeroPage("hud");
		constants.LEVEL_HARDNESS = 0;
		Hashtable param = new Hashtable();
		param.Add("DifficultyLevel", "Easy");
		FlurryManager.logEvent("Main_Menu_New_Game_New_Game", param);
	}

	void OnNewGameMediumHud (UIButton obj)
	{
		ClearNewGamePageHud();
		HideHud();
		SetupChooseHeroPage("hud");
		constants.LEVEL_HARDNESS = 1;
		Hashtable param = new Hashtable();
		param.Add("DifficultyLevel", "Medium");
		FlurryManager.logEvent("Main_Menu_New_Game_New_Game", param);
	}

	void OnNewGameHardHud (UIButton obj)
	{
		ClearNewGamePageHud();
		HideHud();
		SetupChooseHeroPage("hud");
		Hashtable param = new Hashtable();
		constants.LEVEL_HARDNESS = 2;
		param.Add("DifficultyLevel", "Hard");
		FlurryManager.logEvent("Main_Menu_New_Game_New_Game", param);
	}

	void OnNewGameBackHud (UIButton obj)
	{
		ClearNewGamePageHud();
		SetupMainMenuHud();
	}

	/// <summary>
	/// Leaving the load page from the main menu shows the small banner again, which the slot
	/// loaders hide.
	/// </summary>
	void OnLoadBack (UIButton obj)
	{
		ClearLoadPage();
		SetupMainMenu();
		gmad.ShowSmallBanner();
	}

	/// <summary>
	/// A slot labelled "Empty" is unused, so the tap does nothing. Otherwise sScreen is enabled and
	/// setNotProgressingLevel is called, both before LoadGame, and the banner is hidden last.
	/// </summary>
	void OnLoadSlot0 (UIButton obj)
	{
		if(slot0Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(0);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot1 (UIButton obj)
	{
		if(slot1Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(1);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot2 (UIButton obj)
	{
		if(slot2Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(2);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot3 (UIButton obj)
	{
		if(slot3Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(3);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot4 (UIButton obj)
	{
		if(slot4Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(4);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot5 (UIButton obj)
	{
		if(slot5Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(5);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot6 (UIButton obj)
	{
		if(slot6Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(6);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadSlot7 (UIButton obj)
	{
		if(slot7Label != "Empty")
		{
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(7);
			gmad.HideSmallBanner();
		}
	}

	void OnLoadBackHud (UIButton obj)
	{
		ClearLoadPage();
		SetupMainMenuHud();
	}

	/// <summary>
	/// Saving is offered only from the in-game menu. The slot is written first, then the page is
	/// torn down and the in-game menu returns.
	/// </summary>
	void OnSaveSlot0 (UIButton obj)
	{
		gManager.SaveGame(0);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot1 (UIButton obj)
	{
		gManager.SaveGame(1);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot2 (UIButton obj)
	{
		gManager.SaveGame(2);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot3 (UIButton obj)
	{
		gManager.SaveGame(3);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot4 (UIButton obj)
	{
		gManager.SaveGame(4);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot5 (UIButton obj)
	{
		gManager.SaveGame(5);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot6 (UIButton obj)
	{
		gManager.SaveGame(6);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveSlot7 (UIButton obj)
	{
		gManager.SaveGame(7);
		ClearLoadPage();
		SetupMainMenuHud();
	}

	void OnSaveBackHud (UIButton obj)
	{
		ClearLoadPage();
		SetupMainMenuHud();
	}

	/// <summary>
	/// Same as the main-menu loader, except that the pause is lifted first and the banner is left
	/// alone.
	/// </summary>
	void OnLoadSlot0Hud (UIButton obj)
	{
		if(slot0Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(0);
		}
	}

	void OnLoadSlot1Hud (UIButton obj)
	{
		if(slot1Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(1);
		}
	}

	void OnLoadSlot2Hud (UIButton obj)
	{
		if(slot2Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(2);
		}
	}

	void OnLoadSlot3Hud (UIButton obj)
	{
		if(slot3Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(3);
		}
	}

	void OnLoadSlot4Hud (UIButton obj)
	{
		if(slot4Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(4);
		}
	}

	void OnLoadSlot5Hud (UIButton obj)
	{
		if(slot5Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(5);
		}
	}

	void OnLoadSlot6Hud (UIButton obj)
	{
		if(slot6Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(6);
		}
	}

	void OnLoadSlot7Hud (UIButton obj)
	{
		if(slot7Label != "Empty")
		{
			Pause(false);
			sScreen.enabled = true;
			gManager.setNotProgressingLevel();
			gManager.LoadGame(7);
		}
	}
}
