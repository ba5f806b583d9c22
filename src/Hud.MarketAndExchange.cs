/*
 * Runs the store page, the gem-to-coin exchange page and the backpack teardown for the HUD. Market
 * and Exchange pause the game, empty the backpack, cover the screen with the allScreen rect and
 * hide the HUD. They then build a window whose sprites and texts are kept in lists, and
 * ClearMarket and ClearExchange destroy those lists and undo each of those steps. The inventory
 * region buys magic skills and empties the backpack scroll view and tab column. Its instant and
 * delayed forms wait 0.2 s, either in plain seconds or multiplied by timeScaleModifier.
 * FlashHealthMagicButton blinks the backpack button while belowMarginHealthMagic is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime;

public partial class Hud : MonoBehaviour
{
	#region MarketCode
	/// <summary>
	/// Every setup step here has a matching undo in ClearMarket, so the two must change together.
	/// backPackSB.state = 0 resets the backpack button, which FlashHealthMagicButton may have left
	/// at 2 or 3.
	/// </summary>
	void Market()
	{
		Pause(true);
		ClearBackPackSCV("All");
		ClearStats();															   
		rectholder.AddRect(allScreen);
		HideHud();
		backPackSB.state = 0;
		
		marketPageElementsS = new ArrayList();
		//BackGround
		UISprite marketWindow = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
		marketWindow.positionFromCenter(0.04f, 0);
		marketWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		marketPageElementsS.Add(marketWindow);
		
		//Title
		UITextInstance title = textAugusta.addTextInstance(LM("w_market"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		title.parentUIObject = marketWindow;
		title.positionFromTop(0.01f);
		marketPageElementsS.Add(title);
		
		// Marketbuttons
		b20 = UIButton.create(uiMix2, "market/20.png", "market/20_sel.png", 0, 0, 1);
		b20.highlightedTouchOffsets = new UIEdgeOffsets(30);
		b20.parentUIObject = marketWindow;
		b20.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		b20.positionFromTopLeft(0.1f, 0.05f);
		marketPageElementsS.Add(b20);
		b20.touchDownSound = click;
		// Each tap starts GoToItunes and logs an analytics event carrying the same product id.
		b20.onTouchUpInside += delegate(UIButton obj) {
				StartCoroutine(GoToItunes("20g", marketWindow));
				FlurryManager.logEvent("Itunes: 20g");
		};
		
		b44 = UIButton.create(uiMix2, "market/44.png", "market/44_sel.png", 0, 0, 1);
		b44.highlightedTouchOffsets = new UIEdgeOffsets(30);
		b44.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		b44.parentUIObject = b20;
		b44.positionFromLeft(1.1f);
		marketPageElementsS.Add(b44);
		b44.touchDownSound = click;
		b44.onTouchUpInside += delegate(UIButton obj) {
				StartCoroutine(GoToItunes("44g", marketWindow));
				FlurryManager.logEvent("Itunes: 44g");
		};
		
		b96 = UIButton.create(uiMix2, "market/96.png", "market/96_sel.png", 0, 0, 1);
		b96.highlightedTouchOffsets = new UIEdgeOffsets(30);
		b96.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		b96.parentUIObject = b44;
		b96.positionFromLeft(1.1f);
		marketPageElementsS.Add(b96);
		b96.touchDownSound = click;
		b96.onTouchUpInside += delegate(UIButton obj) {
				StartCoroutine(GoToItunes("96g", marketWindow));
				FlurryManager.logEvent("Itunes: 96g");
		};
		
		b156 = UIButton.create(uiMix2, "market/156.png", "market/156_sel.png", 0, 0, 1);
		b156.highlightedTouchOffsets = new UIEdgeOffsets(30);
		b156.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		b156.parentUIObject = b20;
		b156.positionFromTop(1.2f);
		marketPageElementsS.Add(b156);
		b156.touchDownSound = click;
		b156.onTouchUpInside += delegate(UIButton obj) {
				StartCoroutine(GoToItunes("156g", marketWindow));
				FlurryManager.logEvent("Itunes: 156g");
		};
		
		b308 = UIButton.create(uiMix2, "market/308.png", "market/308_sel.png", 0, 0, 1);
		b308.highlightedTouchOffsets = new UIEdgeOffsets(30);
		b308.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		b308.parentUIObject = b156;
		b308.positionFromLeft(1.1f);
		marketPageElementsS.Add(b308);
		b308.touchDownSound = click;
		b308.onTouchUpInside += delegate(UIButton obj) {
				StartCoroutine(GoToItunes("308g", marketWindow));
				FlurryManager.logEvent("Itunes: 308g");
		};
		
		b630 = UIButton.create(uiMix2, "market/630.png", "market/630_sel.png", 0, 0, 1);
		b630.highlightedTouchOffsets = new UIEdgeOffsets(30);
		b630.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		b630.parentUIObject = b308;
		b630.positionFromLeft(1.1f);
		marketPageElementsS.Add(b630);
		b630.touchDownSound = click;
		b630.onTouchUpInside += delegate(UIButton obj) {
				StartCoroutine(GoToItunes("630g", marketWindow));
				FlurryManager.logEvent("Itunes: 630g");
		};
		
		//back
		backMarket = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
		backMarket.highlightedTouchOffsets = new UIEdgeOffsets(30);
		backMarket.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		backMarket.parentUIObject = marketWindow;
		backMarket.positionFromBottom(0.05f);
		marketPageElementsS.Add(backMarket);
		backMarket.touchDownSound = click;
		backMarket.onTouchUpInside += delegate(UIButton obj) {
			ClearMarket();
		};
		
		//Back button
		backMarketT  = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		backMarketT.parentUIObject = backMarket;
		backMarketT.positionFromCenter(0, 0);
		marketPageElementsS.Add(backMarketT);
	}
	
	/// <summary>
	/// Each element is destroyed as a UISprite when that cast works, otherwise as a UITextInstance.
	/// The unpause, rect removal, money display refresh and UnHideHud run even when the list is
	/// null.
	/// </summary>
	void ClearMarket()
	{
		if(marketPageElementsS != null)
		{
			for(int i=0; i<marketPageElementsS.Count; i++)
			{
				UISprite temp = marketPageElementsS[i] as UISprite;
				
				if(temp != null)
				{
					temp.destroy();
				}
				else
				{
					UITextInstance temp2 = marketPageElementsS[i] as UITextInstance;
					
					if(temp2 != null)
					{
						temp2.destroy();
					}
				}
			}
		}
		
		Pause(false);
		rectholder.RemoveRect(allScreen);
		MoneySpriteUpdate();
		UnHideHud();
	}
	
	/// <summary>
	/// Waits one frame, hides all market buttons and the back label for two frames, then shows them
	/// again and waits a final frame.
	/// </summary>
	IEnumerator GoToItunes(string productToBuy, UIObject parent)
	{
		yield return null;
		
		b20.hidden = true;
		b44.hidden = true;
		b96.hidden = true;
		b156.hidden = true;
		b308.hidden = true;
		b630.hidden = true;
		backMarket.hidden = true;
		backMarketT.hidden = true;
		
		yield return null;
		yield return null;
		
		b20.hidden = false;
		b44.hidden = false;
		b96.hidden = false;
		b156.hidden = false;
		b308.hidden = false;
		b630.hidden = false;
		backMarket.hidden = false;
		backMarketT.hidden = false;
		
		yield return null;
	}
	
	/// <summary>
	/// Same frame pattern for the hero choice page. Its buttons are cleared, two frames pass, and
	/// ChooseHeroPageButtons rebuilds them with the same fromWhere and parent.
	/// </summary>
	IEnumerator GoToItunesForCharacter(string productToBuy, string fromWhere, UIObject parent)
	{
		yield return null;
		
		ClearChooseHeroPageButtons();
		
		yield return null;
		yield return null;
		
		ChooseHeroPageButtons(fromWhere, parent);
		
		yield return null;
	}

	/// <summary>
	/// Like GoToItunesForCharacter, but WriteSomethingForCharacterAndRestoreOff is called both
	/// before and after the two-frame gap.
	/// </summary>
	IEnumerator GoToItunesForRestore(string fromWhere, UIObject parent)
	{
		yield return null;
		
		ClearChooseHeroPageButtons();
		WriteSomethingForCharacterAndRestoreOff();
		
		yield return null;
		yield return null;
		
		WriteSomethingForCharacterAndRestoreOff();
		ChooseHeroPageButtons(fromWhere, parent);
		
		yield return null;
	}
	#endregion
	
	/// <summary>
	/// Picks the notification path by time scale. At exactly 1 it uses Notification for 3 s; at any
	/// other scale, such as 0, it starts WriteSomethingForSomeTimeSomewhere with explicit timings
	/// instead.
	/// </summary>
	void Write(string text)
	{
		if(Time.timeScale == 1)
		{
			Notification(text, 3.0f);
		}
		else
		{
			StartCoroutine(WriteSomethingForSomeTimeSomewhere(text, 0.1f, 0.1f, 3.0f, 1.25f));
		}
	}
	
	#region ExchangeCode
	/// <summary>
	/// Mirrors Market but uses two lists: exchangePageElementsS for sprites and buttons, and
	/// exchangePageElementsT for text. ClearExchange enumerates each with a typed foreach, so a
	/// text in the S list or a sprite in the T list would throw InvalidCastException.
	/// </summary>
	void Exchange()
	{
		Pause(true);
		ClearBackPackSCV("All");															 
		rectholder.AddRect(allScreen);
		backPackSB.state = 0;
		HideHud();
		
		exchangePageElementsS = new ArrayList();
		exchangePageElementsT = new ArrayList();
		
		//BackGround
		UISprite exchangeWindow = uiMix3.addSprite("exchange/exchange_window.png", 0, 0, 2);
		exchangeWindow.positionFromCenter(0.04f, 0);
		exchangeWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		exchangePageElementsS.Add(exchangeWindow);
		
		//Title
		UITextInstance title = textAugusta.addTextInstance(LM("w_exchange"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
		title.parentUIObject = exchangeWindow;
		title.positionFromTop(0.01f);
		exchangePageElementsT.Add(title);
		
		//Buttons for information
		gemB = UIButton.create(uiMix3, "exchange/gem.png", "exchange/gem.png", 0, 0, 1);
		gemB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		gemB.parentUIObject = exchangeWindow;
		gemB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		gemB.positionFromTopLeft(0.1f, 0.04f);
		exchangePageElementsS.Add(gemB);
		gemB.touchDownSound = click;
		gemB.onTouchUpInside += delegate(UIButton obj) {
				ClearNotificationForIcons();
				NotificationForIcons(constants.ValuesDescriptions("Gems"));
		};
			
		coinB = UIButton.create(uiMix3, "exchange/coin.png", "exchange/coin.png", 0, 0, 1);
		coinB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		coinB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		coinB.parentUIObject = gemB;
		// coinB is parented to gemB, so positionFromLeft(3) is measured from the gem button.
		coinB.positionFromLeft(3);
		exchangePageElementsS.Add(coinB);
		coinB.touchDownSound = click;
		coinB.onTouchUpInside += delegate(UIButton obj) {
				ClearNotificationForIcons();
				NotificationForIcons(constants.ValuesDescriptions("Gold Coins On Hero"));
		};
		
		//Convert button
		UIButton convertGemsToCoinsButton = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
		convertGemsToCoinsButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		convertGemsToCoinsButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		convertGemsToCoinsButton.parentUIObject = exchangeWindow;
		convertGemsToCoinsButton.positionFromBottom(0.35f);
		exchangePageElementsS.Add(convertGemsToCoinsButton);
		convertGemsToCoinsButton.touchDownSound = click;
		// Each tap turns one stored gem into 5 coins. With MoneyFromStore = 3, a tap adds 5 money
		// and leaves 2. At 0 or below it writes the insufficient-funds text on the window instead.
		// The conversion display is refreshed in both cases.
		convertGemsToCoinsButton.onTouchUpInside += delegate(UIButton obj) {
			int moneyForConvert = PlayerPrefs.GetInt("MoneyFromStore");
			if(moneyForConvert > 0)
			{
				iPc.AddMoney(5);
				PlayerPrefs.SetInt("MoneyFromStore", moneyForConvert-1);
			}
			else
			{
				// The previous on-window message is turned off before the new one is written.
				WriteSomethingOnParentOff();
				WriteSomethingOnParent(LanguageManager.Instance.GetTextValue("EXCHANGE_INSUFFICIENT_FUNDS"), 1.0f, 0.02f, 1.25f, exchangeWindow);
			}
			ExchangeConversionSpriteUpdate();
		};
		UITextInstance convertGemsToCoinsButtonText  = textAugusta.addTextInstance(LM("btn_exchange_convert_gems"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		convertGemsToCoinsButtonText.parentUIObject = convertGemsToCoinsButton;
		convertGemsToCoinsButtonText.positionFromCenter(0, 0);
		exchangePageElementsT.Add(convertGemsToCoinsButtonText);
		
		//Conversion sprite info
		float miniIconsScale = roundButtonsScaleX * 0.3f;
        float mainSpriteSize = textScaleSize * backgroundScaleY * 1.25f;
		
		UISprite gem = uiMix3.addSprite("exchange/gem.png", 0, 0, 1);
		gem.scale = new Vector3(miniIconsScale, miniIconsScale, roundButtonsScaleZ);
		gem.parentUIObject = convertGemsToCoinsButton;
		gem.positionFromBottom(1.3f, -0.3f);
		exchangePageElementsS.Add(gem);
		
		// The "1 " label and the rate text are both placed relative to the gem icon. Together with
		// the coin icon parented to the gem, they show the conversion rate beside the convert
		// button.
		UITextInstance heroIsOn = textAugusta.addTextInstance("1 ", 0, 0, mainSpriteSize, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		heroIsOn.parentUIObject = gem;
		heroIsOn.positionFromBottomRight(0.08f, 0.8f);
		exchangePageElementsT.Add(heroIsOn);
		
		UITextInstance note = textAugusta.addTextInstance(constants.lbl_conversion_rate, 0, 0, mainSpriteSize, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
		note.parentUIObject = gem;
		note.positionFromBottomLeft(0.08f, 1);
		exchangePageElementsT.Add(note);
		
		UISprite coin = uiMix3.addSprite("exchange/coin.png", 0, 0, 1);
		coin.scale = new Vector3(miniIconsScale, miniIconsScale, roundButtonsScaleZ);
		coin.parentUIObject = gem;
		coin.positionFromLeft(3);
		exchangePageElementsS.Add(coin);
		
		//Go to market button
		UIButton goToMarket = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
		goToMarket.highlightedTouchOffsets = new UIEdgeOffsets(30);
		goToMarket.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
		goToMarket.parentUIObject = exchangeWindow;
		goToMarket.positionFromBottom(0.05f, -0.3f);
		exchangePageElementsS.Add(goToMarket);
		goToMarket.touchDownSound = click;
		goToMarket.onTouchUpInside += delegate(UIButton obj) {
            // Closes the exchange, which unpauses and restores the HUD, before leaving for the
            // store. A flag in constants chooses between starting the billing activity and opening
            // the alternative market page with "InGame".
            FlurryManager.logEvent("Market_From_Exchange");
			ClearExchange();
			ClearNotification();
            if (!constants.FORTUMO)
            {
                GooglePlayBilling market = new GooglePlayBilling();
                market.StartActivity();
            }
            else  
            {
                MarketFortumo("InGame", null);
            }
		};
		UITextInstance goToMarketText  = textAugusta.addTextInstance(LM("btn_exchange_get_gems"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		goToMarketText.parentUIObject = goToMarket;
		goToMarketText.positionFromCenter(0, 0);
		exchangePageElementsT.Add(goToMarketText);
		
		//Back button
		UIButton backExchange = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
		backExchange.highlightedTouchOffsets = new UIEdgeOffsets(30);
		// The back button is drawn at 82% of the background's vertical scale.
		backExchange.scale = new Vector3(backgroundScaleX, backgroundScaleY * 0.82f, 1);
		backExchange.parentUIObject = exchangeWindow;
		backExchange.positionFromBottom(0.05f, 0.32f);
		exchangePageElementsS.Add(backExchange);
		backExchange.touchDownSound = click;
		backExchange.onTouchUpInside += delegate(UIButton obj) {
			ClearExchange();
		};
		
		UITextInstance backExchangeT  = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
		backExchangeT.parentUIObject = backExchange;
		backExchangeT.positionFromCenter(0, 0);
		exchangePageElementsT.Add(backExchangeT);
		
		// Fills the conversion display once the window exists; every convert tap calls it again.
		ExchangeConversionSpriteUpdate();
	}

	
	/// <summary>
	/// Both lists must be non-null for either to be destroyed, and textCoinsCon and textGemsCon are
	/// destroyed only as a pair. The remaining undo steps always run, so calling this with no open
	/// page still unpauses and unhides the HUD.
	/// </summary>
	void ClearExchange()
	{
		if(exchangePageElementsS != null && exchangePageElementsT != null)
		{
			foreach (UISprite obj in exchangePageElementsS)
			{
				obj.destroy();
			}
			
			foreach (UITextInstance obj in exchangePageElementsT)
			{
				obj.destroy();
			}
		}
		
		if(textCoinsCon != null && textGemsCon != null)
		{
			textCoinsCon.destroy();
			textGemsCon.destroy();
		}
		
		ClearNotificationForIcons();
		WriteSomethingOnParentOff();
		Pause(false);
		rectholder.RemoveRect(allScreen);
		UnHideHud();
		MoneySpriteUpdate();
	}
	#endregion
	
	#region InventoryCode
	/// <summary>
	/// Walks every skill; for a matching id it charges the price only if it is at most iPc.Money(),
	/// then unlocks the skill and saves to HERO_SAVE_SLOT. Returns false when no id matches or
	/// money is short, for example price 50 with 40 money. The magic list is refreshed in every
	/// case.
	/// </summary>
	bool BuyMagicSkill(int id)
	{
		bool success = false;
		foreach (GameObject skill in skills.skills)
		{
			SkillCollect skillcollect = skill.GetComponent<SkillCollect>();
			if(skillcollect.id == id)
			{
				if(skillcollect.price <= iPc.Money())
				{
					iPc.BuyItem(skillcollect.price);
					skill.GetComponent<SkillCollect>().SetUnLockedData(true);
					gManager.SaveGame(constants.HERO_SAVE_SLOT);
					success = true;
				}
			}
		}
		
		UpdateInventoryForMagic();
		
		return success;
	}
	
	/// <summary>
	/// Returns the price of the last skill with this id, or 0 when none matches.
	/// </summary>
	int MagicSkillPrice(int id)
	{
		int price = 0;
		foreach (GameObject skill in skills.skills)
		{
			SkillCollect skillcollect = skill.GetComponent<SkillCollect>();
			if(skillcollect.id == id)
			{
				price = skillcollect.price;
			}
		}
		return price;
	}
	
	/// <summary>
	/// Removes allScreen first. The text instances destroyed are the children of the first
	/// inventory element with a non-null children list, and then each element is destroyed as a
	/// UISprite. Setting inventoryList to null makes later calls skip this block. Attack and combat
	/// controls are shown again, and the weapon switcher only when weaponSwitcherEnabled is set.
	/// </summary>
	void ClearInventory()
	{
		rectholder.RemoveRect(allScreen);
		
		if(inventoryList != null){
			foreach (UITextInstance obj in inventoryList.Find(obj => obj.children != null).children)
				obj.destroy();
			foreach (UISprite obj in inventoryList)
				obj.destroy();
			inventoryList.Clear();
			inventoryList = null;
		}
		ClearQuickBarForInventory();
		ClearNotificationForIcons();
		attackB.hidden = false;
		combatSwitcherTB.hidden = false;
        if (weaponSwitcherEnabled)
		    weaponSwitcherB.hidden = false;
	}
	
	IEnumerator DisplayEnergy(UIToggleButton sender)
	{
		// Waits the same scaled 0.2 s as the tab column slide in SetupBackPack, then checks
		// sender.selected again because the tab may have been toggled during the wait. Clearing
		// belowMarginHealthMagic ends the FlashHealthMagicButton loop.
		yield return new WaitForSeconds(0.2f*UI.timeScaleModifier);
		ClearBackPackSCV("First");

		if(sender.selected)
		{
			rectholder.AddRect(leftSideSVL);
			
			backPackSVLBackground.hidden = false;
			SetupHudEnergy();
			belowMarginHealthMagic = false;
		}
		else
		{
			backPackSVLBackground.hidden = true;
			StartCoroutine(ClearBackPackSCV());
		}
	}
	
	IEnumerator DisplayArmor()
	{
		// Same delay as DisplayEnergy, but opens the armor list without rechecking any toggle.
		yield return new WaitForSeconds(0.2f*UI.timeScaleModifier);
		ClearBackPackSCV("First");
		
		rectholder.AddRect(leftSideSVL);
		
		backPackSVLBackground.hidden = false;
		SetupHudArmor();
	}
	
	// this func. is created for DisplayEnergy every 0.2s
	// this is a better way to find a bottle then rus trought all scroll view childrens
	IEnumerator DisplayEnergy(string nameOfBottle)
	{
		// After the list is built, the first entry with this item name that is on the hero is set
		// to state 1 and passed to Inventory; later matches are ignored. Every child must be a
		// UIStateButton whose userData is a CurentCollected, or the casts throw.
		yield return new WaitForSeconds(0.2f*UI.timeScaleModifier);
		ClearBackPackSCV("First");
	
		rectholder.AddRect(leftSideSVL);
	
		backPackSVLBackground.hidden = false;
		SetupHudEnergy();
		if(backPackSVL != null){
			foreach (UIStateButton uio in backPackSVL.children) {
				if(((CurentCollected)uio.userData).nameOfItem == nameOfBottle && ((CurentCollected)uio.userData).onHero)
				{
					uio.state = 1;
					Inventory(uio, true, true);
					break;
				}
			}
			// Nudges the scroll view after the selection; this runs even if no entry matched.
			backPackSVL.justALittleNudge();
		}
	}
	
	/// <summary>
	/// on = true hides the joystick and destroys the tabs at once. on = false shows the joystick,
	/// empties a non-empty list, slides the column to x = -100 * roundButtonsScaleX and hides its
	/// background. It waits 0.2 s after the emptying and after the slide before destroying the
	/// tabs. These waits are not multiplied by timeScaleModifier; ClearBackPackTimeScaled is the
	/// scaled form and also removes the leftSide rect.
	/// </summary>
	IEnumerator ClearBackPack(bool on)
	{
		ClearInventory();
		if(backPackMenuVL != null)
		{
			if(on)
				joystick.hidden=true;
			else
				joystick.hidden=false;
			
			if(on == false)
			{
				if(backPackSVL.children.Count != 0)
				{
					StartCoroutine(ClearBackPackSCV());
					yield return new WaitForSeconds(0.2f);
				}
				backPackMenuVL.positionTo(0.2f, new Vector3(-100*roundButtonsScaleX, -Screen.height*0.2f, 0), Easing.Linear.easeIn);
				backPackSVLBackground.hidden = true;
				yield return new WaitForSeconds(0.2f);
			}
			
			// Iterates a clone because removeChild may change the layout's children, and an
			// ArrayList that changes while being enumerated throws.
			ArrayList clone = (ArrayList)backPackMenuVL.children.Clone();
			foreach (UIToggleButton uio in clone)
			{
				backPackMenuVL.removeChild(uio, true);
				uio.destroy();
			}
			backPackMenuVL.children.Clear();
		}
	}
	
	IEnumerator ClearBackPackTimeScaled(bool on)
	{
		ClearInventory();
		rectholder.RemoveRect(leftSide);
		if(backPackMenuVL != null)
		{
			if(on)
				joystick.hidden=true;
			else
				joystick.hidden=false;
			
			if(on == false)
			{
				if(backPackSVL.children.Count != 0)
				{
					StartCoroutine(ClearBackPackSCVTimeScaled());
					yield return new WaitForSeconds(0.2f*timeScaleModifier);
				}
				backPackMenuVL.positionTo(0.2f*timeScaleModifier, new Vector3(-100*roundButtonsScaleX , -Screen.height*0.2f, 0), Easing.Linear.easeIn);
				backPackSVLBackground.hidden = true;
				yield return new WaitForSeconds(0.2f*timeScaleModifier);
			}
			
			ArrayList clone = (ArrayList)backPackMenuVL.children.Clone();
			foreach (UIToggleButton uio in clone)
			{
				backPackMenuVL.removeChild(uio, true);
				uio.destroy();
			}
			backPackMenuVL.children.Clear();
		}
	}
	
	/// <summary>
	/// ClearInventory and removal of the leftSideSVL rect happen immediately. The list entries are
	/// destroyed and the view hidden only after 0.2 s.
	/// </summary>
	IEnumerator ClearBackPackSCV()
	{
		ClearInventory();
		rectholder.RemoveRect(leftSideSVL);
		if(backPackSVL != null)
		{
			yield return new WaitForSeconds(0.2f);
			foreach (UIStateButton uio in backPackSVL.children)
			{ 
				uio.destroy();
			}
			backPackSVL.children.Clear();
			backPackSVL.Clear();
			backPackSVL.hidden = true;
			backPackSVLBackground.hidden = true;
		}
	}
	
	/// <summary>
	/// Scaled counterpart of ClearBackPackSCV; it does not touch rectholder.
	/// </summary>
	IEnumerator ClearBackPackSCVTimeScaled()  
	{
		ClearInventory();
		if(backPackSVL != null)
		{
			yield return new WaitForSeconds(0.2f*timeScaleModifier);
			foreach (UIStateButton uio in backPackSVL.children)
			{ 
				uio.destroy();
			}
			backPackSVL.children.Clear();
			backPackSVL.Clear();
			backPackSVL.hidden = true;
			backPackSVLBackground.hidden = true;
		}
	}
	
	IEnumerator ClearBackPackSCVTimeScaled(bool clear)
	{
		ClearInventory();
		if(backPackSVL != null)
		{
			yield return new WaitForSeconds(0.2f*timeScaleModifier);
			foreach (UIStateButton uio in backPackSVL.children)
			{ 
				uio.destroy();
			}
			backPackSVL.children.Clear();
			backPackSVL.Clear();
			backPackSVL.hidden = true;
			backPackSVLBackground.hidden = true;
		}
		
		// With clear = true, every tab toggle in backPackMenuVL is also set to unselected after
		// the list is emptied.
		if(clear)
		{
			foreach (UIToggleButton uTB in backPackMenuVL.children)
			{
				uTB.selected = false;
			}
		}
	}
	
	/// <summary>
	/// Synchronous form, called before a list is refilled. Any choice empties the scroll view; only
	/// "All", which Market and Exchange pass, also destroys the tab buttons. Tab handlers pass
	/// "First", which leaves the tabs in place.
	/// </summary>
	void ClearBackPackSCV(string choice)
	{
		ClearInventory();
		if(backPackSVL != null)
		{
			foreach (UIStateButton uio in backPackSVL.children)
			{ 
				uio.destroy();
			}
			backPackSVL.children.Clear();
			backPackSVL.Clear();
			backPackSVL.hidden = true;
			backPackSVLBackground.hidden = true;
		}
		
		if(choice == "All" && backPackMenuVL != null)
		{
			ArrayList clone = (ArrayList)backPackMenuVL.children.Clone();
			foreach (UIToggleButton uio in clone)
			{
				backPackMenuVL.removeChild(uio, true);
				uio.destroy();
			}
			backPackMenuVL.children.Clear();
		}
	}
	#endregion
	
	/// <summary>
	/// Starts one frame late, sets flashingAlready, and alternates backPackSB between states 3 and
	/// 2 every 0.5 s while belowMarginHealthMagic holds. The flag is checked only at the start of
	/// each 1-second cycle. After it is cleared, the button can keep flashing for up to a second
	/// before returning to state 0 and clearing flashingAlready.
	/// </summary>
	IEnumerator FlashHealthMagicButton()
	{
		yield return null;
		flashingAlready = true;
			while(belowMarginHealthMagic)
				{
					backPackSB.state = 3;
					yield return new WaitForSeconds(0.5f);
					backPackSB.state = 2;
					yield return new WaitForSeconds(0.5f);
				}
				flashingAlready = false;
				backPackSB.state = 0;
	}
}
