/*
 * Builds and tears down three Hud windows (the fog-of-war shop, the quest log and the credits
 * page), along with the teardown helpers they share. Each Setup routine hides or disables the
 * gameplay controls, creates UIToolkit sprites, buttons and text instances, and records each
 * element in a list field. The matching Clear routine then destroys those elements and restores
 * the controls. The fog window reads constants.FOG_WAR_LEVEL (0 to 2) to pick its prices and
 * labels. A purchase charges iPc, raises the level, saves, resizes the fog through fow, and
 * rebuilds the window. Word wrap on the shared textAugusta is switched on only around wrapped text
 * and set back to NoWrap afterwards.
 */
using System.Collections;
using UnityEngine;

public partial class Hud : MonoBehaviour
{
    /// <summary>
    /// Every sprite, button and text instance made here goes into inventoryListForFogOfWar, which
    /// ClearList empties. The list is created anew on each call, so the elements of an earlier
    /// window have to be cleared first, as RefreshInventoryForFogOfWar does.
    /// </summary>
    private void InventoryForFogOfWar()
    {
		
    
			
		inventoryListForFogOfWar = new ArrayList();
		
        UIButton btn1;
		UIButton btn2 = null;
		UIButton btn3 = null;
		UIButton btnClose;
		
		// The window is centered and scaled by the background factors. Every other element is
		// parented to it, or to a button chained from it.
		UISprite invSprite = uiMix3.addSprite("inventory/window.png", 0, 0, 2);
		invSprite.centerize();
		invSprite.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		invSprite.positionFromTop(0.19f);
		inventoryListForFogOfWar.Add(invSprite);
		
		UITextInstance textInstanceAinWindowForFow = textAugusta.addTextInstance(LM("w_inventory_on_hero"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		textInstanceAinWindowForFow.parentUIObject = invSprite;
		textInstanceAinWindowForFow.positionFromTop(0.01f);
		inventoryListForFogOfWar.Add(textInstanceAinWindowForFow);
		
		UITextInstance textInstanceAinFogForFow = textAugusta.addTextInstance(LM("w_inventory_selected_item"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		textInstanceAinFogForFow.parentUIObject = invSprite;
		textInstanceAinFogForFow.positionFromTop(0.465f);
		inventoryListForFogOfWar.Add(textInstanceAinFogForFow);
		
        // Tapping the first coin shows the gold description for an item. Its label is the price of
        // the next fog level.
        UIButton btn1gold = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
        btn1gold.parentUIObject = invSprite;
		btn1gold.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		btn1gold.touchDownSound = click;
		btn1gold.positionFromBottomLeft(0.12f,0.7f);
		btn1gold.onTouchUpInside += delegate(UIButton obj) 
		{
	
				ClearNotificationForIcons();
				NotificationForIcons(constants.ValuesDescriptions("Gold Coins item"));
			
		};
	
		inventoryListForFogOfWar.Add (btn1gold);
	
		string buttonCost = string.Empty;
		// Price shown for the next upgrade: level 0 shows the level 1 price, level 1 shows the
		// level 2 price, and level 2, the last, shows 0.
		switch(constants.FOG_WAR_LEVEL)
		{
			case 0:
				buttonCost = constants.FOG_WAR_LEVEL_1_PRICE.ToString();
				break;
			case 1:
				buttonCost = constants.FOG_WAR_LEVEL_2_PRICE.ToString();
				break;
			case 2:
				buttonCost = "0";
				break;
		}
		
		UITextInstance t1 = textAugusta.addTextInstance(buttonCost, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		t1.parentUIObject = btn1gold;
		t1.positionFromLeft(1.05f);
		inventoryListForFogOfWar.Add(t1);
		
		// Word wrap at 93% of the window width applies only to the two descriptions below. NoWrap
		// is restored right after them so that later text on textAugusta is not wrapped.
		textAugusta.wrapMode = UITextLineWrapMode.Word;
		textAugusta.lineWrapWidth = invSprite.width*0.93f;
		
		string lvl1 = string.Empty, lvl2 = string.Empty;
		
		// lvl1 names the current fog size and lvl2 the next step. At level 2 the second line names
		// the maximum.
		switch(constants.FOG_WAR_LEVEL)
		{
		case 0:
			lvl1 = LM("lbl_fow_level_standard");
			lvl2 = LM("lbl_fow_level_expand_large");
			break;
		case 1:
			lvl1 = LM("lbl_fow_level_large");
			lvl2 = LM("lbl_fow_level_expand_xlarge");
			break;
		case 2:
			lvl1 = LM("lbl_fow_level_xlarge");
			lvl2 = LM("lbl_fow_level_maximum");
			break;
		}
		
		UITextInstance textInFogWindow = textAugusta.addTextInstance(LM("lbl_fow_your_fog_level") + "\n\n" + lvl1, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
		textInFogWindow.parentUIObject = invSprite;
		textInFogWindow.positionFromTop(0.1f);
		inventoryListForFogOfWar.Add(textInFogWindow);
		
		UITextInstance textInFogWindow2 = textAugusta.addTextInstance(lvl2, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
		textInFogWindow2.parentUIObject = invSprite;
		textInFogWindow2.positionFromTop(0.61f);
		inventoryListForFogOfWar.Add(textInFogWindow2);
		
		textAugusta.wrapMode = UITextLineWrapMode.NoWrap;
		
		/*******************/
		/*                 */
		/*  Money Sprite   */
		/*                 */
		/*******************/
		UIButton btn2gold = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
		btn2gold.parentUIObject = invSprite;
		btn2gold.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		btn2gold.touchDownSound = click;
		btn2gold.positionFromBottomLeft(0.6f,0.7f);
		btn2gold.onTouchUpInside += delegate(UIButton obj) 
		{
	
				ClearNotificationForIcons();
				NotificationForIcons(constants.ValuesDescriptions("Gold Coins On Hero"));
			
		};
		
		inventoryListForFogOfWar.Add(btn2gold);
		
		// The second coin shows the hero's money from iPc, read once when the window is built.
		var t2 = textAugusta.addTextInstance(iPc.Money().ToString(), 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		t2.parentUIObject = btn2gold;
		t2.positionFromLeft(1.05f);
		inventoryListForFogOfWar.Add(t2);

		/*******************/
		/*                 */
		/*  Buy Button     */
		/*                 */
		/*******************/
		if(constants.PAID){
			
			// Paid builds have no exchange or market buttons, so the buy and close buttons use the
			// wide images.
			btn1 =  UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
		}else{
			btn1 =  UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
		}
		
 		btn1.parentUIObject = invSprite;
		btn1.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		btn1.touchDownSound = click;
   		btn1.positionFromBottomLeft(0.014f,0.015f);
		btn1.onTouchUpInside += delegate(UIButton obj) 
		{
			
			// Example: at level 0 with money of at least FOG_WAR_LEVEL_1_PRICE, the price is
			// charged and the level becomes 1. The game is then saved to the hero's slot, the
			// remaining coins are logged, fow and the map are refreshed, and the window is
			// rebuilt. The level is set before the rebuild because InventoryForFogOfWar reads it,
			// so the rebuilt window shows the level 2 price and labels.
			switch(constants.FOG_WAR_LEVEL)
			{
				case 0:
					if(iPc.Money() >= constants.FOG_WAR_LEVEL_1_PRICE)
					{
						iPc.BuyItem(constants.FOG_WAR_LEVEL_1_PRICE);
						HideMoneySprite(true);
						 
						constants.FOG_WAR_LEVEL = 1;
						
						gManager.SaveGame(constants.HERO_SAVE_SLOT);
						
						Hashtable articleParams = new Hashtable();
		                articleParams.Add("Item", "Fog_Of_War_Level_1");
		                articleParams.Add("Coins", iPc.Money().ToString());
						
						FlurryManager.logEvent("Item_Bought", articleParams);
						
						fow.ChangeRadius();
						
						FogMap();
						
						RefreshInventoryForFogOfWar();
					}else{
						
								// With too little money, the paid-build message stays for 2
								// seconds and the free-build message for 5.
								ClearNotification();
							  if (constants.PAID) {
				                  Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY_PAID"), 2f);
				              }else{
				                  Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY"), 5f);
				              }
						
					}
					
					break;
				case 1:
					if(iPc.Money() >= constants.FOG_WAR_LEVEL_2_PRICE)
					{
						iPc.BuyItem(constants.FOG_WAR_LEVEL_2_PRICE);
						HideMoneySprite(true);
						
						constants.FOG_WAR_LEVEL = 2;
						
						gManager.SaveGame(constants.HERO_SAVE_SLOT);
						
						Hashtable articleParams = new Hashtable();
		                articleParams.Add("Item", "Fog_Of_War_Level_2");
		                articleParams.Add("Coins", iPc.Money().ToString());
						
						FlurryManager.logEvent("Item_Bought", articleParams);
		
						
						fow.ChangeRadius();
						
						FogMap();
						
						RefreshInventoryForFogOfWar();
					}else{
						
							ClearNotification();
							if (constants.PAID) {
				                  Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY_PAID"), 2f);
				                }else{
				                  Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY"), 5f);
				              }
						
					}
					break;
				// At the top level the buy button acts like Close: the window goes away and the
				// map Hud returns.
				case 2:
					ClearList(inventoryListForFogOfWar);
					MapHud();
					map.hidden = false;
					mapTB.hidden = false;
					break;
			}
		};
		
		inventoryListForFogOfWar.Add(btn1);
		
		string fowTextToMake = LM("btn_inventory_buy");
		
		// At level 2 the buy button's label says the upgrade is already bought.
		if(constants.FOG_WAR_LEVEL == 2)
		{
			fowTextToMake = LM("btn_already_bought_fow");
		}
		
		var t3 = textAugusta.addTextInstance(fowTextToMake , 0, 0, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		t3.parentUIObject = btn1;
		t3.positionFromCenter(0,0);
		inventoryListForFogOfWar.Add(t3);
		
		
         // Exchange and market buttons exist only in free builds. btn2 and btn3 stay null in paid
         // builds, and the layout code below touches them only in its free-build branch.
         if(!constants.PAID){
			
			/*******************/
			/*                 */
			/*  Exchange       */
			/*    Button       */
			/*                 */
			/*******************/
			 btn2 = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
			btn2.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
			btn2.touchDownSound = click;
			btn2.onTouchUpInside += delegate(UIButton obj)
			{
				
				FlurryManager.logEvent("Exchange_From_Inventory");
				
				// Both buttons close the fog window through ClearAllFogOfWar, which also unselects
				// the map toggle, before opening the next screen.
				ClearAllFogOfWar();
				Exchange();
				
			};
			
			inventoryListForFogOfWar.Add(btn2);
			
			var t4 = textAugusta.addTextInstance(LM("btn_exchange_convert_gems"), 0, 0, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
			t4.parentUIObject = btn2;
			t4.positionFromCenter(0,0);
			inventoryListForFogOfWar.Add(t4);

			
			/*******************/
			/*                 */
			/*  Market         */
			/*    Button       */
			/*                 */
			/*******************/
			 btn3 = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
			
			btn3.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
			btn3.touchDownSound = click;
			btn3.onTouchUpInside += delegate(UIButton obj)
			{
				
				FlurryManager.logEvent("Market_From_Inventory");
				
				ClearNotification();
				// The store is Google Play billing unless constants.FORTUMO selects the Fortumo
				// market, opened with the "InGame" source.
				if(!constants.FORTUMO){
					ClearAllFogOfWar();

					GooglePlayBilling billing = new GooglePlayBilling();	
					billing.StartActivity();
				}else{
					ClearAllFogOfWar();
				 MarketFortumo("InGame", null);
				}
			};
		
			inventoryListForFogOfWar.Add(btn3);
			
			var t5 = textAugusta.addTextInstance(LM("btn_exchange_get_gems"), 0, 0, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
			t5.parentUIObject = btn3;
			t5.positionFromCenter(0,0);
			inventoryListForFogOfWar.Add(t5);
			
		}
		
		/*******************/
		/*                 */
		/*  Close Button   */
		/*                 */
		/*******************/
		
		if(constants.PAID)
		{
			btnClose = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
		}else{
			
			btnClose = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
		}
		btnClose.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		btnClose.touchDownSound = click;
		// Close removes every element of the window and brings the map Hud back, but leaves the
		// map toggle's state as it is.
		btnClose.onTouchUpInside += delegate(UIButton obj) 
		{ 
			
			ClearList(inventoryListForFogOfWar);
			MapHud();
			map.hidden = false;
			mapTB.hidden = false;


	    };
	
		inventoryListForFogOfWar.Add(btnClose);
		
		var t7 = textAugusta.addTextInstance(LM("btn_inventory_cancel") , 0, 0, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		t7.parentUIObject = btnClose;
		t7.positionFromCenter(0,0);
		inventoryListForFogOfWar.Add(t7);
		
		// The buttons form a chain that starts from btn1 at the bottom left. In paid builds Close
		// sits right of Buy. In free builds Exchange sits right of Buy, Close sits right of
		// Exchange, and Market is stacked above Exchange. positionFromLeft(1.015f) places each
		// button a little past its parent's width.
		if(constants.PAID)
		{
			btnClose.parentUIObject = btn1;
		}else{
			
			btn2.parentUIObject = btn1;
			btn2.positionFromLeft(1.015f);
			
			btnClose.parentUIObject = btn2;
			btn3.parentUIObject = btn2;
			btn3.positionFromBottom(7.2f);
		}
		
		btnClose.positionFromLeft(1.015f);
 
    }
	
	/// <summary>
	/// Rebuilds the fog window in place so the prices, money and labels show the new values.
	/// </summary>
	private void RefreshInventoryForFogOfWar()
	{
		ClearList(inventoryListForFogOfWar);
		InventoryForFogOfWar();
	}
	
	/// <summary>
	/// Closes the fog window the way Close does, then also fires the map toggle's off handler and
	/// unselects the toggle.
	/// </summary>
	private void ClearAllFogOfWar()
	{
		ClearList(inventoryListForFogOfWar);
		MapHud();
		map.hidden = false;
		mapTB.hidden = false;
		mapTB.FiringOnToggle(false);
		mapTB.selected = false;
	}
	
    /// <summary>
    /// Elements are either sprites, which in UIToolkit include buttons, or text instances. Each one
    /// is destroyed through whichever cast succeeds. The list is emptied afterwards so that a later
    /// clear does not destroy the same elements again. A null list is ignored.
    /// </summary>
    private void ClearList(ArrayList listToClear)
    {
        if (listToClear != null)
        {
            for (int i = 0; i < listToClear.Count; i++)
            {
                UISprite item = listToClear[i] as UISprite;

                if (item != null)
                {
                    item.destroy();
                }
                
                UITextInstance item2 = listToClear[i] as UITextInstance;
                                
                if (item2 != null)
                {
                    item2.destroy();
                }
                
            }
            
            listToClear.Clear();
        }
    }
	
	/// <summary>
	/// SetListOfAllQuests runs first. It refreshes the quest markers and makes sure quest is set
	/// before ShowAllLevelQuests is read below.
	/// </summary>
	private void SetupQuestPage()
	{

		SetListOfAllQuests();

	
		questPageElementsS = new ArrayList();
		questPageElementsT = new ArrayList();
		
		ArrayList availableQuests = quest.ShowAllLevelQuests();
		
		// While the log is open, the movement and combat controls are hidden and the other Hud
		// buttons are disabled. ClearQuestPage restores them.
		joystick.hidden = true;
		attackB.hidden = true;
		combatSwitcherTB.hidden = true;
		weaponSwitcherB.hidden = true;
		heroStatsSB.disabled = true;
		backPackSB.disabled = true;
		coinsBackPack.disabled = true;
		gemsBackPack.disabled = true;
		mapTB.selected = false;
		mapTB.disabled = true;
		
		UISprite sprite = uiMix3.addSprite("quest/quest_window.png", 0, 0, 2);

		sprite.positionFromCenter(0.04f, 0f);
		sprite.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		questPageElementsS.Add(sprite);
		
		var t1 = textAugusta.addTextInstance(LM("w_quest"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		t1.parentUIObject = sprite;
		t1.positionFromTop(0.01f);
		questPageElementsT.Add(t1);
		
		// Two scroll lists: questSVL on the left holds one button per quest, and questDescSVL on
		// the right holds the selected quest's description. Both start scrolled to the top.
		questSVL.hidden = false;
		questSVL.setSize(sprite.width*0.45f, sprite.height*0.9f);
		questSVL.positionFromCenter(0.05f, -0.112f);
		questSVL.scrollTo(0, false);
		
		questDescSVL.hidden = false;
		questDescSVL.setSize(sprite.width*0.45f, sprite.height*0.86f);
		questDescSVL.positionFromCenter(0.03f, 0.112f);
		questDescSVL.scrollTo(0, false);
		
		// Finished quests are listed first with the done image, followed by active unfinished
		// quests. Quests that were never activated are left out.
		foreach (Quest q in availableQuests)
		{
			if(q.activate && q.finished)
			{
				UIButton btn = UIButton.create(uiMix3, "quest/quest_done.png", "quest/quest_empty_sel.png", 0, 0, 1);
				btn.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
				btn.touchDownSound = click;
				btn.userData = q;
				// A tap replaces the previous description. The old text and its holder sprite are
				// destroyed and dropped from the page lists. A new holder, scaled from the window
				// size, then carries the wrapped text into questDescSVL. The quest shown comes
				// from the button's userData.
				btn.onTouchUpInside += delegate(UIButton obj) 
				{
					
					if(textQuestDesc != null && questDescSprite != null)
					{
						textQuestDesc.destroy();
						questDescSprite.destroy();
						questPageElementsT.Remove(textQuestDesc);
						questPageElementsS.Remove(questDescSprite);
						
						questDescSVL.Clear();
					}
					
					questDescSprite = uiMix2.addSprite("options/empty.png", 0, 0, 1);
					questDescSprite.scale = new Vector3(sprite.width/50f, sprite.height/50f, 1f);
					questPageElementsS.Add(questDescSprite);
					// width of the questiton description
					textAugusta.lineWrapWidth = sprite.width*0.45f;
					textAugusta.wrapMode   = UITextLineWrapMode.Word;
					textQuestDesc = textAugusta.addTextInstance(((Quest)obj.userData).questDescription, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
					textQuestDesc.parentUIObject = questDescSprite;
					textQuestDesc.positionFromTop(0f);
					textAugusta.wrapMode   = UITextLineWrapMode.NoWrap;
					
					questPageElementsT.Add(textQuestDesc);
					
					questDescSVL.addChild(questDescSprite);
					questDescSVL.scrollTo(0, false);
						
					questSVL.scrollTo(0, false);
				};
				
				questPageElementsS.Add(btn);
				
				questSVL.addChild(btn);
				
				var t2 = textAugusta.addTextInstance(q.questsName, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
				t2.parentUIObject = btn;
				t2.positionFromCenter(-0.05f,0f);
				questPageElementsT.Add(t2);
			}
		}	
		
		// Same as the loop above, but for quests still running, and it uses the empty-slot image.
		foreach (Quest q in availableQuests)
		{
			if(q.activate && !q.finished)
			{
				UIButton btn = UIButton.create(uiMix3, "quest/quest_empty.png", "quest/quest_empty_sel.png", 0, 0, 1);
				btn.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
				btn.touchDownSound = click;
				btn.userData = q;
				btn.onTouchUpInside += delegate(UIButton obj) 
				{
					
					if(textQuestDesc != null && questDescSprite != null)
					{
						textQuestDesc.destroy();
						questDescSprite.destroy();
						questPageElementsT.Remove(textQuestDesc);
						questPageElementsS.Remove(questDescSprite);
						
						questDescSVL.Clear();
					}
					
					questDescSprite = uiMix2.addSprite("options/empty.png", 0, 0, 1);
					questDescSprite.scale = new Vector3(sprite.width/50f, sprite.height/50f, 1f);
					questPageElementsS.Add(questDescSprite);
					// width of the questiton description
					textAugusta.lineWrapWidth = sprite.width*0.45f;
					textAugusta.wrapMode   = UITextLineWrapMode.Word;
					textQuestDesc = textAugusta.addTextInstance(((Quest)obj.userData).questDescription, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
					textQuestDesc.parentUIObject = questDescSprite;
					textQuestDesc.positionFromTop(0f);
					textAugusta.wrapMode   = UITextLineWrapMode.NoWrap;
					
					questPageElementsT.Add(textQuestDesc);
					
					questDescSVL.addChild(questDescSprite);
					questDescSVL.scrollTo(0, false);
						
					questSVL.scrollTo(0, false);
				};
				questPageElementsS.Add(btn);
				 
				questSVL.addChild(btn);
				
				var t2 = textAugusta.addTextInstance(q.questsName, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
				t2.parentUIObject = btn;
				t2.positionFromCenter(-0.05f,0f);
				questPageElementsT.Add(t2);
			}
		}
		
		// A plain arrow image on the window, with no touch handler.
		UISprite uis = uiMix2.addSprite("options/strelica.png", 0, 0, 1);
   		uis.parentUIObject = sprite;
		uis.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		uis.positionFromCenter(0.45f, 0.25f);
		questPageElementsS.Add(uis);
	}
	
	/// <summary>
	/// Each part is guarded, so this can run even when the page was never opened. Nulling
	/// textQuestDesc and questDescSprite stops the first tap on a later page from destroying them a
	/// second time.
	/// </summary>
	private void ClearQuestPage()
	{
		if(questSVL != null)
		{
			questSVL.Clear();
			questSVL.hidden = true;
		}
		
		if(questDescSVL != null)
		{
			questDescSVL.Clear();
			questDescSVL.hidden = true;
		}
		
		
		if(questPageElementsS != null && questPageElementsT != null)
		{
			foreach (UISprite q in questPageElementsS)
			{
				q.destroy();
			}
			
			foreach (UITextInstance q in questPageElementsT)
			{
				q.destroy();
			}
			
			questPageElementsS.Clear();
			questPageElementsT.Clear();
			textQuestDesc = null;
			questDescSprite = null;
		}
		
		joystick.hidden = false;
		attackB.hidden = false;
		combatSwitcherTB.hidden = false;
		// The weapon switcher is shown again only when weaponSwitcherEnabled is set, because
		// SetupQuestPage hides it unconditionally.
		if(weaponSwitcherEnabled)
		{
			weaponSwitcherB.hidden = false;
		}
		heroStatsSB.disabled = false;
		backPackSB.disabled = false;
		coinsBackPack.disabled = false;
		gemsBackPack.disabled = false;
		mapTB.disabled = false;
		
	}
	
	/// <summary>
	/// Credits page for the in-game options. Unlike the quest page it also disables questTB. All of
	/// constants.CREDITS is one text instance hung on a single holder sprite inside creditsSVL.
	/// </summary>
	private void SetupCreditsPage()
	{
	
		creditsPageElements = new ArrayList();
		creditsPageElementsT = new ArrayList();
		
		joystick.hidden = true;
		attackB.hidden = true;
		combatSwitcherTB.hidden = true;
		weaponSwitcherB.hidden = true;
		heroStatsSB.disabled = true;
		backPackSB.disabled = true;
		mapTB.selected = false;
		questTB.selected = false;
		mapTB.disabled = true;
		questTB.disabled = true;
		coinsBackPack.disabled = true;
		gemsBackPack.disabled = true;
		
		UISprite sprite = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);

		sprite.positionFromCenter(0.04f, 0f);
		sprite.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		creditsPageElements.Add(sprite);
		
		var t1 = textAugusta.addTextInstance(LM("w_credits"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		t1.parentUIObject = sprite;
		t1.positionFromTop(0.01f);
		creditsPageElementsT.Add(t1);
		
		creditsSVL.hidden = false;
		creditsSVL.setSize(sprite.width*0.9f, sprite.height*0.68f);
		creditsSVL.positionFromCenter(-0.02f, 0f);
		creditsSVL.scrollTo(0, false);
		
		UISprite emp = uiMix2.addSprite("options/empty.png", 0, 0, 1);
		emp.scale = new Vector3(sprite.width/100f, sprite.height/45f, 1f);
		creditsPageElements.Add(emp);
		
		var t2 = textAugusta.addTextInstance(constants.CREDITS, 0, 0, textScaleSize*backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
		t2.parentUIObject = emp;
		t2.positionFromTop(0f);
		creditsPageElementsT.Add(t2);		
		
		UISprite uis = uiMix2.addSprite("options/strelica.png", 0, 0, 1);
   		uis.parentUIObject = sprite;
		uis.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		uis.positionFromCenter(0.3f, 0f);
		creditsPageElements.Add(uis);
		
		UIButton btnBack = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
		btnBack.parentUIObject = sprite;
		btnBack.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		btnBack.touchDownSound = click;
		btnBack.highlightedTouchOffsets = new UIEdgeOffsets(30);
		btnBack.positionFromTop(0.85f);
		// Back tears the credits page down and returns to the in-game options.
		btnBack.onTouchUpInside += delegate(UIButton obj) 
		{
			ClearCreditsHud();
			SetupOptionsHud();
		};
		
		creditsPageElements.Add(btnBack);
		
		var t3 = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		t3.parentUIObject = btnBack;
		t3.positionFromCenter(0,0);
		creditsPageElementsT.Add(t3);
		
		// The holder is added to the scroll list last, after its text has been attached.
		creditsSVL.addChild(emp);
		
	}

	/// <summary>
	/// Destroys the credits elements and gives the Hud its controls back, including questTB.
	/// </summary>
	private void ClearCreditsHud()
	{
		if(creditsSVL != null)
		{
			creditsSVL.Clear();
			creditsSVL.hidden = true;
		}

			if(creditsPageElements != null && creditsPageElementsT != null)
			{
				foreach (UISprite v1 in creditsPageElements)
				{
					v1.destroy();
				}
				foreach (UITextInstance v1 in creditsPageElementsT)
				{
					v1.destroy();
				}
			}

		joystick.hidden = false;
		attackB.hidden = false;
		combatSwitcherTB.hidden = false;
		if(weaponSwitcherEnabled)
		{
			weaponSwitcherB.hidden = false;
		}
		heroStatsSB.disabled = false;
		backPackSB.disabled = false;
		coinsBackPack.disabled = false;
		gemsBackPack.disabled = false;
		mapTB.disabled = false;
		questTB.disabled = false;
	}
	
	/// <summary>
	/// Destroys the load page's sprites and text instances. Then, only when loadVL exists, it
	/// destroys loadVL.client through Unity's Destroy and empties both element lists.
	/// </summary>
	private void ClearLoadPage()
	{
		if(loadPageElementsS != null && loadPageElementsT != null)
		{
			foreach (UISprite v1 in loadPageElementsS)
			{
				v1.destroy();
			}
			foreach (UITextInstance v1 in loadPageElementsT)
			{
				v1.destroy();
			}
		}
		
		
		if(loadVL != null)
		{
			Destroy(loadVL.client);
			loadPageElementsS.Clear();
			loadPageElementsT.Clear();
		}

	}
}
