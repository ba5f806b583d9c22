/*
 * Builds and tears down two menu pages: the hero choice page and the new-game page with difficulty
 * buttons. Each difficulty button sets constants.LEVEL_HARDNESS to 0, 1 or 2 and passes "main" to
 * SetupChooseHeroPage. Each hero button either starts a new game with hero type 0, 1 or 2, or,
 * while that hero is locked and the game is unpaid, starts a purchase. Every sprite and text a
 * page creates goes into one ArrayList per page, so the matching Clear method can destroy them all
 * along with the layout's GameObject. The WriteSomething helpers each hold one text in its own
 * field: they create it only while that field is null, and the Off method destroys it and sets the
 * field back to null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Object=UnityEngine.Object;

public partial class Hud : MonoBehaviour
{
	/// <summary>
	/// Builds the three hero buttons, plus a restore button and lock labels when they apply, into
	/// chooseHeroPageButtonsElements. fromWhere decides whether a hero tap first unpauses and
	/// resets skills ("hud") or not. loadBackground is only handed on to MarketFortumo.
	/// </summary>
	void ChooseHeroPageButtons (string fromWhere, UIObject loadBackground)
	{
		// A fresh list is made on every build, so ClearChooseHeroPageButtons must run before a
		// rebuild, or the old objects are no longer tracked.
		chooseHeroPageButtonsElements = new System.Collections.ArrayList();
		
		// Spacing is 10 × backgroundScaleY, rounded by Convert.ToInt32 to the nearest even integer
		// on a tie. For example, a scale of 1.25 gives 12.5, which becomes 12.
		choseHeroHL = new UIHorizontalLayout(Convert.ToInt32(10.0f * backgroundScaleY) );
		choseHeroHL.alignMode = UIAbstractContainer.UIContainerAlignMode.Center;
		
		//Perxan
		UIButton perxanB = UIButton.create (uiMix3, "choose_hero/perxan.png", "choose_hero/perxan_sel.png", 0, 0, 1);
		perxanB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		perxanB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
		perxanB.touchDownSound = click;
		chooseHeroPageButtonsElements.Add (perxanB);
		
		// The Perxan button has no locked state, so its handler always starts a game as hero type
		// 0.
		perxanB.onTouchUpInside += delegate(UIButton obj) {
			// Only a menu opened from the running game ("hud") needs to leave pause and wipe the
			// current skills. The "main" origin skips this step.
			if (fromWhere == "hud") {
				//Unpause
				Pause (false);

				skills.ResetAllSkills ();
				skills.RefreshArray ();
			}
			
			//Analytics
			FlurryManager.logEvent ("Main_Menu_New_Game_Perxan");
		
			// The page is cleared before the movie and the state changes, so no choice buttons are
			// left over once the splash starts.
			ClearChooseHeroPage ();
		
			
			//Play intro video
			Handheld.PlayFullScreenMovie("Intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
		
			//Switch what game and we now play to another state
			gRecord.SetPlayerName(playerName);
			// The order is: player name, hero type, then setNotProgressingLevel, then NewGame =
			// true. After that the splash is enabled and started with 1, and finally an empty game
			// is saved. The other two heroes repeat this sequence without the intro movie.
			gRecord.SetHeroType(0);
			gRecord.setNotProgressingLevel();
			gRecord.NewGame = true;
			sScreen.enabled = true;
			sScreen.StartSplash(1);
			gManager.SaveEmptyGame();
		};
		
		//Sonya
		if (PlayerPrefs.GetInt ("HeroineUnlocked") == 1) {		//Break entrance
			// A stored flag of 1 gives the normal sprite and a handler that starts the game
			// directly. Any other value, including a key that was never stored (GetInt then
			// returns 0), goes to the passive "buy" branch.
			heroineB = UIButton.create (uiMix3, "choose_hero/sonya.png", "choose_hero/sonya_sel.png", 0, 0, 1);
			heroineB.highlightedTouchOffsets = new UIEdgeOffsets(30);
			heroineB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
			heroineB.touchDownSound = click;
			// fromWhere is stored on this button so that UpdateHeroineAndDwarfSprite can rebuild
			// the page with the same origin.
			heroineB.userData = fromWhere;
			chooseHeroPageButtonsElements.Add (heroineB);
			
			heroineB.onTouchUpInside += delegate(UIButton obj) {
				if (fromWhere == "hud") {
					//Unpause
					Pause (false);

					skills.ResetAllSkills ();
					skills.RefreshArray ();
				}
				
				//Analytics
				FlurryManager.logEvent ("Main_Menu_New_Game_Sonya");
				
				ClearChooseHeroPage ();

				//Switch what game and we now play to another state
				gRecord.SetPlayerName(playerName);
				// Hero type 1 stands for Sonya throughout this file.
				gRecord.SetHeroType(1);
				gRecord.setNotProgressingLevel();
				gRecord.NewGame = true;
				sScreen.enabled = true;
				sScreen.StartSplash(1);
				gManager.SaveEmptyGame();
			};
		}
		else {						//Buy
			// This branch uses the passive sprite, but its handler checks the flag again at tap
			// time.
			heroineB = UIButton.create (uiMix3, "choose_hero/sonya_passive.png", "choose_hero/sonya_sel.png", 0, 0, 1);
			heroineB.highlightedTouchOffsets = new UIEdgeOffsets(30);
			heroineB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
			heroineB.touchDownSound = click;
			heroineB.userData = fromWhere;
			chooseHeroPageButtonsElements.Add (heroineB);
			
			heroineB.onTouchUpInside += delegate(UIButton obj) {
				// Because the flag is read again here, a tap starts the game if Sonya was unlocked
				// after the page was built, even though the passive sprite still shows.
				if (PlayerPrefs.GetInt ("HeroineUnlocked") == 1) {
					if (fromWhere == "hud") {
						//Unpause
						Pause (false);

						skills.ResetAllSkills ();
						skills.RefreshArray ();
					}
					
					ClearChooseHeroPage ();
				
					FlurryManager.logEvent ("Main_Menu_New_Game_Sonya");
				
					//Switch what game and we now play to another state
					gRecord.SetPlayerName(playerName);
					gRecord.SetHeroType(1);
					gRecord.setNotProgressingLevel();
					gRecord.NewGame = true;
					sScreen.enabled = true;
					sScreen.StartSplash(1);
					gManager.SaveEmptyGame();	
				}
				else {													//If the player bought of get this character with no money, but still didn#t pay for game, then...
					// On a paid build a locked hero does nothing when tapped. Only unpaid builds
					// offer a purchase.
					if (!constants.PAID) {
						FlurryManager.logEvent ("Main_Menu_New_Game_Sonya_Buy");
						
						if (!constants.FORTUMO) {
							GooglePlayBilling billing = new GooglePlayBilling ();
							billing.StartActivity ();
						}
						else {
							// Only the buttons and labels are cleared before opening the store
							// page. chooseHeroPageElements and the background stay in place.
							ClearChooseHeroPageButtons();
							MarketFortumo ("HeroChoose", loadBackground);
						}
					}
				}
			};
		}
		
		//Mirlan
		if (PlayerPrefs.GetInt ("DwarfUnlocked") == 1) {		//Break entrance
			// This works like the Sonya branch, but with the DwarfUnlocked flag, hero type 2 and
			// the Mirlan events.
			dwarfB = UIButton.create (uiMix3, "choose_hero/mirlan.png", "choose_hero/mirlan_sel.png", 0, 0, 1);
			dwarfB.highlightedTouchOffsets = new UIEdgeOffsets(30);
			dwarfB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
			dwarfB.touchDownSound = click;
			chooseHeroPageButtonsElements.Add (dwarfB);

			dwarfB.onTouchUpInside += delegate(UIButton obj) {
				if (fromWhere == "hud") {
					//Unpause
					Pause (false);

					skills.ResetAllSkills ();
					skills.RefreshArray ();
				}
				
				//Analytics
				FlurryManager.logEvent ("Main_Menu_New_Game_Mirlan");
				
				ClearChooseHeroPage ();

				//Switch what game and we now play to another state
				gRecord.SetPlayerName(playerName);
				gRecord.SetHeroType(2);
				gRecord.setNotProgressingLevel();
				gRecord.NewGame = true;
				sScreen.enabled = true;
				sScreen.StartSplash(1);
				gManager.SaveEmptyGame();
			};
		}
		else {						//Buy
			dwarfB = UIButton.create (uiMix3, "choose_hero/mirlan_passive.png", "choose_hero/mirlan_sel.png", 0, 0, 1);
			dwarfB.highlightedTouchOffsets = new UIEdgeOffsets(30);
			dwarfB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
			dwarfB.touchDownSound = click;
			chooseHeroPageButtonsElements.Add (dwarfB);

			dwarfB.onTouchUpInside += delegate(UIButton obj) {
				// The unlock flag is read again at tap time, for the same reason as in the Sonya
				// handler.
				if (PlayerPrefs.GetInt ("DwarfUnlocked") == 1) {
					if (fromWhere == "hud") {
						//Unpause
						Pause (false);

						skills.ResetAllSkills ();
						skills.RefreshArray ();
					}
	
					FlurryManager.logEvent ("Main_Menu_New_Game_Mirlan");
				
					ClearChooseHeroPage ();

					//Switch what game and we now play to another state
					gRecord.SetPlayerName(playerName);
					gRecord.SetHeroType(2);
					gRecord.setNotProgressingLevel();
					gRecord.NewGame = true;
					sScreen.enabled = true;
					sScreen.StartSplash(1);
					gManager.SaveEmptyGame();	
				}
				else {															//If the player bought of get this character with no money, but still didn#t pay for game, then...
					// Paid builds do nothing here. Unpaid builds either start the billing activity
					// or switch to the store page, depending on constants.FORTUMO.
					if (!constants.PAID) {
						FlurryManager.logEvent ("Main_Menu_New_Game_Mirlan_Buy");
						
						if (!constants.FORTUMO) {
							GooglePlayBilling billing = new GooglePlayBilling ();
							billing.StartActivity ();
						}
						else {
							ClearChooseHeroPageButtons();
							MarketFortumo ("HeroChoose", loadBackground);
						}
					}
				}
			};
		}
		
		//Restore non-consumable items on demo version
		UIButton RestoreB = null;
		
		// RestoreB stays null on paid builds. The restore label further down is guarded by the
		// same condition, so it is never parented to null.
		if (!constants.PAID) {
			RestoreB = UIButton.create (uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
			RestoreB.highlightedTouchOffsets = new UIEdgeOffsets(30);
			RestoreB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
			// Parenting the restore button to heroineB makes it follow the Sonya button.
			// positionFromTopLeft places it relative to that button, not to the screen.
			RestoreB.parentUIObject = heroineB;
			RestoreB.positionFromTopLeft(1.0f, 0.58f);
			RestoreB.touchDownSound = click;
			chooseHeroPageButtonsElements.Add (RestoreB);

			RestoreB.onTouchUpInside += delegate(UIButton obj) {
				FlurryManager.logEvent ("Main_Menu_New_Game_Restore");

				if (!constants.FORTUMO) {
					GooglePlayBilling billing = new GooglePlayBilling();
					billing.StartActivity();
				}
				else {
					// The restore calls run only when gSaveObj has a ReturnFromBilling component.
					// Restore runs before RestorePremiumSMS.
					ReturnFromBilling returnFromBilling = GameObject.Find("gSaveObj").GetComponent<ReturnFromBilling>();

					if (returnFromBilling != null)
					{
						returnFromBilling.Restore();
						returnFromBilling.RestorePremiumSMS();
					}
				}
			};
		}
		
		// All three hero buttons exist by this point, since each hero uses either its unlocked or
		// its locked branch. The layout is sized to them and then centred.
		choseHeroHL.addChild(perxanB, heroineB, dwarfB);
		choseHeroHL.matchSizeToContentSize();
		choseHeroHL.positionFromCenter (0.0f, 0.0f);
		
		//Restore non-consumable items on demo version
		if (!constants.PAID) {
			// The labels are added after the layout has positioned its buttons, so that
			// positioning relative to each parent button uses the final places.
			UITextInstance RestoreBText_1 = textAugusta.addTextInstance (LM("btn_restore"), 0.0f, 0.0f, TScaleSizeButton* backgroundScaleY, 0, Color.white);
			RestoreBText_1.parentUIObject = RestoreB;
			RestoreBText_1.positionFromCenter (0.0f, 0.0f);			
			chooseHeroPageButtonsElements.Add (RestoreBText_1);
		}
		
		// Labels appear only when the flag is exactly 0. A paid build shows one line, and an
		// unpaid build adds a centred second line after constants.NEW_LN. A stored value other
		// than 0 or 1 gives the passive button but no label.
		if (PlayerPrefs.GetInt ("HeroineUnlocked") == 0) {	
			if (constants.PAID) {
				// The number appended to the text is " 6" for Sonya and " 9" for Mirlan.
				UITextInstance heroineBText_1 = textAugusta.addTextInstance (LM("lbl_unlock_with_level") + " 6", 0.0f, 0.0f, TScaleSizeButton* backgroundScaleY, 0, Color.white);
				heroineBText_1.parentUIObject = heroineB;
				heroineBText_1.positionFromCenter (0.38f, -0.05f);			
				chooseHeroPageButtonsElements.Add (heroineBText_1);
			}
			else { 
				UITextInstance heroineBText = textAugusta.addTextInstance (LM("lbl_unlock_with_level") + " 6" + constants.NEW_LN + LM("lbl_unlock_or_buy_now")  , 0.0f, 0.0f, TScaleSizeButton* backgroundScaleY, 0, Color.white, UITextAlignMode.Center);
				heroineBText.parentUIObject = heroineB;
				heroineBText.positionFromCenter (0.38f, -0.05f);			
				chooseHeroPageButtonsElements.Add (heroineBText);
			}
		}
		
		if (PlayerPrefs.GetInt ("DwarfUnlocked") == 0) {
			if (constants.PAID) {
				UITextInstance dwarfBText_1 = textAugusta.addTextInstance (LM("lbl_unlock_with_level") + " 9", 0.0f, 0.0f, TScaleSizeButton* backgroundScaleY, 0, Color.white);
				dwarfBText_1.parentUIObject = dwarfB;
				dwarfBText_1.positionFromCenter (0.38f, -0.05f);			
				chooseHeroPageButtonsElements.Add (dwarfBText_1);
			}
			else {
				UITextInstance dwarfBText = textAugusta.addTextInstance (LM("lbl_unlock_with_level") + " 9" + constants.NEW_LN + LM("lbl_unlock_or_buy_now") , 0.0f, 0.0f, TScaleSizeButton* backgroundScaleY, 0, Color.white, UITextAlignMode.Center);
				dwarfBText.parentUIObject = dwarfB;
				dwarfBText.positionFromCenter (0.38f, -0.05f);			
				chooseHeroPageButtonsElements.Add (dwarfBText);
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the hero buttons so that their sprites and handlers match the current unlock flags.
	/// It does nothing until the page has been built at least once, because heroineB is null before
	/// then.
	/// </summary>
	public void UpdateHeroineAndDwarfSprite()
	{
		if (heroineB != null)
		{
			// The old buttons are cleared first, because ChooseHeroPageButtons replaces the list
			// and the old objects would otherwise stay on screen untracked.
			ClearChooseHeroPageButtons ();
			Debug.Log ("UpdateHeroineAndDwarfSprite()");

			WriteSomethingForCharacterAndRestoreOff ();

			// heroineB still points to the destroyed button here, but its userData holds the
			// fromWhere string that was stored at build time.
			ChooseHeroPageButtons (Convert.ToString (heroineB.userData), loadBackground);
		}
	}
	
	/// <summary>
	/// The size is textScaleSize × backgroundScaleY × AddToFontSize. For example, 0.5 × 2 × 1.5
	/// gives 1.5. A call made while a text is already showing is ignored.
	/// </summary>
	void WriteSomething (string text, float fromTop, float fromLeft, float AddToFontSize) {		//from 0 to 1 and width and height (relative scale) 
		if (somethingToWrite == null) {
			somethingToWrite = textAugusta.addTextInstance (text, 0.0f, 0.0f, textScaleSize * backgroundScaleY * AddToFontSize, 0, Color.white);
			somethingToWrite.alignMode = UITextAlignMode.Center;
			somethingToWrite.positionFromTop (fromTop);
		}
	}
	
	/// <summary>
	/// Safe to call repeatedly. Setting the field to null is what allows WriteSomething to create a
	/// new text afterwards.
	/// </summary>
	void WriteSomethingOff () {
		if (somethingToWrite != null) {
			somethingToWrite.destroy ();
			somethingToWrite = null;
		}
	}

	/// <summary>
	/// This uses its own field, so it can be on screen together with the WriteSomething text.
	/// UpdateHeroineAndDwarfSprite removes it.
	/// </summary>
	void WriteSomethingForCharacterAndRestore (string text, float fromTop, float AddToFontSize) {		
		if (somethingToWriteForCharacterAndRestore == null) {
			somethingToWriteForCharacterAndRestore = textAugusta.addTextInstance (text, 0.0f, 0.0f, textScaleSize * backgroundScaleY * AddToFontSize, 0, Color.white);
			somethingToWriteForCharacterAndRestore.alignMode = UITextAlignMode.Center;
			somethingToWriteForCharacterAndRestore.positionFromTop (fromTop);
		}
	}
	
	void WriteSomethingForCharacterAndRestoreOff () {
		if (somethingToWriteForCharacterAndRestore != null) {
			somethingToWriteForCharacterAndRestore.destroy ();
			somethingToWriteForCharacterAndRestore = null;
		}
	}
	
	/// <summary>
	/// This is a coroutine that shows a text for a time and then removes it. It clears any existing
	/// text first, because WriteSomething ignores the call while a text is showing.
	/// </summary>
	public IEnumerator WriteSomethingForSomeTimeSomewhere(string text, float fromTop, float fromLeft, float duration, float AddToFontSize) {
		WriteSomethingOff();
		
		// Creation is put off by one frame after the old text has been destroyed.
		yield return null;
		
		WriteSomething(text, fromTop, fromLeft, AddToFontSize);
		yield return new WaitForSeconds(duration);
		WriteSomethingOff();
	}
	
	/// <summary>
	/// Unlike the other helpers, this one parents the text, so positionFromTop is relative to the
	/// parent object instead of the screen.
	/// </summary>
	void WriteSomethingOnParent (string text, float fromTop, float fromLeft, float AddToFontSize, UIObject parent) {		//from 0 to 1 and width and height (relative scale) 
		if (somethingToWriteOnParent == null) {
			somethingToWriteOnParent = textAugusta.addTextInstance (text, 0.0f, 0.0f, textScaleSize * backgroundScaleY * AddToFontSize, 0, Color.white);
			somethingToWriteOnParent.parentUIObject = parent;
			somethingToWriteOnParent.alignMode = UITextAlignMode.Center;
			somethingToWriteOnParent.positionFromTop (fromTop);
		}
	}
	
	void WriteSomethingOnParentOff () {
		if (somethingToWriteOnParent != null) {
			somethingToWriteOnParent.destroy ();
			somethingToWriteOnParent = null;
		}
	}
	
	/// <summary>
	/// Destroys the sprites in chooseHeroPageElements, then clears the buttons and labels, so this
	/// removes the whole hero page.
	/// </summary>
	void ClearChooseHeroPage ()
	{
		if (chooseHeroPageElements != null)
		{
			foreach (UISprite obj in chooseHeroPageElements)
			{
				obj.destroy ();
			}
		}
		chooseHeroPageElements.Clear ();
		ClearChooseHeroPageButtons ();
	}

	/// <summary>
	/// Removes every tracked button and label, then destroys the layout's GameObject and empties
	/// the list. Entries that are neither UISprite nor UITextInstance are skipped.
	/// </summary>
	void ClearChooseHeroPageButtons ()
	{
		if (chooseHeroPageButtonsElements != null)
		{
			for (int i = 0; i < chooseHeroPageButtonsElements.Count; i ++)
			{
				if (chooseHeroPageButtonsElements [i] is UISprite) {
					((UISprite)chooseHeroPageButtonsElements [i]).destroy ();
				}	
				else if (chooseHeroPageButtonsElements [i] is UITextInstance) {
					((UITextInstance)chooseHeroPageButtonsElements [i]).destroy ();
				}
			}
		}

		// The layout's client GameObject is destroyed as well, so that a rebuild creates a new
		// layout instead of adding to the old one.
		Object.Destroy(choseHeroHL.client);
		
		chooseHeroPageButtonsElements.Clear ();
	}

	
	/// <summary>
	/// Builds the new-game window over a background sprite and fills it with a vertical layout.
	/// Every created object goes into newGamePageElements so that ClearNewGamePage can remove it.
	/// </summary>
	void SetupNewGamePage() {
		
		newGamePageElements = new System.Collections.ArrayList ();
		
		UISprite splashBackground = uiMix2.addSprite ("mix/background2.png", 0, 0, 3);		
		splashBackground.centerize ();
		splashBackground.pixelsFromTopLeft (-1, -1);
		splashBackground.scale = new Vector3 (backgroundPictureScaleX, backgroundPictureScaleY, 1.0f);
				
		newGamePageElements.Add (splashBackground);
		
		UISprite MenuWindow = uiMix2.addSprite ("main_menu/main_window.png", 0, 0, 2);
		MenuWindow.centerize ();
		MenuWindow.positionFromCenter(0.0f, 0.13f);
		MenuWindow.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1.0f);
		
		newGamePageElements.Add (MenuWindow);
		
		UITextInstance textMenu = textAugusta.addTextInstance (LM("w_new_game"), 0.0f, 0.0f, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		
		textMenu.parentUIObject = MenuWindow;
		textMenu.positionFromTop(0.01f);
				
		newGamePageElements.Add (textMenu);
		
		// The spacing is rounded in the same way as the hero layout, to the nearest even integer
		// on a tie.
		newGamePageVL = new UIVerticalLayout (Convert.ToInt32(10.0f*backgroundScaleY));
		newGamePageVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Center;
		
		UIButton EasyB = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
		EasyB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		EasyB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
		EasyB.touchDownSound = click;
		newGamePageElements.Add (EasyB);
		
		EasyB.onTouchUpInside += delegate(UIButton obj) {
			gmad.HideSmallBanner ();
			ClearNewGamePage();
			// The hero page is set up with "main", so hero taps from there skip the unpause and
			// skill reset. LEVEL_HARDNESS is only set after that setup call, but before any hero
			// can be tapped.
			SetupChooseHeroPage("main");
			constants.LEVEL_HARDNESS = 0;
			
			//Analytics
			Hashtable parameters = new Hashtable();
			parameters.Add ("DifficultyLevel", "Easy");
			FlurryManager.logEvent ("Main_Menu_New_Game_New_Game", parameters);
			
			// Resources.Load returns the prefab asset, so ResetAllSkills runs on the Skills
			// component of that asset, not on an object in the scene.
			GameObject ingameScripts = (GameObject)Resources.Load ("Prefabs/Main Camera"); 
			Skills script = ingameScripts.GetComponent<Skills>();

			script.ResetAllSkills();
		};
		
		UITextInstance EasyBText = textAugusta.addTextInstance (LM("btn_new_game_easy"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white);
		EasyBText.parentUIObject = EasyB;
		EasyBText.positionFromCenter (0.0f, 0.0f);			
		newGamePageElements.Add (EasyBText);
		
		UIButton MediumB = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
		MediumB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		MediumB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
		MediumB.touchDownSound = click;
		newGamePageElements.Add (MediumB);
		
		MediumB.onTouchUpInside += delegate(UIButton obj) {
			gmad.HideSmallBanner ();
			ClearNewGamePage();
			SetupChooseHeroPage("main");
			// This is the same sequence as Easy, with hardness 1 and "Medium" sent to the
			// analytics call.
			constants.LEVEL_HARDNESS = 1;
			
			//Analytics
			Hashtable parameters = new Hashtable();
			parameters.Add ("DifficultyLevel", "Medium");
			FlurryManager.logEvent ("Main_Menu_New_Game_New_Game", parameters);

			GameObject ingameScripts = (GameObject)Resources.Load ("Prefabs/Main Camera"); 
			Skills script = ingameScripts.GetComponent<Skills>();

			script.ResetAllSkills();
		};
		
		UITextInstance MediumBText = textAugusta.addTextInstance (LM("btn_new_game_medium"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white);
		MediumBText.parentUIObject = MediumB;
		MediumBText.positionFromCenter (0.0f, 0.0f);			
		newGamePageElements.Add (MediumBText);
		
		UIButton HardB = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
		HardB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		HardB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
		HardB.touchDownSound = click;
		newGamePageElements.Add (HardB);
		
		HardB.onTouchUpInside += delegate(UIButton obj) {
			gmad.HideSmallBanner ();
			ClearNewGamePage();
			SetupChooseHeroPage("main");
			// This is the same sequence as Easy, with hardness 2 and "Hard" sent to the analytics
			// call.
			constants.LEVEL_HARDNESS = 2;
			
			//Analytics
			Hashtable parameters = new Hashtable();
			parameters.Add ("DifficultyLevel", "Hard");
			FlurryManager.logEvent ("Main_Menu_New_Game_New_Game", parameters);

			GameObject ingameScripts = (GameObject)Resources.Load ("Prefabs/Main Camera"); 
			Skills script = ingameScripts.GetComponent<Skills>();

			script.ResetAllSkills();
		};
		
		UITextInstance HardBText = textAugusta.addTextInstance (LM("btn_new_game_hard"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white);
		HardBText.parentUIObject = HardB;
		HardBText.positionFromCenter (0.0f, 0.0f);			
		newGamePageElements.Add (HardBText);
		
		UIButton TutorialB = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
		TutorialB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		TutorialB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
		TutorialB.touchDownSound = click;
		newGamePageElements.Add (TutorialB);
		
		TutorialB.onTouchUpInside += delegate(UIButton obj) {
			FlurryManager.logEvent("Main_Menu_Start_New_Game_Tutorial");
			
			// The tutorial movie plays over the page without clearing it, so the new-game page is
			// still there when the movie ends.
			Handheld.PlayFullScreenMovie("Tutorial.mp4", Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
			
			gmad.HideSmallBanner ();
		};
		
		UITextInstance TutorialBText = textAugusta.addTextInstance (LM("btn_tutorial"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white);
		TutorialBText.parentUIObject = TutorialB;
		TutorialBText.positionFromCenter (0.0f, 0.0f);			
		newGamePageElements.Add (TutorialBText);
		
		UIButton BackB = UIButton.create (uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
		BackB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		BackB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);
		BackB.touchDownSound = click;
		newGamePageElements.Add (BackB);
		
		BackB.onTouchUpInside += delegate(UIButton obj) {
			ClearNewGamePage();
					
			SetupMainMenu();
		};
		
		UITextInstance BackBText = textAugusta.addTextInstance (LM("btn_back"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white);
		BackBText.parentUIObject = BackB;
		BackBText.positionFromCenter (0.0f, 0.0f);			
		newGamePageElements.Add (BackBText);

		// Both spacers take their size from the back button's touch frame. spacer2 is 10% taller,
		// for example 80 × 1.1 = 88 pixels.
		UISpacer spacer1 = new UISpacer (Convert.ToInt32(BackB.touchFrame.width), Convert.ToInt32(BackB.touchFrame.height));
		UISpacer spacer2 = new UISpacer (Convert.ToInt32(BackB.touchFrame.width), Convert.ToInt32(BackB.touchFrame.height*1.1f));

		// The spacers come between the difficulty buttons, the tutorial button and the back
		// button. They are not added to newGamePageElements and go away with the layout's
		// GameObject.
		newGamePageVL.addChild (EasyB, MediumB, HardB, spacer1, TutorialB, spacer2, BackB);
		newGamePageVL.matchSizeToContentSize();

		// The layout is parented to MenuWindow, so positionFromTop(0.14f) is measured within the
		// window.
		newGamePageVL.parentUIObject = MenuWindow;
		newGamePageVL.positionFromTop(0.14f);
	}
	
	/// <summary>
	/// Does nothing if the page was never built. Otherwise it destroys every tracked sprite and
	/// text, then the layout's GameObject, then empties the list, so calling it twice is harmless.
	/// </summary>
	void ClearNewGamePage () {
		if (newGamePageElements != null)
		{			
			for (int i = 0; i < newGamePageElements.Count; i ++)
			{
				if (newGamePageElements [i] is UISprite) {
					((UISprite)newGamePageElements [i]).destroy ();
				}	
				else if (newGamePageElements [i] is UITextInstance) {
					((UITextInstance)newGamePageElements [i]).destroy ();
				}
			}
					
			Object.Destroy (newGamePageVL.client);
			
			newGamePageElements.Clear ();
		}
	}
}
