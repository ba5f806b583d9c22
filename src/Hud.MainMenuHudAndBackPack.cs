/*
 * Builds and tears down the in-game main menu page and the backpack tab column for the HUD.
 * SetupMainMenuHud hides or disables the gameplay controls, draws a window with eight buttons
 * stacked in a vertical layout, and records every sprite and text it creates in
 * mainMenuHudPageElementsS. Each button handler first calls ClearMainMenuHud, which destroys those
 * recorded elements and re-enables the controls, and then opens the next page. SetupBackPack
 * creates five toggle buttons that act as mutually exclusive tabs; each one empties the backpack
 * scroll view and refills it for its category. A few small methods hide or show the attack and
 * joystick controls.
 */
using UnityEngine;
using System;
using System.Collections;
using Easing;

public partial class Hud : MonoBehaviour
{
	/// <summary>
	/// Pairs with ClearMainMenuHud: the controls hidden or disabled here are restored there, and
	/// the page elements can only be reached through mainMenuHudPageElementsS.
	/// </summary>
	void SetupMainMenuHud()
	{
		// A fresh list on every open. ClearMainMenuHud walks this list, so any element not added
		// to it stays on screen after the menu closes.
		mainMenuHudPageElementsS = new ArrayList();

		// Gameplay controls are hidden and the side buttons disabled while the menu is open;
		// ClearMainMenuHud reverses each of these.
		joystick.hidden = true;
		attackB.hidden = true;
		combatSwitcherTB.hidden = true;
		weaponSwitcherB.hidden = true;		
		
		heroStatsSB.disabled = true;
		backPackSB.disabled = true;
		
		// Map and quest are deselected as well as disabled. ClearMainMenuHud only re-enables them,
		// so they come back deselected.
		mapTB.selected = false;
		mapTB.disabled = true;
		questTB.selected = false;
		questTB.disabled = true;
		
		coinsBackPack.disabled = true;
		gemsBackPack.disabled = true;
		
				
//===============================================================================
// Main panel
		
		UISprite mmpageBG = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
		mmpageBG.centerize ();
		mmpageBG.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		mmpageBG.positionFromCenter(0.04f, 0);
		mainMenuHudPageElementsS.Add(mmpageBG);
		
		// The title is parented to the background, so positionFromTop(0.01f) is measured against
		// the window rather than the screen.
		UITextInstance mmpageT = textAugusta.addTextInstance(LM("w_main_menu"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		mmpageT.parentUIObject = mmpageBG;
		mmpageT.positionFromTop(0.01f);
		mainMenuHudPageElementsS.Add(mmpageT);
				
		// Button spacing scales with the background. Convert.ToInt32 rounds halves to even, so a
		// scale of 1.5 gives 7.5 → 8 and a scale of 1.3 gives 6.5 → 6.
		mainMenuHudPageVL = new UIVerticalLayout( Convert.ToInt32 ( 5 * backgroundScaleY ) );
		mainMenuHudPageVL.parentUIObject = mmpageBG;
		mainMenuHudPageVL.alignMode = UIVerticalLayout.UIContainerAlignMode.Left;
		
//------------------------------------------------------------------------------------------------		
		UIButton musButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		musButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		musButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		musButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( musButton );
		// Every handler on this page calls ClearMainMenuHud first, which destroys this page and
		// re-enables the controls before the next page is built.
		musButton.onTouchUpInside += delegate(UIButton obj) 
			{
				ClearMainMenuHud();
				SetupNewGamePageHud();	
			};

		// The label is parented to its button, so centre offset (0,0) keeps it on the button
		// wherever the layout moves it.
		UITextInstance musTitleText = textAugusta.addTextInstance(LM("btn_new_game"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		musTitleText.parentUIObject = musButton;
		musTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(musTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton ccButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		ccButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		ccButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		ccButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( ccButton );
		ccButton.onTouchUpInside += delegate(UIButton obj) 
			{
				// Continue returns straight to play. It deselects the main menu toggle, drops the
				// allScreen rect from rectholder and unpauses.
				ClearMainMenuHud();
				mainMenuTB.selected = false;
				rectholder.RemoveRect( allScreen );
				Pause(false);
			};
			
		UITextInstance ccTitleText = textAugusta.addTextInstance(LM("btn_continue"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		ccTitleText.parentUIObject = ccButton;
		ccTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(ccTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton quButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		quButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		quButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		quButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( quButton );
		quButton.onTouchUpInside += delegate(UIButton obj) 
			{
				ClearMainMenuHud();
				SetupOptionsHud();
			};
			
		UITextInstance quTitleText = textAugusta.addTextInstance(LM("btn_options"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		quTitleText.parentUIObject = quButton;
		quTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(quTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton svButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		svButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		svButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		svButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( svButton );
		svButton.onTouchUpInside += delegate(UIButton obj) 
		{
			ClearMainMenuHud();
			SetupSave();			
		};

		UITextInstance svTitleText = textAugusta.addTextInstance(LM("btn_save"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		svTitleText.parentUIObject = svButton;
		svTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(svTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton ldButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		ldButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		ldButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		ldButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( ldButton );
		ldButton.onTouchUpInside += delegate(UIButton obj) 
			{
				ClearMainMenuHud();
				SetupLoadHud();
			};
			
		UITextInstance ldTitleText = textAugusta.addTextInstance(LM("btn_load"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		ldTitleText.parentUIObject = ldButton;
		ldTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(ldTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton stButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		stButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		stButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		stButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( stButton );
		stButton.onTouchUpInside += delegate(UIButton obj) 
			{
				ClearMainMenuHud();
				// ClearMainMenuHud has just re-enabled the map, quest, coin and gem controls. The
				// lines below must stay after it so they are disabled again while stats are shown,
				// and heroStatsSB is marked selected to match the open page.
				ClearNotification();
				SetupStats();
				mainMenuTB.selected = false;
				heroStatsSB.selected = true;
				mapTB.disabled = true;
				questTB.disabled = true;
				coinsBackPack.disabled = true;
				gemsBackPack.disabled = true;
				
			};
			
			
		UITextInstance stTitleText = textAugusta.addTextInstance(LM("btn_stats"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		stTitleText.parentUIObject = stButton;
		stTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(stTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton pcButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		pcButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		pcButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		pcButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( pcButton );
		pcButton.onTouchUpInside += delegate(UIButton obj) 
		{
			ClearMainMenuHud();
			ScreenshotQuestion();
		};
		
		UITextInstance pcTitleText = textAugusta.addTextInstance(LM("btn_post_to_facebook"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		pcTitleText.parentUIObject = pcButton;
		pcTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(pcTitleText);
//------------------------------------------------------------------------------------------------		
		UIButton exButton = UIButton.create(uiMix2, "main_menu/exit.png",  "main_menu/exit_sel.png", 0, 0, 1);
		exButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		exButton.scale = new Vector3( backgroundScaleX, backgroundScaleY, 1);
		exButton.touchDownSound = click;
		mainMenuHudPageElementsS.Add( exButton );
		exButton.onTouchUpInside += delegate(UIButton obj) 
			{
				ClearMainMenuHud();
				SetupExitPageHud();
			};
			
		UITextInstance exTitleText = textAugusta.addTextInstance(LM("btn_exit"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		exTitleText.parentUIObject = exButton;
		exTitleText.positionFromCenter(0,0);
		mainMenuHudPageElementsS.Add(exTitleText);
//------------------------------------------------------------------------------------------------			
												
		mainMenuHudPageVL.addChild( new UISprite[]{ musButton, ccButton, stButton, pcButton, quButton, svButton, ldButton, exButton } );
		// The layout is sized to its children before being centred on the window, so
		// positionFromCenter works from the final content size.
		mainMenuHudPageVL.matchSizeToContentSize();
		mainMenuHudPageVL.parentUIObject = mmpageBG;
		mainMenuHudPageVL.positionFromCenter(0.015f, 0);
	}
		
	/// <summary>
	/// Can be called when no menu exists, because the null checks skip the work. Each element is
	/// tried as UISprite first, which matches the buttons since they are passed to the layout as
	/// UISprite. Otherwise it is tried as UITextInstance, and anything else is skipped.
	/// </summary>
	void ClearMainMenuHud()
	{
		if ( mainMenuHudPageElementsS != null )
			for (int i = 0; i < mainMenuHudPageElementsS.Count; ++i)
						{
							UISprite mms = mainMenuHudPageElementsS[i] as UISprite;
							
							if ( mms != null)
								mms.destroy();
							else 
								{
									UITextInstance mmt = mainMenuHudPageElementsS[i] as UITextInstance;
									if(mmt != null)
										mmt.destroy();
								}
						}
				
		// The list is emptied and the controls restored only when the layout exists, that is,
		// after SetupMainMenuHud has run at least once.
		if( mainMenuHudPageVL!=null)
		{
			Destroy( mainMenuHudPageVL.client );
			mainMenuHudPageElementsS.Clear();
			
			joystick.hidden = false;
			attackB.hidden = false;
			combatSwitcherTB.hidden = false;
			// The weapon switcher comes back only when weaponSwitcherEnabled is set; otherwise it
			// stays hidden.
			if (weaponSwitcherEnabled)
				weaponSwitcherB.hidden = false;		
			heroStatsSB.disabled = false;
			backPackSB.disabled = false;
			mapTB.disabled = false;
			questTB.disabled = false;
			coinsBackPack.disabled = false;
			gemsBackPack.disabled = false;
		}		
	}
		
	/// <summary>
	/// The combat switcher is tied to the attack button: both are hidden or shown together, and
	/// nothing changes while attackB is null.
	/// </summary>
	public void HideAttackButton()
	{
		if ( attackB != null )
		{
		attackB.hidden = true;
		combatSwitcherTB.hidden = true;
		}
		
	}
	public void ShowAttackButton()
	{
		if ( attackB != null )
		{
		attackB.hidden = false;
		combatSwitcherTB.hidden = false;
		}
		
	}
	public void HideJoystickButton()
	{
		if ( joystick != null )
		{
		joystick.hidden = true;
		}
		
	}
	public void ShowJoystickButton()
	{
		if ( joystick != null )
		{
		joystick.hidden = false;
		}
		
	}
	/// <summary>
	/// fromWhere preselects a tab and is compared exactly. Only "energy" (lowercase) and "Armor"
	/// (capitalised) have an effect; any other value shows the column with no tab open. The list
	/// contents themselves come from the SetupHud* methods the handlers call.
	/// </summary>
	void SetupBackPack( string fromWhere )
	{
		UIToggleButton weaponTB = UIToggleButton.create(uiMix1, "side_icon/weapon.png",  "side_icon/weapon_sel.png", "side_icon/weapon_sel.png", 0, 0, 0);
		weaponTB.centerize();
		weaponTB.scale = new Vector3( roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		weaponTB.touchDownSound = click;
		weaponTB.highlightedTouchOffsets = new UIEdgeOffsets(30);

		UIToggleButton shieldTB = UIToggleButton.create(uiMix1, "side_icon/shield.png",  "side_icon/shield_sel.png", "side_icon/shield_sel.png", 0, 0, 0);
		shieldTB.centerize();
		shieldTB.scale = new Vector3( roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		shieldTB.touchDownSound = click;
		shieldTB.highlightedTouchOffsets = new UIEdgeOffsets(30);

		UIToggleButton armorTB = UIToggleButton.create(uiMix1, "side_icon/armor.png",  "side_icon/armor_sel.png", "side_icon/armor_sel.png", 0, 0, 0);
		armorTB.centerize();
		armorTB.scale = new Vector3( roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		armorTB.touchDownSound = click;
		armorTB.highlightedTouchOffsets = new UIEdgeOffsets(30);

		UIToggleButton energyTB = UIToggleButton.create(uiMix1, "side_icon/energy.png",  "side_icon/energy_sel.png", "side_icon/energy_sel.png", 0, 0, 0);
		energyTB.centerize();
		energyTB.scale = new Vector3( roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		energyTB.touchDownSound = click;
		energyTB.highlightedTouchOffsets = new UIEdgeOffsets(30);

		UIToggleButton magicTB = UIToggleButton.create(uiMix1, "side_icon/magic.png",  "side_icon/magic_sel.png", "side_icon/magic_sel.png", 0, 0, 0);
		magicTB.centerize();
		magicTB.scale = new Vector3( roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		magicTB.touchDownSound = click;
		magicTB.highlightedTouchOffsets = new UIEdgeOffsets(30);

		
		// Each tab handler follows the same order. It empties the list synchronously with
		// ClearBackPackSCV("First") and deselects the four other tabs. It then either fills the
		// list for its category or hides the background and starts the delayed ClearBackPackSCV
		// coroutine. Magic marks entries with SelectOnlyICanBuyForMagic instead of
		// SelectOnlyWhatIsOnHero.
		magicTB.onToggle += delegate( UIToggleButton sender, bool selected )
		{
		ClearBackPackSCV( "First" );
		shieldTB.selected = false;
		armorTB.selected = false;
		energyTB.selected = false;
		weaponTB.selected = false;
		
		if ( selected )
		{
		// leftSideSVL is registered with rectholder while a list is open; the ClearBackPackSCV
		// coroutine removes it again.
		rectholder.AddRect( leftSideSVL );
		backPackSVL. StopAllCoroutinesOnFirstToolkit();
		backPackSVLBackground.hidden = false;
		SetupHudMagic();
		SelectOnlyICanBuyForMagic();
		}
		else 
		{
		backPackSVLBackground.hidden = true;
		StartCoroutine(ClearBackPackSCV());
		}
		};

		
		shieldTB.onToggle += delegate( UIToggleButton sender, bool selected )
		{
		ClearBackPackSCV( "First" );
		weaponTB.selected = false;
		armorTB.selected = false;
		energyTB.selected = false;
		magicTB.selected = false;
		
		if ( selected )
		{
			rectholder.AddRect( leftSideSVL );
			backPackSVLBackground.hidden = false;
			backPackSVL. StopAllCoroutinesOnFirstToolkit();
			SetupHudShield();
			SelectOnlyWhatIsOnHero();
		}
		else 
		{
			backPackSVLBackground.hidden = true;
		StartCoroutine(ClearBackPackSCV());
        }
		};
		
		armorTB.onToggle += delegate( UIToggleButton sender, bool selected )
		{
		ClearBackPackSCV( "First" );
		shieldTB.selected = false;
		weaponTB.selected = false;
		energyTB.selected = false;
		magicTB.selected = false;
		
		if ( selected )
		{
		rectholder.AddRect(leftSideSVL );
		backPackSVL. StopAllCoroutinesOnFirstToolkit();
		backPackSVLBackground.hidden = false;
		SetupHudArmor();
		SelectOnlyWhatIsOnHero();
		}
		else 
		{
		backPackSVLBackground.hidden = true;
		StartCoroutine(ClearBackPackSCV());
		}
		};

				
		// Energy is the only tab that applies no selection pass after filling its list.
		energyTB.onToggle += delegate( UIToggleButton sender, bool selected )
		{
		ClearBackPackSCV( "First" );
		shieldTB.selected = false;
		armorTB.selected = false;
		weaponTB.selected = false;
		magicTB.selected = false;
		
		if ( selected )
		{
		rectholder.AddRect( leftSideSVL );
		backPackSVL. StopAllCoroutinesOnFirstToolkit();
		backPackSVLBackground.hidden = false;
		SetupHudEnergy();
		}
		else 
		{
		backPackSVLBackground.hidden = true;
		StartCoroutine(ClearBackPackSCV());
		}
		};

		
		weaponTB.onToggle += delegate( UIToggleButton sender, bool selected )
		{
			ClearBackPackSCV( "First" );
			shieldTB.selected = false;
			armorTB.selected = false;
			energyTB.selected = false;
			magicTB.selected = false;
			
			if ( selected )
			{
			rectholder.AddRect( leftSideSVL );
			backPackSVL. StopAllCoroutinesOnFirstToolkit();
			backPackSVLBackground.hidden = false;
			SetupHudWeapons();
			SelectOnlyWhatIsOnHero();
			}
			else 
			{
			backPackSVLBackground.hidden = true;
			StartCoroutine(ClearBackPackSCV());
			}
		};
		
		
		
		// addChild stacks the five tabs top to bottom in this order.
		backPackMenuVL.addChild( new UISprite[]{ weaponTB, shieldTB, armorTB, energyTB, magicTB});
		backPackMenuVL.matchSizeToContentSize();

		// ClearBackPack and ClearBackPackSCV("All") iterate a clone of this children list to
		// remove and destroy the tabs.
		backPackMenuVL.children.Add( weaponTB );
		backPackMenuVL.children.Add( shieldTB );
		backPackMenuVL.children.Add( armorTB );
		backPackMenuVL.children.Add( energyTB );
		backPackMenuVL.children.Add( magicTB );

		// Slides the column to y = -Screen.height * 0.2 over 0.2 s times timeScaleModifier; on a
		// 768-pixel screen that is -153.6. DisplayEnergy and DisplayArmor wait the same scaled 0.2
		// s before filling the list.
		backPackMenuVL.positionTo(0.2f * timeScaleModifier, new Vector3(0 , -Screen.height * 0.2f, 0), Linear.easeIn);
		
				
		if (fromWhere == "energy")
		{
			energyTB.selected = true;
			StartCoroutine(DisplayEnergy(energyTB));
		}
		
		if (fromWhere == "Armor")
		{
			armorTB.selected = true;
			StartCoroutine(DisplayArmor());
			
		}
		
				
		
		// Touch area covering the whole tab column. It starts at the weapon button's touch frame
		// and is five touch frames tall, so 60-pixel frames give a 300-pixel rect.
		// ClearBackPackTimeScaled removes it.
		leftSide = new Rect( 0, weaponTB.touchFrame.y, weaponTB.width, weaponTB.touchFrame.height * 5 );
		rectholder.AddRect( leftSide );
		
	}
}
