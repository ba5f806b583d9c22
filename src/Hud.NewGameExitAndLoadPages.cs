
/*
 * Builds and removes three HUD menu pages: choosing a new game's difficulty, exiting, and loading
 * one of eight save slots. Each page is made from sprites, buttons and text instances drawn from
 * the uiMix2 sprite manager and the textAugusta text manager. Each Setup method records the
 * sprites and texts it creates in ArrayList fields, so a Clear method can destroy them as a group.
 * The new-game and exit pages hide the joystick, attack, combat-switch and weapon-switch controls
 * while shown, and only their Clear methods show those controls again. Every button handler calls
 * the page's Clear first, then builds another page, starts a game at a chosen hardness, saves and
 * quits, or loads a slot.
 */
using UnityEngine;
using System.Collections;

public partial class Hud : MonoBehaviour
{
    /// <summary>
    /// Shows the difficulty choice: a window with a title, a question banner, three difficulty
    /// buttons and a back button, with the banner and buttons stacked by newGamePageHudVL.
    /// ClearNewGamePageHud must run before leaving the page, because it is the only place here that
    /// brings the hidden controls back.
    /// </summary>
    void SetupNewGamePageHud()
    {
        // A fresh list on every call. This method does not destroy anything the previous list
        // held, so ClearNewGamePageHud has to run before this is called again.
        newGamePageHudElements = new ArrayList();
        
        //disableHudButtons
        joystick.hidden = true;
        attackB.hidden = true;
        combatSwitcherTB.hidden = true;
        // This is hidden unconditionally, but ClearNewGamePageHud shows it again only when
        // weaponSwitcherEnabled is true.
        weaponSwitcherB.hidden = true;
        //disableHudButtons__

        newGamePageHudVL = new UIVerticalLayout(System.Convert.ToInt32(10 * backgroundScaleY));
        newGamePageHudVL.alignMode = UIAbstractContainer.UIContainerAlignMode.center;

        // The window that the title is parented to directly and the stacked elements reach through
        // the layout. It is scaled by the same factors as every button, so the page grows or
        // shrinks as one piece.
        UISprite background = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        background.positionFromCenter(0.04f, 0.00f);
        background.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        newGamePageHudElements.Add(background);

        UITextInstance windowTitleText = textAugusta.addTextInstance(LM("w_new_game"), 0.0f, 0.0f, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        // The title follows the window, so positionFromTop measures from the window's top edge,
        // not the screen's.
        windowTitleText.parentUIObject = background;
        windowTitleText.positionFromTop(0.01f);
        newGamePageHudElements.Add(windowTitleText);
        // The banner gets no parent or position here. It is placed only as the first child of
        // newGamePageHudVL.
        UISprite areYouSureQuestion = uiMix2.addSprite("new_game/are_you_sure.png", 0, 0, 1);
        areYouSureQuestion.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        newGamePageHudElements.Add(areYouSureQuestion);

        UITextInstance areYouSureQuestionText = textAugusta.addTextInstance(LM("lbl_are_you_sure"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        // Parented to the banner and centred on it, so it moves wherever the layout puts the
        // banner.
        areYouSureQuestionText.parentUIObject = areYouSureQuestion;
        areYouSureQuestionText.positionFromCenter(0.00f, 0.00f);
        newGamePageHudElements.Add(areYouSureQuestionText);

        // The three difficulty buttons share the same artwork. They differ only in their label
        // key, the hardness value stored and the DifficultyLevel string sent.
        UIButton newGameEasyButton = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        newGameEasyButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)newGameEasyButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        newGameEasyButton.touchDownSound = click;
        newGamePageHudElements.Add(newGameEasyButton);

        // Order matters: ClearNewGamePageHud makes the joystick and other controls visible again,
        // so HideHud runs after it and decides their final state before the hero page is built.
        newGameEasyButton.onTouchUpInside += (obj) =>
        {
            ClearNewGamePageHud();
            
            HideHud();
            SetupChooseHeroPage("hud");
            // Easy is 0, medium is 1 and hard is 2. The value is stored after SetupChooseHeroPage
            // returns.
            constants.LEVEL_HARDNESS = 0;
            
            Hashtable parameters = new Hashtable();
			parameters.Add("DifficultyLevel", "Easy");
			// The analytics event has the same name for every difficulty; only the DifficultyLevel
			// parameter tells the choices apart.
			FlurryManager.logEvent("Main_Menu_New_Game_New_Game", parameters);
        };

        // Parented to its button and centred on it, so the layout moves the label along with the
        // button.
        UITextInstance newGameEasyButtonText = textAugusta.addTextInstance(LM("btn_new_game_easy"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        newGameEasyButtonText.parentUIObject = newGameEasyButton;
        newGameEasyButtonText.positionFromCenter(0.00f, 0.00f);
        newGamePageHudElements.Add(newGameEasyButtonText);
        
        UIButton newGameMediumButton = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        newGameMediumButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)newGameMediumButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        newGameMediumButton.touchDownSound = click;
        newGamePageHudElements.Add(newGameMediumButton);

        newGameMediumButton.onTouchUpInside += (obj) =>
        {
            ClearNewGamePageHud();
            HideHud();
            SetupChooseHeroPage("hud");
            constants.LEVEL_HARDNESS = 1;
            Hashtable parameters = new Hashtable();
			parameters.Add("DifficultyLevel", "Medium");
			FlurryManager.logEvent("Main_Menu_New_Game_New_Game", parameters);
        };

        UITextInstance newGameMediumButtonText = textAugusta.addTextInstance(LM("btn_new_game_medium"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        newGameMediumButtonText.parentUIObject = newGameMediumButton;
        newGameMediumButtonText.positionFromCenter(0.00f, 0.00f);
        newGamePageHudElements.Add(newGameMediumButtonText);
        
        UIButton newGameHardButton = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        newGameHardButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)newGameHardButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        newGameHardButton.touchDownSound = click;
        newGamePageHudElements.Add(newGameHardButton);

        newGameHardButton.onTouchUpInside += (obj) =>
        {
            ClearNewGamePageHud();
            HideHud();
            SetupChooseHeroPage("hud");
            Hashtable parameters = new Hashtable();
            // Here the Hashtable is created before the hardness is set. The two steps are
            // independent, so this order gives the same result as the easy and medium handlers.
            constants.LEVEL_HARDNESS = 2;
			parameters.Add("DifficultyLevel", "Hard");
			FlurryManager.logEvent("Main_Menu_New_Game_New_Game", parameters);
        };

        UITextInstance newGameHardButtonText = textAugusta.addTextInstance(LM("btn_new_game_hard"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        newGameHardButtonText.parentUIObject = newGameHardButton;
        newGameHardButtonText.positionFromCenter(0.00f, 0.00f);
        newGamePageHudElements.Add(newGameHardButtonText);

        UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)backButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backButton.touchDownSound = click;
        newGamePageHudElements.Add(backButton);

        // The clear runs first, so the controls are visible again and this page's objects are
        // destroyed before SetupMainMenuHud builds its own. Unlike the difficulty handlers, this
        // one does not call HideHud.
        backButton.onTouchUpInside += (obj) =>
        {
            ClearNewGamePageHud();
            SetupMainMenuHud();
        };

        // The back label uses the smaller TScaleSizeButtonSmall size, unlike the difficulty
        // labels.
        UITextInstance backButtonText = textAugusta.addTextInstance(LM("btn_back"), 0.0f, 0.0f, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        backButtonText.parentUIObject = backButton;
        backButtonText.positionFromCenter(0.00f, 0.00f);
        newGamePageHudElements.Add(backButtonText);

        // The spacers take their size from the back button's touch frame, so the gaps follow the
        // button scale set above. A frame 80 high gives gaps of 80 and 88 pixels, because the
        // second spacer is 10% taller. Neither spacer is recorded in newGamePageHudElements.
        UISpacer spacer3Widthwise = new UISpacer(System.Convert.ToInt32(backButton.touchFrame.width), System.Convert.ToInt32(backButton.touchFrame.height));
        UISpacer spacer4Widthwise = new UISpacer(System.Convert.ToInt32(backButton.touchFrame.width), System.Convert.ToInt32((backButton.touchFrame.height) * 1.1f));
        //add sprites and spacers to the stack in the order you want them to appear
        newGamePageHudVL.addChild(areYouSureQuestion, spacer3Widthwise, newGameEasyButton, newGameMediumButton, newGameHardButton, spacer4Widthwise, backButton );

        // The layout is sized to its stacked children, then attached to the window and placed 15%
        // of the window down from its top.
        newGamePageHudVL.matchSizeToContentSize();
        newGamePageHudVL.parentUIObject = background;
        newGamePageHudVL.positionFromTop(0.15f);
    }
    
    /// <summary>
    /// Destroys each recorded sprite or text of the new-game page, then restores the controls the
    /// setup hid. Buttons pass the UISprite test, since the setup treats them as UISprite. Any
    /// entry that is neither type is skipped.
    /// </summary>
    void ClearNewGamePageHud()
    {
        // If the page was never built, the list is null and only the control restore below runs.
        if (newGamePageHudElements != null)
        {
            for (int i = 0; i < newGamePageHudElements.Count; i++)
            {
                UISprite s1 = newGamePageHudElements[i] as UISprite;
                if (s1 != null)
                {
                    s1.destroy();
                }
                else
                {
                    UITextInstance t1 = newGamePageHudElements[i] as UITextInstance;
                    if (t1 != null)
                    {
                        t1.destroy();
                    }
                }
            }

            // The layout's client is destroyed with Unity's Destroy, which takes effect at the end
            // of the frame. This line runs only when the list exists, and SetupNewGamePageHud
            // creates the list and newGamePageHudVL together.
            Destroy(newGamePageHudVL.client);
            // Emptying the list means a later clear loop finds nothing more to destroy.
            newGamePageHudElements.Clear();
        }
        
        //undisableHudButtons
        joystick.hidden = false;
        attackB.hidden = false;
        combatSwitcherTB.hidden = false;
        if (weaponSwitcherEnabled)
        {
            weaponSwitcherB.hidden = false;
        }
        //undisableHudButtons__
    }
    
    /// <summary>
    /// Shows the exit window with save-and-exit, exit-without-saving and back buttons. Instead of
    /// using a layout, each button is parented straight to the window and placed at 0.2, 0.4 and
    /// 0.8 of the window from its top.
    /// </summary>
    void SetupExitPageHud()
    {
        exitPageHudElements = new ArrayList();
        
        //disableHudButtons
        joystick.hidden = true;
        attackB.hidden = true;
        combatSwitcherTB.hidden = true;
        weaponSwitcherB.hidden = true;
        //disableHudButtons__

        UISprite background = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        background.positionFromCenter(0.04f, 0.00f);
        background.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        exitPageHudElements.Add(background);

        UITextInstance windowTitleText = textAugusta.addTextInstance(LM("w_exit"), 0.0f, 0.0f, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        windowTitleText.parentUIObject = background;
        windowTitleText.positionFromTop(0.01f);
        exitPageHudElements.Add(windowTitleText);

        UIButton exitAndSaveButton = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        exitAndSaveButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        // The button is parented to the window before positionFromTop, so the fraction is measured
        // within the window rather than the screen.
        exitAndSaveButton.parentUIObject = background;
        ((UISprite)exitAndSaveButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        exitAndSaveButton.touchDownSound = click;
        exitAndSaveButton.positionFromTop(0.2f);
        exitPageHudElements.Add(exitAndSaveButton);

        
        
        // Clears the page, then saves into constants.HERO_SAVE_SLOT before quitting. The page's
        // objects are therefore gone even where Application.Quit does not end the program, as in
        // the Unity editor.
        exitAndSaveButton.onTouchUpInside += (obj) =>
        {
            ClearExitPageHud();
            gManager.SaveGame(constants.HERO_SAVE_SLOT);
            Application.Quit();
        };

        UITextInstance exitAndSaveButtonText = textAugusta.addTextInstance(LM("btn_exit_save_and_exit"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        exitAndSaveButtonText.parentUIObject = exitAndSaveButton;
        exitAndSaveButtonText.positionFromCenter(0.00f, 0.00f);
        exitPageHudElements.Add(exitAndSaveButtonText);

        UIButton exitButton = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        exitButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        exitButton.parentUIObject = background;
        ((UISprite)exitButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        exitButton.touchDownSound = click;
        exitButton.positionFromTop(0.4f);
        exitPageHudElements.Add(exitButton);

        // Quits without calling SaveGame. The page is cleared first, as in the save-and-exit
        // handler.
        exitButton.onTouchUpInside += (obj) =>
        {
            ClearExitPageHud();
            Application.Quit();
        };
        
        UITextInstance exitButtonText = textAugusta.addTextInstance(LM("btn_exit_exit_without_save"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        exitButtonText.parentUIObject = exitButton;
        exitButtonText.positionFromCenter(0.00f, 0.00f);
        exitPageHudElements.Add(exitButtonText);

        UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        backButton.parentUIObject = background;
        ((UISprite)backButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backButton.touchDownSound = click;
        backButton.positionFromTop(0.8f);
        exitPageHudElements.Add(backButton);

        // Returns to the main menu HUD with the controls restored by ClearExitPageHud.
        backButton.onTouchUpInside += (obj) =>
        {
            ClearExitPageHud();
            SetupMainMenuHud();
        };

        UITextInstance backButtonText = textAugusta.addTextInstance(LM("btn_back"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        backButtonText.parentUIObject = backButton;
        backButtonText.positionFromCenter(0.00f, 0.00f);
        exitPageHudElements.Add(backButtonText);
    }

    /// <summary>
    /// Does the same destroy-and-restore as ClearNewGamePageHud, with two differences: there is no
    /// layout to destroy, and the list keeps its destroyed entries until SetupExitPageHud assigns a
    /// new one.
    /// </summary>
    void ClearExitPageHud()
    {
        if (exitPageHudElements != null)
        {
            for (int i = 0; i < exitPageHudElements.Count; i++)
            {
                UISprite s1 = exitPageHudElements[i] as UISprite;
                if (s1 != null)
                {
                    s1.destroy();
                }
                else
                {
                    UITextInstance t1 = exitPageHudElements[i] as UITextInstance;
                    if (t1 != null)
                    {
                        t1.destroy();
                    }
                }
            }
        }
        
        //undisableHudButtons
        joystick.hidden = false;
        attackB.hidden = false;
        combatSwitcherTB.hidden = false;
        // The weapon switcher comes back only when enabled, even though the setup hid it
        // unconditionally.
        if (weaponSwitcherEnabled)
        {
            weaponSwitcherB.hidden = false;
        }
        //undisableHudButtons__
    }
    
 
    /// <summary>
    /// Builds the load screen: a full-screen picture, the window, and a vertical stack of eight
    /// slot buttons plus a back button. Unlike the other two pages, it does not hide the joystick
    /// or other controls. It records sprites and buttons in loadPageElementsS and texts in
    /// loadPageElementsT, for ClearLoadPage to remove.
    /// </summary>
    void SetupLoad()
    {
        // Slot labels are refreshed only when gManager exists. Otherwise the previous slot label
        // values are used for both the displayed text and the empty-slot test.
        if(gManager!=null){
    
            slot0Label = gManager.getSlotString(0);
            slot1Label = gManager.getSlotString(1);
            slot2Label = gManager.getSlotString(2);
            slot3Label = gManager.getSlotString(3);
            slot4Label = gManager.getSlotString(4);
            slot5Label = gManager.getSlotString(5);
            slot6Label = gManager.getSlotString(6);
            slot7Label = gManager.getSlotString(7);
        
        }
        loadPageElementsS= new ArrayList(); //spriten alk.
        loadPageElementsT = new ArrayList(); //textid
		
        // A full-screen picture with its own scale factors, centred and then set by pixel offset
        // from the top-left.
        UISprite background2 = uiMix2.addSprite("mix/background2.png", 0, 0, 3);
	    background2.centerize();
	    background2.pixelsFromTopLeft(-1, -1);
        background2.scale = new Vector3(backgroundPictureScaleX, backgroundPictureScaleY, 1);
        loadPageElementsS.Add(background2);
        
		// The window is centred and then offset by the fractions given to positionFromCenter. The
		// title and the slot layout are both parented to it.
		UISprite background = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
	    background.centerize();
	    background.positionFromCenter(0.00f, 0.13f);
        background.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        loadPageElementsS.Add(background);
        
        UITextInstance windowTitleText = textAugusta.addTextInstance(LM("w_load"), 0.0f, 0.0f, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		windowTitleText.parentUIObject = background;
		windowTitleText.positionFromTop(0.01f);
		loadPageElementsT.Add(windowTitleText);
        // A spacing of 1 keeps the slot buttons almost touching. The layout is attached to the
        // window before any children are added.
        loadVL = new UIVerticalLayout(1); 
		loadVL.parentUIObject = background;
        loadVL.alignMode = UIAbstractContainer.UIContainerAlignMode.center;
        UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)backButton).scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backButton.touchDownSound = click;
        loadPageElementsS.Add(backButton);

        // Goes back to the main menu and shows the small banner again; loading any slot hides it.
        backButton.onTouchUpInside += (obj) =>
        {
            ClearLoadPage();
            SetupMainMenu();
            gmad.ShowSmallBanner();
        };

        UITextInstance backButtonText = textAugusta.addTextInstance(LM("btn_back"), 0.0f, 0.0f, TScaleSizeButton * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        backButtonText.parentUIObject = backButton;
        backButtonText.positionFromCenter(0.00f, 0.00f);
        loadPageElementsT.Add(backButtonText);
        
        // Half the back button's touch-frame width and a quarter of its height, so a 200 by 80
        // frame gives a 100 by 20 gap between slot 7 and the back button.
        UISpacer spacerWidthwise = new UISpacer(System.Convert.ToInt32(backButton.touchFrame.width / 2), System.Convert.ToInt32(backButton.touchFrame.height / 4));
        
		// One scale, 1.3 times the window scale, shared by all eight slot buttons; a window scale
		// of 1.0 gives 1.3. Vector3 is a struct, so each button stores its own copy.
		Vector3 v = new Vector3(backgroundScaleX * 1.3f, backgroundScaleY * 1.3f, 1);
		
        UIButton slot0Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot0Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot0Button).scale = v;
        
        slot0Button.touchDownSound = click;
		
		// The handler reads slot0Label when tapped, not when built, and compares it with the raw
		// string "Empty" from getSlotString; a match does nothing. For a filled slot it enables
		// sScreen and calls setNotProgressingLevel before LoadGame(0), then hides the small
		// banner.
		slot0Button.onTouchUpInside += (obj) =>
        {
			if(slot0Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(0);
                gmad.HideSmallBanner();
			}

        };
		
		// Fractions of the slot button, measured from its top-left, where each "Slot N" heading is
		// placed.
		float slotNameX = 0.35f;
		float slotNameY = 0.045f;
		
		// The heading joins the localised "lbl_slot" text with the slot index after a space.
		UITextInstance slot0ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 0", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot0ButtonText.parentUIObject = slot0Button;
		slot0ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot0ButtonText);
			
		// Offsets for a slot's description text inside its button. They come from slot0Button's
		// size and are reused for every slot, since all eight share one image and scale. A 380 by
		// 100 button gives 100 and 20.
		int slotNametextWidthFromMiddle = System.Convert.ToInt32(slot0Button.width / 3.8f);
		int slotNametextHeightFromMiddle = System.Convert.ToInt32(slot0Button.height / 5.0f);
		float textScaleSizeLabel = textScaleSize * backgroundScaleY*1.2f;
        // Only the displayed text is localised; slot0Label keeps the raw "Empty", so the tap
        // handler's test still matches.
        string slot0LanguageLabel = slot0Label;
        if (slot0Label == "Empty")
            slot0LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		// Positioned by the offsets passed at creation, relative to its parent button, instead of
		// by a later position call.
		UITextInstance slot0TextS = textAugusta.addTextInstance(slot0LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot0TextS.parentUIObject = slot0Button;
		
		loadPageElementsS.Add(slot0Button);
		loadPageElementsT.Add(slot0TextS); 
        
        
        
        // Slots 1 to 7 repeat slot 0's construction, with their own index in the heading, the
        // label field, the handler and LoadGame.
        UIButton slot1Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot1Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot1Button).scale = v;
        
        slot1Button.touchDownSound = click;
		
		slot1Button.onTouchUpInside += (obj) =>
        {
			if(slot1Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(1);
                gmad.HideSmallBanner();
			}

        };
		
		UITextInstance slot1ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 1", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot1ButtonText.parentUIObject = slot1Button;
		slot1ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot1ButtonText);
		
        string slot1LanguageLabel = slot1Label;
        if (slot1Label == "Empty")
            slot1LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot1TextS = textAugusta.addTextInstance(slot1LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot1TextS.parentUIObject = slot1Button;
		
		loadPageElementsS.Add(slot1Button);
		loadPageElementsT.Add(slot1TextS); 
		
		
		
		UIButton slot2Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot2Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot2Button).scale = v;
        
        slot2Button.touchDownSound = click;
		
		slot2Button.onTouchUpInside += (obj) =>
        {
			if(slot2Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(2);
                gmad.HideSmallBanner();
			}

        };
		UITextInstance slot2ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 2", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot2ButtonText.parentUIObject = slot2Button;
		slot2ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot2ButtonText);
		
        string slot2LanguageLabel = slot2Label;
        if (slot2Label == "Empty")
            slot2LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot2TextS = textAugusta.addTextInstance(slot2LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot2TextS.parentUIObject = slot2Button;
		
		loadPageElementsS.Add(slot2Button);
		loadPageElementsT.Add(slot2TextS); 
		 
		 
		UIButton slot3Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot3Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot3Button).scale = v;
        
        slot3Button.touchDownSound = click;
		
		slot3Button.onTouchUpInside += (obj) =>
        {
			if(slot3Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(3);
                gmad.HideSmallBanner();
			}

        };
		UITextInstance slot3ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 3", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot3ButtonText.parentUIObject = slot3Button;
		slot3ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot3ButtonText);
		
        string slot3LanguageLabel = slot3Label;
        if (slot3Label == "Empty")
            slot3LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot3TextS = textAugusta.addTextInstance(slot3LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot3TextS.parentUIObject = slot3Button;
		
		loadPageElementsS.Add(slot3Button);
		loadPageElementsT.Add(slot3TextS); 
		 
		// Slot 4 builds its description before its heading, so its two texts enter
		// loadPageElementsT in the opposite order from the other slots.
		UIButton slot4Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot4Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot4Button).scale = v;
        
        slot4Button.touchDownSound = click;
		
		slot4Button.onTouchUpInside += (obj) =>
        {
			if(slot4Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(4);
                gmad.HideSmallBanner();
			}

        };
		
        string slot4LanguageLabel = slot4Label;
        if (slot4Label == "Empty")
            slot4LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot4TextS = textAugusta.addTextInstance(slot4LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot4TextS.parentUIObject = slot4Button;
		
		loadPageElementsS.Add(slot4Button);
		loadPageElementsT.Add(slot4TextS); 
		
		UITextInstance slot4ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 4", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot4ButtonText.parentUIObject = slot4Button;
		slot4ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot4ButtonText);
		 
		 
		UIButton slot5Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot5Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot5Button).scale = v;
        
        slot5Button.touchDownSound = click;
		
		slot5Button.onTouchUpInside += (obj) =>
        {
			if(slot5Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(5);
                gmad.HideSmallBanner();
			}

        };
		UITextInstance slot5ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 5", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot5ButtonText.parentUIObject = slot5Button;
		slot5ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot5ButtonText);
		
        string slot5LanguageLabel = slot5Label;
        if (slot5Label == "Empty")
            slot5LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot5TextS = textAugusta.addTextInstance(slot5LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot5TextS.parentUIObject = slot5Button;
		
		loadPageElementsS.Add(slot5Button);
		loadPageElementsT.Add(slot5TextS); 
		
		 
		UIButton slot6Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot6Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot6Button).scale = v;
        
        slot6Button.touchDownSound = click;
		
		slot6Button.onTouchUpInside += (obj) =>
        {
			if(slot6Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(6);
                gmad.HideSmallBanner();
			}

        };
		UITextInstance slot6ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 6", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot6ButtonText.parentUIObject = slot6Button;
		slot6ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot6ButtonText);
		
        string slot6LanguageLabel = slot6Label;
        if (slot6Label == "Empty")
            slot6LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot6TextS = textAugusta.addTextInstance(slot6LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot6TextS.parentUIObject = slot6Button;
		
		loadPageElementsS.Add(slot6Button);
		loadPageElementsT.Add(slot6TextS); 
		 
		
		
        UIButton slot7Button = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
        slot7Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
        ((UISprite)slot7Button).scale = v;
        
        slot7Button.touchDownSound = click;
		
		slot7Button.onTouchUpInside += (obj) =>
        {
			if(slot7Label!="Empty")
			{
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(7);
                gmad.HideSmallBanner();
			}

        };
		UITextInstance slot7ButtonText = textAugusta.addTextInstance(LM("lbl_slot")+" 7", 0.0f, 0.0f, TScaleSizeLabel * backgroundScaleY,0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
		slot7ButtonText.parentUIObject = slot7Button;
		slot7ButtonText.positionFromTopLeft(slotNameX, slotNameY);
		loadPageElementsT.Add(slot7ButtonText);
		
        string slot7LanguageLabel = slot7Label;
        if (slot7Label == "Empty")
            slot7LanguageLabel = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot7TextS = textAugusta.addTextInstance(slot7LanguageLabel, (float) slotNametextWidthFromMiddle, (float) slotNametextHeightFromMiddle, textScaleSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		slot7TextS.parentUIObject = slot7Button;
		
		loadPageElementsS.Add(slot7Button);
		loadPageElementsT.Add(slot7TextS); 

        // The stack runs top to bottom: slots 0 to 7, then the spacer, then the back button. None
        // of these buttons was positioned individually, so this layout alone decides where they
        // appear.
        loadVL.addChild(slot0Button, slot1Button, slot2Button, slot3Button, slot4Button, slot5Button, slot6Button, slot7Button, spacerWidthwise , backButton);
        // The layout is sized to its children, then placed near the centre of the window it is
        // parented to.
        loadVL.matchSizeToContentSize();
        loadVL.positionFromCenter(0.02f, 0.00f);
        
        
    }
}
