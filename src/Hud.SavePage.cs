/*
 * Builds the HUD page where the player picks one of eight slots to save the game into. It first
 * hides or disables the in-game controls, then reads a description for each slot from gManager. It
 * then creates a scaled background window with a title, eight slot buttons each carrying a number
 * label and a description label, a spacer and a back button, and stacks them in a vertical layout
 * centred on the window. Every sprite and button it creates is added to loadPageElementsS, and
 * every text to loadPageElementsT. Each touch handler calls ClearLoadPage and then
 * SetupMainMenuHud; a slot button first calls gManager.SaveGame with its own index.
 */
using UnityEngine;
using System.Collections;

public partial class Hud : MonoBehaviour {

	/// <summary>
	/// Called to switch the HUD to the save page; it relies on uiMix2, textAugusta, gManager, the
	/// click sound and the scale fields already being set on this Hud.
	/// </summary>
	private void SetupSave(){
		// Hides the movement and combat buttons so they are not drawn or touched while the save
		// window covers the screen.
		joystick.hidden = true;
		attackB.hidden = true;
		combatSwitcherTB.hidden = true;
		weaponSwitcherB.hidden = true;
		heroStatsSB.disabled = true;
		backPackSB.disabled = true;
		// Map and quest toggles are deselected before being disabled, so neither stays in its
		// selected state while the page is shown.
		mapTB.selected = false;
		questTB.selected = false;
		mapTB.disabled = true;
		questTB.disabled = true;
		coinsBackPack.disabled = true;
		gemsBackPack.disabled = true;
		
		//Slots
		if (gManager != null) {
			slot0Label = gManager.getSlotString(0);
			slot1Label = gManager.getSlotString(1);
			slot2Label = gManager.getSlotString(2);
			slot3Label = gManager.getSlotString(3);
			slot4Label = gManager.getSlotString(4);
			slot5Label = gManager.getSlotString(5);
			slot6Label = gManager.getSlotString(6);
			slot7Label = gManager.getSlotString(7);
		}
		
		// Two new lists are made on every call, so references from an earlier page are dropped.
		// Sprites and buttons go in the S list and text instances in the T list.
		loadPageElementsS = new ArrayList();
		loadPageElementsT = new ArrayList();
		
		//Background
		UISprite mainWindow =  uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
		// The window is centred and then moved 0.04 from centre, so it sits slightly off the exact
		// middle.
		mainWindow.centerize();
		mainWindow.positionFromCenter(0.04f,0);
		mainWindow.scale = new Vector3(backgroundScaleX,backgroundScaleY,1f);
		loadPageElementsS.Add(mainWindow);
		
		//Title
		UITextInstance textInstanceTitle = textAugusta.addTextInstance(LM("w_save"), 0, 0, TScaleSizeWindow * backgroundScaleY , 0, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		// Parenting the title to the window makes positionFromTop(0.01f) relative to the window
		// instead of the screen.
		textInstanceTitle.parentUIObject = mainWindow;
		textInstanceTitle.positionFromTop(0.01f);
		loadPageElementsT.Add(textInstanceTitle);
		
		//container
		loadVL = new UIVerticalLayout(System.Convert.ToInt32(2*backgroundScaleY));
		loadVL.parentUIObject = mainWindow;
		loadVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Center;
		
		//Back Button
		UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
		// Every button on this page gets the same touch offsets of 30, so the back button and all
		// eight slots behave alike when pressed.
		backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		backButton.scale = new Vector3(backgroundScaleX ,backgroundScaleY,1f);
		backButton.touchDownSound = click;
		loadPageElementsS.Add(backButton);
		
		// The back button only leaves the page and saves nothing. The page is cleared before the
		// main menu is set up.
		backButton.onTouchUpInside += (UIButton obj) =>
		{
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		// The caption is parented to the back button and centred on it, so it follows the button
		// wherever the layout places it.
		UITextInstance textInstance20 = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButton * backgroundScaleY, 0,  Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstance20.parentUIObject = backButton;
		textInstance20.positionFromCenter(0, 0);
		loadPageElementsT.Add(textInstance20);
		
		//Slot 1
		UISpacer spacer = new UISpacer( System.Convert.ToInt32(backButton.touchFrame.width/2), System.Convert.ToInt32(backButton.touchFrame.height/4) );
		
		// Slot buttons use 1.3 times the background scale, so they are larger than the back
		// button. For example, a background scale of 1.0 gives slots at 1.3.
		Vector3 scaleV= new Vector3(backgroundScaleX *1.3f,backgroundScaleY *1.3f,1f);
		
		UIButton slot0 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot0.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot0.scale = scaleV;
		slot0.touchDownSound = click;
		
		// Saves into index 0, then leaves the page the same way as the back button. The other
		// seven slots repeat this handler with their own index.
		slot0.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(0);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		// Fractions from the slot's top-left corner where the "Slot n" label is placed. All eight
		// slots share them.
		float off1 = 0.35f;
		float off2 = 0.045f;
		
		// The number label joins the localised "lbl_slot" text with the slot index, so slot 0
		// reads as that word followed by " 0".
		UITextInstance textInstanceLSlot0 = textAugusta.addTextInstance(LM("lbl_slot")+" 0", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot0.parentUIObject = slot0;
		textInstanceLSlot0.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot0);
		

		// Pixel offsets for the description label, taken from slot0's scaled size and reused for
		// every slot because all eight share the same sprite and scale. A width of 380 gives 100,
		// and a height of 100 gives 20.
		int posSlot0X = System.Convert.ToInt32(slot0.width/3.8f);
		int posSlot0Y = System.Convert.ToInt32(slot0.height/5);
		
		// The description text is 1.2 times the base text scale adjusted by backgroundScaleY, so
		// it differs in size from the number label, which uses TScaleSizeLabel.
		float TSizeLabel = textScaleSize * backgroundScaleY *1.2f;
		
		string sLabel00 = slot0Label;
		// The exact, case-sensitive string "Empty" from gManager is replaced by the localised
		// empty-slot text. Any other description is shown as given.
		if (sLabel00 == "Empty") sLabel00 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		// The description is bottom-aligned at the computed offsets and parented to its slot, so
		// it moves with the button inside the layout.
		UITextInstance textInstanceLSlotLabel0 = textAugusta.addTextInstance(sLabel00, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel0.parentUIObject = slot0;
		
		// The button and its description are recorded here, after the number label was recorded
		// above, so each slot adds one entry to the S list and two to the T list.
		loadPageElementsS.Add(slot0);
		loadPageElementsT.Add(textInstanceLSlotLabel0);
		
		//Slot 2
		UIButton slot1 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot1.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot1.scale = scaleV;
		slot1.touchDownSound = click;
		
		slot1.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(1);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		
		UITextInstance textInstanceLSlot1 = textAugusta.addTextInstance(LM("lbl_slot")+" 1", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot1.parentUIObject = slot1;
		textInstanceLSlot1.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot1);
		
		string sLabel01 = slot1Label;
		if (sLabel01 == "Empty") sLabel01 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		UITextInstance textInstanceLSlotLabel1 = textAugusta.addTextInstance(sLabel01, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel1.parentUIObject = slot1;
		
		loadPageElementsS.Add(slot1);
		loadPageElementsT.Add(textInstanceLSlotLabel1);
		
		//Slot 3
		UIButton slot2 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot2.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot2.scale = scaleV;
		slot2.touchDownSound = click;
		
		slot2.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(2);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		
		UITextInstance textInstanceLSlot2 = textAugusta.addTextInstance(LM("lbl_slot")+" 2", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot2.parentUIObject = slot2;
		textInstanceLSlot2.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot2);
		
		string sLabel02 = slot2Label;
		if (sLabel02 == "Empty") sLabel02 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		UITextInstance textInstanceLSlotLabel2 = textAugusta.addTextInstance(sLabel02, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel2.parentUIObject = slot2;
		
		loadPageElementsS.Add(slot2);
		loadPageElementsT.Add(textInstanceLSlotLabel2);

		//Slot 4
		UIButton slot3 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot3.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot3.scale = scaleV;
		slot3.touchDownSound = click;
		
		slot3.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(3);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		UITextInstance textInstanceLSlot3 = textAugusta.addTextInstance(LM("lbl_slot")+" 3", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot3.parentUIObject = slot3;
		textInstanceLSlot3.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot3);
		
		string sLabel03 = slot3Label;
		if (sLabel03 == "Empty") sLabel03 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		UITextInstance textInstanceLSlotLabel3 = textAugusta.addTextInstance(sLabel03, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel3.parentUIObject = slot3;
		
		loadPageElementsS.Add(slot3);
		loadPageElementsT.Add(textInstanceLSlotLabel3);
		
		//Slot 5
		UIButton slot4 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot4.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot4.scale = scaleV;
		slot4.touchDownSound = click;
		
		slot4.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(4);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		UITextInstance textInstanceLSlot4 = textAugusta.addTextInstance(LM("lbl_slot")+" 4", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot4.parentUIObject = slot4;
		textInstanceLSlot4.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot4);
		
		string sLabel04 = slot4Label;
		if (sLabel04 == "Empty") sLabel04 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		UITextInstance textInstanceLSlotLabel4 = textAugusta.addTextInstance(sLabel04, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel4.parentUIObject = slot4;
		
		loadPageElementsS.Add(slot4);
		loadPageElementsT.Add(textInstanceLSlotLabel4);
		
		//Slot 6
		UIButton slot5 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot5.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot5.scale = scaleV;
		slot5.touchDownSound = click;
		
		slot5.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(5);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		UITextInstance textInstanceLSlot5 = textAugusta.addTextInstance(LM("lbl_slot")+" 5", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot5.parentUIObject = slot5;
		textInstanceLSlot5.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot5);
		
		string sLabel05 = slot5Label;
		if (sLabel05 == "Empty") sLabel05 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		UITextInstance textInstanceLSlotLabel5 = textAugusta.addTextInstance(sLabel05, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel5.parentUIObject = slot5;
		
		loadPageElementsS.Add(slot5);
		loadPageElementsT.Add(textInstanceLSlotLabel5);
		
		//Slot 7
		UIButton slot6 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot6.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot6.scale = scaleV;
		slot6.touchDownSound = click;
		
		slot6.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(6);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		UITextInstance textInstanceLSlot6 = textAugusta.addTextInstance(LM("lbl_slot")+" 6", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot6.parentUIObject = slot6;
		textInstanceLSlot6.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot6);
		
		string sLabel06 = slot6Label;
		if (sLabel06 == "Empty") sLabel06 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");

		UITextInstance textInstanceLSlotLabel6 = textAugusta.addTextInstance(sLabel06, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel6.parentUIObject = slot6;
		
		loadPageElementsS.Add(slot6);
		loadPageElementsT.Add(textInstanceLSlotLabel6);
		
		//Slot 8
		UIButton slot7 = UIButton.create(uiMix2, "load/slot0.png", "load/slot0_sel.png", 0, 0, 1);
		slot7.highlightedTouchOffsets = new UIEdgeOffsets(30);
		slot7.scale = scaleV;
		slot7.touchDownSound = click;
		
		slot7.onTouchUpInside += (UIButton obj) =>
		{
			gManager.SaveGame(7);
			ClearLoadPage();
			SetupMainMenuHud();
		};
		
		UITextInstance textInstanceLSlot7 = textAugusta.addTextInstance(LM("lbl_slot")+" 7", 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		textInstanceLSlot7.parentUIObject = slot7;
		textInstanceLSlot7.positionFromTopLeft(off1,off2);
		loadPageElementsT.Add(textInstanceLSlot7);
		
		string sLabel07 = slot7Label;
		if (sLabel07 == "Empty") sLabel07 = LanguageManager.Instance.GetTextValue("lbl_empty_slot");
		
		UITextInstance textInstanceLSlotLabel7 = textAugusta.addTextInstance(sLabel07, posSlot0X, posSlot0Y, TSizeLabel, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		textInstanceLSlotLabel7.parentUIObject = slot7;
		
		loadPageElementsS.Add(slot7);
		loadPageElementsT.Add(textInstanceLSlotLabel7);
		
		//Add elements to the container
		loadVL.addChild(slot0, slot1, slot2, slot3, slot4, slot5, slot6, slot7, spacer, backButton);
		// The layout is sized to its children before it is centred, so the centring uses the final
		// stacked height rather than an empty container.
		loadVL.matchSizeToContentSize();
		//Position container
		
		loadVL.positionFromCenter(0,0);
	}
}
