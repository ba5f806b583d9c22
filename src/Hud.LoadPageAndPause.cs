/*
 * Builds the HUD's load-game page and holds two helpers used when leaving menus. SetupLoadHud
 * hides or disables the gameplay controls and reads eight slot labels from gManager. It then
 * creates a background, a title, eight slot buttons and a back button, and collects the sprites
 * and buttons in loadPageElementsS and the text instances in loadPageElementsT. A slot button with
 * a save calls Pause(false), enables sScreen and asks gManager to load that slot. Pause keeps
 * Time.timeScale and UI.timeScaleModifier in step, and CloseBackPack uses it before deciding
 * whether the low health or magic warning should start flashing.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Hud : MonoBehaviour
{
	private void SetupLoadHud()
	{
		// disable stuff
		joystick.hidden = true;
		attackB.hidden = true;
		combatSwitcherTB.hidden=true;
		weaponSwitcherB.hidden=true;
		heroStatsSB.disabled = true;
		backPackSB.disabled = true;
		mapTB.selected = false;
		questTB.selected = false;
		mapTB.disabled = true;
		questTB.disabled = true;
		coinsBackPack.disabled = true;
		gemsBackPack.disabled = true;
		
		// Without a gManager the eight slot labels keep whatever values they already held, and the
		// tap handlers below still compare those values against "Empty".
		if(gManager != null)
		{
			slot0Label = gManager.getSlotString(0);
			slot1Label = gManager.getSlotString(1);
			slot2Label = gManager.getSlotString(2);
			slot3Label = gManager.getSlotString(3);
			slot4Label = gManager.getSlotString(4);
			slot5Label = gManager.getSlotString(5);
			slot6Label = gManager.getSlotString(6);
			slot7Label = gManager.getSlotString(7);
		}
		
		// Fresh lists on every call, so each build of the page gets its own set of sprites and
		// texts.
		loadPageElementsS = new ArrayList();
		loadPageElementsT = new ArrayList();
		
		//Textures
		UISprite gBackground = uiMix2.addSprite("main_menu/main_window.png", 0,0);
		gBackground.centerize();
		gBackground.positionFromCenter(0.04f,0);
		gBackground.scale = new Vector3(backgroundScaleX,backgroundScaleY,1f);
		loadPageElementsS.Add(gBackground);
		
		UITextInstance gText = textAugusta.addTextInstance(LM("w_load"),0,0,TScaleSizeWindow * backgroundScaleY);
		// Parenting the title to the background makes positionFromTop measure from the background
		// rather than from the screen.
		gText.parentUIObject = gBackground;
		gText.positionFromTop(0.01f);
		loadPageElementsT.Add(gText);
		
		//Load wheel back button
		loadVL = new UIVerticalLayout (UIAbstractContainer.UILayoutOrientation.HORIZONTAL);
		loadVL.parentUIObject = gBackground;
		loadVL.alignMode = UIAbstractContainer.UIContainerAlignMode.BOTTOM_CENTER;
			
		//Back Button
		UIButton backB = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png",0,0);
		backB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		backB.scale = new Vector3(backgroundScaleX,backgroundScaleY,1f);
		backB.touchDownSound = click;
		loadPageElementsS.Add(backB);
		// The current page is cleared before the main menu is built, so the two sets of elements
		// are never built on top of each other.
		backB.onTouchUpInside += (UIButton obj) => 
		{
			ClearLoadPage ();
			SetupMainMenuHud ();
		};
		
		UITextInstance gText2 = textAugusta.addTextInstance(LM("btn_back"),0,0,TScaleSizeButton * backgroundScaleY);
		gText2.parentUIObject = backB;
		gText2.positionFromCenter(0,0);
		loadPageElementsT.Add(gText2);
		
		// The spacer is half the width and a quarter of the height of the back button's touch
		// frame, so a 200 by 80 frame gives a 100 by 20 gap. It is placed between slot7 and the
		// back button in the layout.
		UISpacer s = new UISpacer(Convert.ToInt32(backB.touchFrame.width/2),Convert.ToInt32(backB.touchFrame.height/4));
		
		//Slot0
		Vector3 bScale = new Vector3(backgroundScaleX*1.3f,backgroundScaleY*1.3f,1f);
		UIButton slot0 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot0.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot0.scale = bScale;
		slot0.touchDownSound = click;
		slot0.onTouchUpInside += (UIButton obj) => 
		{
			// The check uses the raw label from gManager, not the localized display text, so
			// tapping an empty slot does nothing. Time is restored to normal speed before sScreen
			// is shown and the load starts.
			if(slot0Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(0);
			}
		};
		
		// These are fractional offsets that place the "Slot N" caption near the button's top left.
		// The same values are reused for all eight slots.
		float toffX = 0.35f;
		float toffY = 0.045f;
		UITextInstance slot0LText = textAugusta.addTextInstance(LM("lbl_slot") +" 0", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot0LText.parentUIObject = slot0;
		slot0LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot0LText);
		
		// These are pixel offsets for the save description. A 380 by 100 button gives 100 by 20
		// after Convert.ToInt32 rounds.
		int toffX1 = Convert.ToInt32(slot0.width/3.8f);
		int toffY1 = Convert.ToInt32(slot0.height/5f);
		float textScaleSize1 = this.textScaleSize * backgroundScaleY * 1.2f;
		// The localized "lbl_empty_slot" text replaces only the displayed string. The slot label
		// itself stays "Empty" for the tap check.
		string finalString = slot0Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot0Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot0Text.parentUIObject = slot0;
		// The button joins the sprite list and its description joins the text list. The same
		// pattern repeats for every slot.
		loadPageElementsS.Add(slot0);
		loadPageElementsT.Add(slot0Text);
		
		//Slot1
		UIButton slot1 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot1.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot1.scale = bScale;
		slot1.touchDownSound = click;
		slot1.onTouchUpInside += (UIButton obj) => 
		{
			// The handler reads slot1Label when tapped, not when built, so it uses the field's
			// value at the time of the tap.
			if(slot1Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;			
				gManager.setNotProgressingLevel();
				gManager.LoadGame(1);
			}
		};
		UITextInstance slot1LText = textAugusta.addTextInstance(LM("lbl_slot") +" 1", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot1LText.parentUIObject = slot1;
		slot1LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot1LText);
		
		// finalString is reused from slot0 and overwritten for each slot.
		finalString = slot1Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot1Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot1Text.parentUIObject = slot1;
		loadPageElementsS.Add(slot1);
		loadPageElementsT.Add(slot1Text);
		
		//Slot2
		UIButton slot2 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot2.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot2.scale = bScale;
		slot2.touchDownSound = click;
		slot2.onTouchUpInside += (UIButton obj) => 
		{
			if(slot2Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(2);
			}
		};
		UITextInstance slot2LText = textAugusta.addTextInstance(LM("lbl_slot") +" 2", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot2LText.parentUIObject = slot2;
		slot2LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot2LText);
		
		finalString = slot2Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot2Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot2Text.parentUIObject = slot2;
		loadPageElementsS.Add(slot2);
		loadPageElementsT.Add(slot2Text);
		
		//Slot3
		UIButton slot3 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot3.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot3.scale = bScale;
		slot3.touchDownSound = click;
		slot3.onTouchUpInside += (UIButton obj) => 
		{
			if(slot3Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(3);
			}
		};
		UITextInstance slot3LText = textAugusta.addTextInstance(LM("lbl_slot") +" 3", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot3LText.parentUIObject = slot3;
		slot3LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot3LText);
		
		finalString = slot3Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot3Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot3Text.parentUIObject = slot3;
		loadPageElementsS.Add(slot3);
		loadPageElementsT.Add(slot3Text);
		
		//Slot4
		UIButton slot4 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot4.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot4.scale = bScale;
		slot4.touchDownSound = click;
		slot4.onTouchUpInside += (UIButton obj) => 
		{
			if(slot4Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(4);
			}
		};
		UITextInstance slot4LText = textAugusta.addTextInstance(LM("lbl_slot") +" 4", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot4LText.parentUIObject = slot4;
		slot4LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot4LText);
		
		finalString = slot4Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot4Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot4Text.parentUIObject = slot4;
		loadPageElementsS.Add(slot4);
		loadPageElementsT.Add(slot4Text);
		
		//Slot5
		UIButton slot5 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot5.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot5.scale = bScale;
		slot5.touchDownSound = click;
		slot5.onTouchUpInside += (UIButton obj) => 
		{
			if(slot5Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(5);
			}
		};
		UITextInstance slot5LText = textAugusta.addTextInstance(LM("lbl_slot") +" 5", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot5LText.parentUIObject = slot5;
		slot5LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot5LText);
		
		finalString = slot5Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot5Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot5Text.parentUIObject = slot5;
		loadPageElementsS.Add(slot5);
		loadPageElementsT.Add(slot5Text);
		
		//Slot6
		UIButton slot6 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot6.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot6.scale = bScale;
		slot6.touchDownSound = click;
		slot6.onTouchUpInside += (UIButton obj) => 
		{
			if(slot6Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;			
				gManager.setNotProgressingLevel();
				gManager.LoadGame(6);
			}
		};
		UITextInstance slot6LText = textAugusta.addTextInstance(LM("lbl_slot") +" 6", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot6LText.parentUIObject = slot6;
		slot6LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot6LText);
		
		finalString = slot6Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot6Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot6Text.parentUIObject = slot6;
		loadPageElementsS.Add(slot6);
		loadPageElementsT.Add(slot6Text);
		
		//Slot7
		UIButton slot7 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png",0,0);
		slot7.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot7.scale = bScale;
		slot7.touchDownSound = click;
		slot7.onTouchUpInside += (UIButton obj) => 
		{
			if(slot7Label != "Empty")
			{
				Pause (false);
				sScreen.enabled = true;
				gManager.setNotProgressingLevel();
				gManager.LoadGame(7);
			}
		};
		UITextInstance slot7LText = textAugusta.addTextInstance(LM("lbl_slot") +" 7", 0, 0, TScaleSizeLabel * backgroundScaleY);
		slot7LText.parentUIObject = slot7;
		slot7LText.positionFromTopLeft(toffX,toffY);
		loadPageElementsT.Add(slot7LText);
		
		finalString = slot7Label;
		if(finalString == "Empty")
			finalString = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		UITextInstance slot7Text = textAugusta.addTextInstance(finalString, toffX1, toffY1, textScaleSize1);
		slot7Text.parentUIObject = slot7;
		loadPageElementsS.Add(slot7);
		loadPageElementsT.Add(slot7Text);
		
		//add to container
		loadVL.addChild(new UISprite[]{slot0,slot1,slot2,slot3,slot4,slot5,slot6,slot7,s,backB});
		// The layout is sized to its content before it is positioned, so centring uses the actual
		// size of its children.
		loadVL.matchSizeToContentSize();
		loadVL.positionFromCenter(0.02f,0.0f);
	}
	
	/// <summary>
	/// Pause(true) applies timeScaleModifier to both Unity time and the UI library. Pause(false)
	/// sets both to 1. They are always written together so animations and gameplay run at the same
	/// rate.
	/// </summary>
	private void Pause(bool on)
	{
		if(on)
		{
			Time.timeScale = timeScaleModifier;
			UI.timeScaleModifier = timeScaleModifier;
		}
		else
		{
			Time.timeScale = 1;
			UI.timeScaleModifier = 1;
		}
	}
	
	/// <summary>
	/// CloseBackPack starts ClearBackPackTimeScaled(false), restores normal time and sets the
	/// backpack button state back to 0 when that button exists.
	/// </summary>
	private void CloseBackPack()
	{
		StartCoroutine(ClearBackPackTimeScaled(false));
		Pause (false);
		if(backPackSB != null)
			backPackSB.state =0 ;
		
		// The warning applies when either bar is below the margin. For example, with a margin of
		// 25, health of 20 and magic of 60, the condition holds.
		if(healthBarValue < marginHealthMagic || magicBarValue < marginHealthMagic)
		{
			
			// belowMarginHealthMagic latches the warning so it is handled once per drop below the
			// margin. flashingAlready keeps a second FlashHealthMagicButton coroutine from
			// starting while one runs.
			if(!belowMarginHealthMagic)
			{
				belowMarginHealthMagic = true;
				if(!flashingAlready)
				   StartCoroutine(FlashHealthMagicButton());
			}
		}
	}
}
