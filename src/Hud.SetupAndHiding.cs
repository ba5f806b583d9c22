/*
 * Builds the in-game HUD and switches parts of it on and off. SetupHud creates the backpack state
 * button, the coin and gem counters, three stat bars, the stats, main menu, quest and map toggles,
 * the joystick, and the attack, weapon and combat buttons. Many controls are chained through
 * parentUIObject, so each one is placed relative to the one before it. Their handlers pause the
 * game, clear the other pages and add a full-screen rect to rectholder while a page is open.
 * FogMap draws the explored part of the map when the map toggle opens. The hide, unhide and money
 * methods use controls that SetupHud assigns, so SetupHud has to run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class Hud : MonoBehaviour {
	/// <summary>
	/// Creates every HUD control in one pass. Sizes and offsets come from Screen.height and the
	/// roundButtonsScale and backgroundScale factors, so the layout follows the device resolution.
	/// </summary>
	private void SetupHud() {
		// Row spacing for the backpack layouts. It is scaled by 5 for the quest list below.
		// Convert.ToInt32 rounds halves to even, so a scale of 1 gives 3.5, which becomes 4.
		int backPackMenuItemHeight = Convert.ToInt32(3.5f * roundButtonsScaleY);
		backPackMenuVL = new UIVerticalLayout(backPackMenuItemHeight);
		backPackMenuVL.pixelsFromTopLeft(Convert.ToInt32(0.2 * Screen.height), Convert.ToInt32(-100f * roundButtonsScaleX));
		backPackMenuVL.children = new ArrayList();
		
		backPackSVL = new UIScrollableVerticalLayout(backPackMenuItemHeight);
		backPackSVL.pixelsFromTopLeft(Convert.ToInt32(Screen.height * 0.22f), Convert.ToInt32(140f * roundButtonsScaleX));
		backPackSVL.setSize(Convert.ToInt32(100f * roundButtonsScaleX), 495f * roundButtonsScaleX + backPackMenuItemHeight * 5);
		backPackSVL.children = new ArrayList();
		backPackSVL.hidden = true;
		// Copies the scroll layout's left, top, width and height into a plain Rect. If the
		// layout's position or size changes, change this rect to match. With a scale of 1 the
		// height is 495 + 4 * 5 = 515.
		leftSideSVL = new Rect(Convert.ToInt32(140f * roundButtonsScaleX), Convert.ToInt32(Screen.height * 0.22f), Convert.ToInt32(100f * roundButtonsScaleX), 495f * roundButtonsScaleX + backPackMenuItemHeight * 5);
		
		string[] stateSprites = null;
		string[] stateSprites_sel =  null;
		
		backPackSVLBackground = uiMix2.addSprite("mix/frame.png", 0, 0, 0);
		backPackSVLBackground.pixelsFromTopLeft(Convert.ToInt32(Screen.height * 0.209f), Convert.ToInt32(136f * roundButtonsScaleX));
		backPackSVLBackground.scale             = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		backPackSVLBackground.hidden = true;
		
		
		// Picks the four backpack frame sprites for the current hero, in normal and selected form.
		// Index 3 is the same frame for every hero. Any name other than Heroine or Dwarf falls to
		// default, so both arrays are always assigned before create.
		switch( hero.name ) {
		case "Heroine": {
			stateSprites = new string[] {"mix/heroin_a_frame.png", "mix/heroin_a_frame_sel.png", "mix/heroin_a_frame.png", "mix/h_m_frame.png"};
			stateSprites_sel = new string[] {"mix/heroin_a_frame_sel.png", "mix/heroin_a_frame_sel.png", "mix/heroin_a_frame_sel.png", "mix/h_m_frame.png"};
					break;
		}
		case "Dwarf": {
			stateSprites = new string[] { "mix/dwarf_frame.png", "mix/dwarf_frame_sel.png", "mix/dwarf_frame.png", "mix/h_m_frame.png" };
			stateSprites_sel = new string[] { "mix/dwarf_frame.png", "mix/dwarf_frame.png", "mix/dwarf_frame.png", "mix/h_m_frame.png"};
					break;
		}
		default: {
			stateSprites = new string[] { "mix/pelrerel_frame.png", "mix/pelrerel_frame_sel.png", "mix/pelrerel_frame.png", "mix/h_m_frame.png" };
			stateSprites_sel = new string[] { "mix/pelrerel_frame_sel.png", "mix/pelrerel_frame_sel.png", "mix/pelrerel_frame_sel.png", "mix/h_m_frame.png" };
					break;
		}
		}
		backPackSB = UIStateButton.create(uiMix1, stateSprites, stateSprites_sel, 0, 0, 0);
		backPackSB.centerize();
		backPackSB.rollOverState = false;
		backPackSB.positionFromTopLeft(0, 0);
		
		// State 1 opens the normal backpack and state 3 opens the energy list, both with the game
		// paused. State 2 closes the backpack and resets the button to state 0. State 3 also
		// forces the button to state 1, the same state the normal open uses.
		backPackSB.onStateChange += (UIStateButton sender, int state) => {
			if (state == 1) {
				ClearStats();
				Pause(true);
				rectholder.AddRect(leftSide);
				StartCoroutine(ClearBackPackTimeScaled(true));
				SetupBackPack("normal");
			} else if (state == 2) {
				ClearStats();
				StartCoroutine(ClearBackPackTimeScaled(false));
				Pause(false);
				sender.state = 0;
				// When the backpack closes, checks whether health or magic is below
				// marginHealthMagic. For example, health 0.2 with a margin of 0.25 starts the
				// flash. The belowMarginHealthMagic latch makes this happen once per drop, and
				// flashingAlready stops a second coroutine from starting.
				if (healthBarValue < marginHealthMagic || magicBarValue < marginHealthMagic)
				{
					if (!belowMarginHealthMagic)
					{
						belowMarginHealthMagic = true;
						
						//FLASH BUTTON
						if (!flashingAlready)
						{
							StartCoroutine(FlashHealthMagicButton());
						}
					}
				}
			}
			else if (state == 3) {
				ClearStats();
				Pause(true);
				sender.state = 1;
				rectholder.AddRect(leftSide);
				StartCoroutine(ClearBackPackTimeScaled(true));
				SetupBackPack("energy");
			}
		};//UISTATEBUTTON ON STATE CHANGE

		backPackSB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		backPackSB.touchDownSound = click;
		backPackSB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		
		// The coin and gem icons use a fifth of the round-button scale. The z scale stays the same
		// as for the round buttons.
		float fixedScaleSize = roundButtonsScaleX * 0.2f;
		coinsBackPack = UIButton.create(uiTextAugusta, "coin.png", "coin.png", 0, 0, 1);
		coinsBackPack.scale = new Vector3(fixedScaleSize, fixedScaleSize, roundButtonsScaleZ);
		coinsBackPack.parentUIObject = backPackSB;
		coinsBackPack.highlightedTouchOffsets = new UIEdgeOffsets(30);
		coinsBackPack.positionFromTop(0.92f, -0.3f);
		
		// The coin icon only opens the exchange when the build is not PAID. In a PAID build it has
		// no touch handler.
		if (!constants.PAID) {
			coinsBackPack.onTouchUpInside += delegate(UIButton obj) {
				FlurryManager.logEvent("Exchange_From_Coins_Gems");
				ClearNotification();
				Exchange();
			};
		}
		
			// The coin count is parented to the coin icon and placed just below its top, so it
			// moves with the backpack button.
			textCoins = textAugusta.addTextInstance(iPc.Money()
				.ToString(), 0f, 0f, textScaleSize * backgroundScaleY,
				0, Color.yellow, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
			textCoins.parentUIObject = coinsBackPack;
			textCoins.positionFromTop(1f);
		
		string setMemoryGems = string.Empty;

		// In a PAID build the gem slot shows empty.png and its text stays an empty string.
		// Otherwise the count comes from PlayerPrefs, and GetInt returns 0 when the key is
		// missing.
		if (constants.PAID) {
			gemsBackPack = UIButton.create(uiTextAugusta, "empty.png", "empty.png", 0, 0, 1);
		} else {
			gemsBackPack = UIButton.create(uiTextAugusta, "gem.png", "gem.png", 0, 0, 1);
			
			setMemoryGems = PlayerPrefs.GetInt("MoneyFromStore").ToString();
			
			gemsBackPack.onTouchUpInside += delegate(UIButton obj) {
				ClearNotification();
				Exchange();
				FlurryManager.logEvent("Exchange_From_Coins_Gems");
			};
		}

		gemsBackPack.scale = new Vector3(fixedScaleSize, fixedScaleSize, roundButtonsScaleZ);
		// Parented to the coin icon rather than the backpack, so it sits 2.2 coin widths to the
		// right of the coins.
		gemsBackPack.parentUIObject = coinsBackPack; 
		gemsBackPack.highlightedTouchOffsets = new UIEdgeOffsets(30);
		gemsBackPack.positionFromLeft(2.2f);
		
		textGems = textAugusta.addTextInstance(setMemoryGems, 0f, 0f, textScaleSize * backgroundScaleY,
			0, Color.yellow, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textGems.parentUIObject = gemsBackPack; 
		textGems.positionFromTop(1f);
		
		progressBars = new UIVerticalLayout(0);
		progressBars.parentUIObject = backPackSB;
		
		// Bar values are fractions from 0 to 1. For example, 30 of 120 vitality points gives 0.25.
		// The division is done in float, so a maximum of 0 gives NaN or Infinity instead of
		// throwing.
		healthBarValue = (float)unitStat.GetVitalityPoints() / (float)unitStat.GetMaxVitalityPoints();
		magicBarValue = (float)unitStat.GetAstralPoints() / (float)unitStat.GetMaxAstralPoints();
		// LoadExperiencePerCent returns a percentage, so 45 becomes 0.45 for the bar.
		vitalityBarValue = hero.GetComponent<HeroExperience>().LoadExperiencePerCent(unitStat.experiencePoints) / 100f;
		
		// All three bars share one sprite and differ only in tint. Each is 300 wide, 15 *
		// roundButtonsScaleY tall, and stretched horizontally by roundButtonsScaleX.
		vitalityBar = UIProgressBar.create(uiMix2, "mix/progress.png", 0, 0, false, 2);
		vitalityBar.color = new Color(0.01f, 0.4f, 0.19f);
		vitalityBar.setSize(300f, 15f * roundButtonsScaleY);
		vitalityBar.scale = new Vector3(1f*roundButtonsScaleX, 1f, 1f);
		vitalityBar.resizeTextureOnChange = true;
		vitalityBar.value = vitalityBarValue;
		
		healthBar = UIProgressBar.create(uiMix2, "mix/progress.png", 0, 0, false, 2);
		healthBar.color = new Color(0.72f, 0.0f, 0.0f);
		healthBar.setSize(300f, 15f * roundButtonsScaleY);
		healthBar.scale = new Vector3(1f*roundButtonsScaleX, 1f, 1f);
		healthBar.resizeTextureOnChange = true;
		healthBar.value = healthBarValue;
		
		magicBar = UIProgressBar.create(uiMix2, "mix/progress.png", 0, 0, false, 2);
		magicBar.color = new Color(0.02f, 0.24f, 0.58f);
		magicBar.setSize(300f, 15f * roundButtonsScaleY);
		magicBar.scale = new Vector3(1f*roundButtonsScaleX, 1f, 1f);
		magicBar.resizeTextureOnChange = true;
		magicBar.value = magicBarValue;
		
		// The layout has zero spacing, so the bars stack in this order from top to bottom:
		// experience, health, magic.
		progressBars.addChild(vitalityBar, healthBar, magicBar);
		progressBars.matchSizeToContentSize();
		progressBars.positionFromLeft(1.0f);
		
		
		// Repeats the low health/magic check from the close handler, so low values already present
		// at load also start the flash.
		if (healthBarValue < marginHealthMagic || magicBarValue < marginHealthMagic)
		{
			if (!belowMarginHealthMagic)
			{
				belowMarginHealthMagic = true;
				
				//FLASH BUTTON
				if (!flashingAlready)
				{
					StartCoroutine(FlashHealthMagicButton());
				}
			}
		}
		
		heroStatsSB = UIToggleButton.create(uiMix1, "mix/bar.png",
			"mix/bar_sel.png", "mix/bar_sel.png", 0, 0, 0);
		heroStatsSB.parentUIObject = backPackSB;
		heroStatsSB.touchDownSound = click;

		// Opening stats closes the backpack, covers the whole screen and disables the map, quest,
		// coin and gem buttons before SetupStats builds the page. Closing it removes the rect and
		// the page and resumes play.
		heroStatsSB.onToggle += (UIToggleButton sender, bool selected) => {
			if (selected) {
				Pause(true);
				StartCoroutine(ClearBackPackTimeScaled(false));
				ClearNotification();
				backPackSB.state = 0;
				rectholder.AddRect(allScreen);
				mapTB.disabled = true;
				questTB.disabled = true;
				coinsBackPack.disabled = true;
				gemsBackPack.disabled = true;
				SetupStats();
			} else {
				rectholder.RemoveRect(allScreen);
				ClearStats();
				Pause(false);
			}
		};
		
		heroStatsSB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		heroStatsSB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		heroStatsSB.positionFromLeft(1.0f);

		mainMenuTB = UIToggleButton.create(uiMix1, "side_icon/otvaranje_menija.png",
			"side_icon/otvaranje_menija_sel.png", "side_icon/otvaranje_menija_sel.png", 0, 0, 0);
		mainMenuTB.parentUIObject = heroStatsSB;
		mainMenuTB.centerize();
		mainMenuTB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		mainMenuTB.touchDownSound = click;
		mainMenuTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		mainMenuTB.positionFromLeft(1.0f);

		// Opening the main menu closes every other page and hides the map before SetupMainMenuHud
		// runs. Closing it clears each page the menu can lead to, because any of them may still be
		// open at that point.
		mainMenuTB.onToggle += (UIToggleButton sender, bool selected) => {
			if (selected) {
				Pause(true);
				StartCoroutine(ClearBackPackTimeScaled(false));
				backPackSB.state = 0;
				ClearStats();
				ClearQuestPage();
				ClearMapHud();
				ClearNewGamePageHud();
				map.hidden = true;
				rectholder.AddRect(allScreen);
				ClearNotification();
				SetupMainMenuHud();
			}
			else {
				rectholder.RemoveRect(allScreen);
				ClearMainMenuHud();
				ClearLoadPage();
				ClearOptionsHud();
				ClearCreditsHud();
				ClearNewGamePageHud();
				ClearMapHud();
				map.hidden = true;
				Pause(false);
			}
		};

		// The joystick is a square anchored at the bottom-left corner. With a scale of 1 it is 350
		// px wide, starts at Screen.height - 350, and has its ball offset by half the size. A
		// screen exactly 2048 px wide loads separate sprites.
		float joystickPxSize = 350f * roundButtonsScaleY;
		if (Screen.width == 2048) {
			joystick = UIJoystick.create(
				uiTextAugusta,
				"joystick_ball_2048.png",
				new Rect(0, Screen.height -joystickPxSize, joystickPxSize, joystickPxSize ),
				joystickPxSize / 2,
				-joystickPxSize / 2
			);
			joystick.addBackgroundSprite("mix/joystick_base_2048.png", uiMix2);
		} else {
			joystick = UIJoystick.create(
				uiTextAugusta,
				"joystick_ball.png",
				new Rect(0, Screen.height -joystickPxSize, joystickPxSize, joystickPxSize ),
				joystickPxSize / 2,
				-joystickPxSize / 2
			);
			joystick.addBackgroundSprite("mix/joystick_base.png", uiMix2);
		}
		
		// Hands the joystick to mecController and turns joystick input on for it.
		mecController.jstick = joystick; 
		mecController.joystickEnabled = true;
		
		attackB = UIButton.create(uiMix2, "mix/Attack_button_passive.png",
			"mix/Attack_button_active.png", 0, 0, 1);
		attackB.centerize();
		attackB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		attackB.positionFromBottomRight(0.01f, 0.01f);
		attackB.highlightedTouchOffsets = new UIEdgeOffsets(30);	
		
		attackB.onTouchUpInside += ( UIButton obj ) => {
			mecController.Attack();
		};
		
		// Parented to the attack button and placed one button-size away from its bottom-right
		// corner.
		weaponSwitcherB = UIButton.create(uiMix1, "side_icon/swap.png", "side_icon/swap_sel.png", 0, 0, 1);
		weaponSwitcherB.parentUIObject = attackB;
		weaponSwitcherB.centerize();
		weaponSwitcherB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		weaponSwitcherB.touchDownSound = click;
		weaponSwitcherB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		weaponSwitcherB.positionFromBottomRight(1.0f, 0);
		
		weaponSwitcherB.onTouchUpInside += ( UIButton obj ) => {
			FlurryManager.logEvent("Weapon_Switcher");
			mecController.SwitchWeapon();
		};
		
		// Starts hidden when weapon switching is off. The map close handler and UnHideHud check
		// the flag again before showing it.
		if (!weaponSwitcherEnabled) {
			weaponSwitcherB.hidden = true;
		}
		
		combatSwitcherTB = UIToggleButton.create(uiMix1, "side_icon/combat.png",
			"side_icon/combat_sel.png", "side_icon/combat_sel.png", 0, 0, 1);
		combatSwitcherTB.parentUIObject = attackB;
		combatSwitcherTB.centerize();
		combatSwitcherTB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		combatSwitcherTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		combatSwitcherTB.positionFromBottomLeft(0.8f, - 0.4f);

		// While combatBEnabled is false, the handler forces the toggle back to selected. When the
		// toggle is enabled and gets selected, it fires the combo and calls
		// DeactivateSpecialAttackButton with combatBTimeDisabled. Deselecting does nothing.
		combatSwitcherTB.onToggle += (UIToggleButton sender, bool selected) => {
			if (combatBEnabled) {
				if (selected) {
					FlurryManager.logEvent("Combo_Weapon_Button");
					mecController.ComboButton();
					DeactivateSpecialAttackButton(combatBTimeDisabled);   
				}
			}
			else {
				sender.selected = true;
			}
		};
		
		// The map sprite is drawn at twice the map scale, centred on screen and hidden until the
		// map toggle opens it. FogMap swaps uiMap's texture underneath it.
		map = uiMap.addSprite("map.png", 0, 0, 5);
		map.centerize();
		map.scale = new Vector3(mapScaleX*2f, mapScaleY*2f, 1f);
		map.positionCenter();
		map.hidden = true;

		
		questTB = UIToggleButton.create(uiMix1, "mix/quest_icon.png",
			"mix/quest_icon_sel.png", "mix/quest_icon_sel.png", 0, 0, 1);
		questTB.parentUIObject = mainMenuTB;
		questTB.centerize();
		questTB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		questTB.touchDownSound = click;
		questTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		questTB.positionFromLeft(1.0f);

		// Opening the quest page stops the quest button from flashing by clearing flashQuestTB.
		// Like the other pages, it adds the full-screen rect and removes it again on close.
		questTB.onToggle += (UIToggleButton sender, bool selected) => {
			if (selected) {
				FlurryManager.logEvent("Quest_Page");
				Pause(true);
				StartCoroutine(ClearBackPackTimeScaled(false));
				ClearNotification();
				flashQuestTB = false;
				SetupQuestPage();
				rectholder.AddRect(allScreen);
			} 
			else {
				rectholder.RemoveRect(allScreen);
				ClearQuestPage();
				Pause(false);
			}
		};

		mapTB = UIToggleButton.create(uiMix1, "mix/map.png",
			"mix/map_sel.png", "mix/map_sel.png", 0, 0, 1);
		mapTB.parentUIObject = questTB;
		mapTB.centerize();
		mapTB.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		mapTB.touchDownSound = click;
		mapTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		mapTB.positionFromLeft(1.0f);

		// Opening the map hides the controls one by one and logs FOG_WAR_LEVEL with the event.
		// FogMap runs before map.hidden is cleared, so the revealed texture is ready when the map
		// first shows. Closing the map reverses each step.
		mapTB.onToggle += (UIToggleButton sender, bool selected) => {
			
			if (selected) {
				Hashtable ht = new Hashtable();
				ht.Add("Field of view", constants.FOG_WAR_LEVEL.ToString());
				FlurryManager.logEvent("Map_Page", ht);
				StartCoroutine(ClearBackPackTimeScaled(false));
				mainMenuTB.hidden = true;
				heroStatsSB.hidden = true;
				backPackSB.hidden = true;
					vitalityBar.hidden = true;
					healthBar.hidden = true;
					magicBar.hidden = true;
					attackB.hidden = true;
					combatSwitcherTB.hidden = true;
					weaponSwitcherB.hidden = true;
					questTB.hidden = true;
					joystick.hidden = true;
				ClearNotification();
				
				HideQuickbar();
				HideMoneySprite(true);
				
				FogMap();
				map.hidden = false;
				rectholder.AddRect(allScreen);
				MapHud();
			}
			else {
				rectholder.RemoveRect(allScreen);
				ClearMapHud();
				map.hidden = true;
				mainMenuTB.hidden = false;
				heroStatsSB.hidden = false;
				backPackSB.hidden = false;
				vitalityBar.hidden = false;
				healthBar.hidden = false;
				magicBar.hidden = false;
				attackB.hidden = false;
				combatSwitcherTB.hidden = false;
				joystick.hidden = false;
				if (weaponSwitcherEnabled)
					weaponSwitcherB.hidden = false;
				questTB.hidden = false;
				
				UnHideQuickbar();
				HideMoneySprite(false);
			}
		};
		
		// The map button stays hidden on level 6 until quest 4 is finished, and on level 10 until
		// quest 1 is finished. UnhideMap and UnHideHud can show it again.
		if (lvlNum == 6 && !quest.IsFinishedQuest(4)) {
			mapTB.hidden = true;
		}
		
		if (lvlNum == 10 && !quest.IsFinishedQuest(1)) {
			mapTB.hidden = true;
		}
		
		creditsSVL = new UIScrollableVerticalLayout(0);
		creditsSVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Center;

		creditsSVL.hidden = true;
		
		questSVL = new UIScrollableVerticalLayout(backPackMenuItemHeight * 5);
		questSVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Center;
		questSVL.hidden = true;
		
		questDescSVL = new UIScrollableVerticalLayout(0);
		questDescSVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Center;
		questDescSVL.hidden = true;
		
		// mapTB is the last link in the chain backPackSB, heroStatsSB, mainMenuTB, questTB, mapTB.
		// Its right edge (x + width) therefore bounds the whole top-left button row.
		leftTopSide = new Rect(0, 0, mapTB.touchFrame.width + mapTB.touchFrame.x, mapTB.touchFrame.height);
		rectholder.AddRect(leftTopSide);
		
		// The joystick and attack touch frames are registered as rects at setup and stay
		// registered.
		joystickSide = new Rect(joystick.touchFrame.x, joystick.touchFrame.y, joystick.touchFrame.width, joystick.touchFrame.height);
		rectholder.AddRect(joystickSide);
		
		attackSide = new Rect(attackB.touchFrame.x, attackB.touchFrame.y, attackB.touchFrame.width, attackB.touchFrame.height);
		rectholder.AddRect(attackSide);
		
		// Brings the inventory and quick bar in line with the newly built HUD.
		UpdateInventoryForMagic();
		
		UpdateQuickBar();
	}
	
	/// <summary>
	/// Builds the fog texture on the first call and updates it on later calls. Each cell in the
	/// fog-of-war matrix maps to one pixel. A true cell copies that pixel from the real map, and a
	/// false cell is painted black.
	/// </summary>
	private void FogMap ()	{
		
		if( fogMapa == null ) {
			
			// The first time through, the original map texture is saved in realMapa. If the
			// material already shows a texture named mapaFog, the texture is reloaded instead and
			// realMapa keeps its earlier value.
			if ( uiMap.material.mainTexture.name != "mapaFog" ) {
				realMapa = (Texture2D)uiMap.material.mainTexture;
			}
			else {
				uiMap.loadTextureAndPrepareForUse();
			}
			
			bool[,] mapMatrix;
			int[] size;
			
			mapMatrix = fow.GetMapMatrix();
			size = fow.GetMatrixSize();
			
			// The fog texture is 3 pixels narrower and 6 pixels shorter than the source, uses
			// RGB24 and has no mipmaps.
			fogMapa = new Texture2D(uiMap.material.mainTexture.width-3, uiMap.material.mainTexture.height-6, TextureFormat.RGB24, false);
			fogMapa.name = "mapaFog";
			
			// Row j is flipped to y = height - j. For example, on a 500-pixel texture, matrix row
			// 10 writes to y 490. Later updates reuse this same flip.
			for (int i=0; i<size[0]; i++) { 
				for (int j=0; j<size[1]; j++) {
					
					if (mapMatrix[i,j]) {
						fogMapa.SetPixel(i, fogMapa.height-j, realMapa.GetPixel(i, fogMapa.height-j));
					}
					else {
						fogMapa.SetPixel(i, fogMapa.height-j, new Color(0,0,0));
					}
				}
			}
			
			// Apply uploads all SetPixel changes at once. Without it, the new pixels would not
			// show on the GPU texture.
			fogMapa.Apply();
			
			uiMap.material.mainTexture = fogMapa;
		}
		else {
			bool[,] mapMatrix = fow.GetMapMatrix();
			// On later calls only the cells listed by GetDelta are copied from realMapa, and
			// nothing is uploaded when the list is empty. Cells that were never revealed stay
			// black.
			List<FogPos> changeList = fow.GetDelta();
			
			if( changeList.Count > 0 ) { 
				for ( int index = 0; index < changeList.Count; index++ ) {
					fogMapa.SetPixel( changeList[index].x, fogMapa.height - changeList[index].y, realMapa.GetPixel(changeList[index].x, fogMapa.height - changeList[index].y) );
				}
				
				fogMapa.Apply();
				uiMap.material.mainTexture = fogMapa;
			}
		}
	}
	
	/// <summary>
	/// Updates the counters by destroying and recreating the text instances, with the same size,
	/// colour, parent and offset as in SetupHud. It does nothing until both texts exist.
	/// </summary>
	public void MoneySpriteUpdate() {
		if (textCoins != null && textGems != null) {
			textCoins.destroy();
			textGems.destroy();

				textCoins = textAugusta.addTextInstance(iPc.Money()
					.ToString(), 0f, 0f, textScaleSize * backgroundScaleY,
					0, Color.yellow, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
				textCoins.parentUIObject = coinsBackPack;
				textCoins.positionFromTop(1f);
			
			string setMemoryGems = string.Empty;
			
			if (!constants.PAID) {
				setMemoryGems = PlayerPrefs.GetInt("MoneyFromStore").ToString();
			}
			
			textGems = textAugusta.addTextInstance(setMemoryGems, 0f, 0f, textScaleSize * backgroundScaleY,
				0, Color.yellow, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
			textGems.parentUIObject = gemsBackPack;
			textGems.positionFromTop(1f);
			
		}
	}
	
	/// <summary>
	/// Does the same as MoneySpriteUpdate for the exchange labels on coinB and gemB, in white at
	/// 1.25 times the size. If either label is null, it creates both without destroying anything
	/// first.
	/// </summary>
	public void ExchangeConversionSpriteUpdate() {
		
		if (textCoinsCon != null && textGemsCon != null) {
			textCoinsCon.destroy();
			textGemsCon.destroy();

				textCoinsCon = textAugusta
					.addTextInstance(iPc.Money().ToString(), 0f, 0f,
						textScaleSize * backgroundScaleY * 1.25f,
						0, Color.white, UITextAlignMode.Left,
						UITextVerticalAlignMode.Bottom);
				textCoinsCon.parentUIObject = coinB;
				textCoinsCon.positionFromTop(1f);
			
			string setMemoryGems = string.Empty;
			
			if (!constants.PAID) {
				setMemoryGems = PlayerPrefs.GetInt("MoneyFromStore").ToString();
			}
			
			textGemsCon = textAugusta.addTextInstance(setMemoryGems, 0f, 0f, textScaleSize * backgroundScaleY*1.25f,
				0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
			textGemsCon.parentUIObject = gemB;
			textGemsCon.positionFromTop(1f);
			
		}
		else
		{
				textCoinsCon = textAugusta
					.addTextInstance(iPc.Money().ToString(), 0f, 0f,
						textScaleSize * backgroundScaleY * 1.25f,
						0, Color.white, UITextAlignMode.Left,
						UITextVerticalAlignMode.Bottom);
				textCoinsCon.parentUIObject = coinB;
				textCoinsCon.positionFromTop(1f);
			
			string setMemoryGems = string.Empty;
			
			if( !constants.PAID ) {
				setMemoryGems = PlayerPrefs.GetInt("MoneyFromStore").ToString();
			}
			
			textGemsCon = textAugusta.addTextInstance(setMemoryGems, 0f, 0f, textScaleSize * backgroundScaleY*1.25f,
			0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
			textGemsCon.parentUIObject = gemB;
			textGemsCon.positionFromTop(1f);
		}
	}
	
	/// <summary>
	/// The argument is the new hidden value, so true hides the icons and counts and false shows
	/// them.
	/// </summary>
	private void HideMoneySprite(bool on) {
		coinsBackPack.hidden = on;
		gemsBackPack.hidden = on;
		textCoins.hidden = on;
		textGems.hidden = on;
	}
	
	public void UnhideMap() {
		mapTB.hidden = false;
	}
	public void HideMap() {
		mapTB.hidden = true;
	}
	
	/// <summary>
	/// Hides the same controls that the map toggle hides, plus the map button itself.
	/// </summary>
	public void HideHud() {
		mainMenuTB.hidden = true;
		heroStatsSB.hidden = true;
		backPackSB.hidden = true;
			vitalityBar.hidden = true;
			healthBar.hidden = true;
			magicBar.hidden = true;
			joystick.hidden = true;
			attackB.hidden = true;
			combatSwitcherTB.hidden = true;
			weaponSwitcherB.hidden = true;
			questTB.hidden = true;
		mapTB.hidden = true;
		HideQuickbar();
		HideMoneySprite(true);
	}
	
	public void UnHideHud() {
		mainMenuTB.hidden = false;
		heroStatsSB.hidden = false;
		backPackSB.hidden = false;
			vitalityBar.hidden = false;
			healthBar.hidden = false;
			magicBar.hidden = false;
			joystick.hidden = false;
			attackB.hidden = false;
			combatSwitcherTB.hidden = false;
			// The weapon switcher is only shown again when WeaponSwicherEnabled is true.
			if (WeaponSwicherEnabled) {
				weaponSwitcherB.hidden = false;
			}
			questTB.hidden = false;
		mapTB.hidden = false;
		UnHideQuickbar();
		HideMoneySprite(false);
	}
	
	/// <summary>
	/// used to hide quickbar parts from the player while accessing the hud.
	/// </summary>
	private void HideQuickbar() {
		// Each element of children is cast to UIButton by the foreach, so an element of any other
		// type throws InvalidCastException.
		if (quickBar != null) {
		foreach (UIButton ui in quickBar.children) {
			ui.hidden = true;
		}
	}
	}
	
	/// <summary>
	/// used to show quickbar parts to the player after accessing the hud.
	/// </summary>
	private void UnHideQuickbar() {
		// Does nothing while the quick bar has not been created.
		if (quickBar != null) {
		foreach (UIButton ui in quickBar.children) {
			ui.hidden = false;
		}
	}
	}
}
