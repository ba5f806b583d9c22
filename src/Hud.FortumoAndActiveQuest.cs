/*
 * Builds the HUD's market screens, and adds a few helpers that set quest flags. Each market screen
 * is drawn into a fresh marketPageElementsS list of sprites, buttons and texts. Each button
 * handler first tears that list down with ClearMarketFortumo and then builds the next screen, so
 * only one screen's elements are tracked at a time. The in-app screen restores the game or the
 * hero page and then hands the purchase to a ReturnFromBilling method. The SMS path runs from
 * WaitPromotionalMessage (polling billing) to the item list, then to a per-item info page, then to
 * SMS sending and a timed result screen that returns through FortumoInGame or
 * ChooseHeroPageButtons, chosen by whether fromWhere is "InGame".
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Hud : MonoBehaviour {

    //============================================================================================
    /**
    * Market methods
    */
    //============================================================================================

    void FortumoInAppMarket(string fromWhere, UIObject background, ReturnFromBilling billing)
    {
        // The list is replaced, not cleared, so elements from a previous screen must already have
        // been destroyed through ClearMarketFortumo. Everything added below is what that method
        // will later destroy.
        marketPageElementsS = new System.Collections.ArrayList();

        // The window sprite is the root. The title, the first purchase button and the back button
        // are parented to it, so their positionFrom calls are relative to the window, and it is
        // scaled by the same backgroundScaleX/Y as the buttons.
        UISprite marketWindow = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        marketWindow.positionFromCenter(0.04f, 0f);
        marketWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        marketPageElementsS.Add(marketWindow);

        UITextInstance marketWindowT = textAugusta.addTextInstance(LM("w_market"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        marketWindowT.parentUIObject = marketWindow;
        marketWindowT.positionFromTop(0.01f);
        marketPageElementsS.Add(marketWindowT);

        UIButton upgradesG = UIButton.create(uiMix2, "fortumo/gems.png", "fortumo/gems_sel.png", 0, 0, 1);
        // Extends the highlighted touch area 30 units past each edge of the button sprite, a
        // pattern every button in this file repeats.
        upgradesG.highlightedTouchOffsets = new UIEdgeOffsets(30);
        upgradesG.parentUIObject = marketWindow;
        upgradesG.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        upgradesG.positionFromTopLeft(0.1f, 0.05f);
        marketPageElementsS.Add(upgradesG);

        upgradesG.touchDownSound = click;
        // The market is torn down and the previous screen (gameplay or hero page) restored before
        // billing.GemsInApp is called, so the billing call runs with the market already gone.
        upgradesG.onTouchUpInside += delegate(UIButton obj) {
            ClearMarketFortumo(fromWhere);
            if (fromWhere == "InGame") {
                FortumoInGame();
            } else {
                ChooseHeroPageButtons(fromWhere, background);
            }
            FlurryManager.logEvent("FortumoMarket_InApp_Gems");
            billing.GemsInApp();
        };

        UITextInstance upgradesGText = textAugusta.addTextInstance(LM("btn_stats_buy_games"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        upgradesGText.parentUIObject = upgradesG;
        upgradesGText.positionFromTop(0.1f);
        marketPageElementsS.Add(upgradesGText);

        // Declared outside the if so the dwarf button can chain off it. It stays null when
        // HeroineUnlocked is non-zero.
        UIButton sonya = null;
        // PlayerPrefs.GetInt returns 0 for a key never saved, so a fresh install counts as not
        // unlocked and shows the offer.
        if (PlayerPrefs.GetInt("HeroineUnlocked") == 0)
        {
            sonya = UIButton.create(uiMix3, "fortumo/7.png", "fortumo/7_sel.png", 0, 0, 1);
            sonya.highlightedTouchOffsets = new UIEdgeOffsets(30);
            sonya.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
            sonya.parentUIObject = upgradesG;
            // Offsets the button by 1.1 of the parent's width from the parent's left edge, which
            // places it just right of the gems button.
            sonya.positionFromLeft(1.1f);
            marketPageElementsS.Add(sonya);

            sonya.touchDownSound = click;
            sonya.onTouchUpInside += delegate(UIButton obj) {
                ClearMarketFortumo(fromWhere);
                if (fromWhere == "InGame") {
                    FortumoInGame();
                } else {
                    ChooseHeroPageButtons(fromWhere, background);
                }
                FlurryManager.logEvent("FortumoMarket_InApp_Sonya");
                billing.GirlInApp();
            };
        }

        if (PlayerPrefs.GetInt("DwarfUnlocked") == 0)
        {
            UIButton dwarf = UIButton.create(uiMix3, "fortumo/8.png", "fortumo/8_sel.png", 0, 0, 1);
            dwarf.highlightedTouchOffsets = new UIEdgeOffsets(30);
            dwarf.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
            // Chains to the heroine button when it exists, so the dwarf sits to its right. If the
            // heroine is already unlocked, the dwarf takes her slot beside the gems button.
            // Example: both locked gives gems, heroine, dwarf in a row; heroine owned gives gems,
            // dwarf.
            dwarf.parentUIObject = sonya ?? upgradesG;
            dwarf.positionFromLeft(1.1f);
            marketPageElementsS.Add(dwarf);

            dwarf.touchDownSound = click;
            dwarf.onTouchUpInside += delegate(UIButton obj) {
                ClearMarketFortumo(fromWhere);
                if (fromWhere == "InGame") {
                    FortumoInGame();
                } else {
                    ChooseHeroPageButtons(fromWhere, background);
                }
                FlurryManager.logEvent("FortumoMarket_InApp_Mirlan");
                billing.DwarfInApp();
            };
        }

        UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        backButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backButton.parentUIObject = marketWindow;
        backButton.positionFromBottom(0.05f);
        marketPageElementsS.Add(backButton);

        backButton.touchDownSound = click;
        // Back clears this screen and hands the same fromWhere and background to MarketFortumo, so
        // the caller's return path is preserved.
        backButton.onTouchUpInside += delegate(UIButton obj) {
            ClearMarketFortumo(fromWhere);
            MarketFortumo(fromWhere, background);
        };

        UITextInstance backButtonText = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        backButtonText.parentUIObject = backButton;
        backButtonText.positionFromCenter(0,0);
        marketPageElementsS.Add(backButtonText);
    }

    /// <summary>
    /// Lists the items that can be bought by SMS, taken from billing.promoList, with one button per
    /// offered item. Gem packs form a top row and the character unlocks a second row. Tapping an
    /// item opens its info page through WritePremiumSMSInfo.
    /// </summary>
    void FortumoPreminumSmsMarket(string fromWhere, UIObject background, ReturnFromBilling billing)
    {
        marketPageElementsS = new System.Collections.ArrayList();

        UISprite marketWindow = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        marketWindow.positionFromCenter(0.04f, 0f);
        marketWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        marketPageElementsS.Add(marketWindow);

        UITextInstance marketWindowT = textAugusta.addTextInstance(LM("w_market"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        marketWindowT.parentUIObject = marketWindow;
        marketWindowT.positionFromTop(0.01f);
        marketPageElementsS.Add(marketWindowT);

        UIButton item1Button = null;
        // An item is offered only if promoList holds an entry with that Item key whose
        // PromotionalMessage is not "NoCountry". For example, a lone entry {Item="20g",
        // PromotionalMessage="NoCountry"} hides this button.
        if (billing.promoList.Exists((re) => re.Item == "20g" && re.PromotionalMessage != "NoCountry"))
        {
            item1Button = UIButton.create(uiMix3, "fortumo/1.png", "fortumo/1_sel.png", 0, 0, 1);
            item1Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
            item1Button.parentUIObject = marketWindow;
            item1Button.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
            item1Button.positionFromTopLeft(0.1f, 0.05f);
            marketPageElementsS.Add(item1Button);

            item1Button.touchDownSound = click;
            item1Button.onTouchUpInside += delegate(UIButton obj) {
                FlurryManager.logEvent("FortumoMarket_PremiumSMS_20g");
                ClearMarketFortumo(fromWhere);

                WritePremiumSMSInfo(fromWhere, background, billing, "20g");
            };
        }

        UIButton item2Button = null;
        if (billing.promoList.Exists((re) => re.Item == "44g" && re.PromotionalMessage != "NoCountry"))
        {
            item2Button = UIButton.create(uiMix3, "fortumo/2.png", "fortumo/2_sel.png", 0, 0, 1);
            item2Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
            item2Button.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
            // Parented to item1Button (and item3 to item2Button), so the gem packs run left to
            // right from the window's top-left corner.
            item2Button.parentUIObject = item1Button;
            item2Button.positionFromLeft(1.1f);
            marketPageElementsS.Add(item2Button);

            item2Button.touchDownSound = click;
            item2Button.onTouchUpInside += delegate(UIButton obj) {
                FlurryManager.logEvent("FortumoMarket_PremiumSMS_44g");
                ClearMarketFortumo(fromWhere);

                WritePremiumSMSInfo(fromWhere, background, billing, "44g");
            };
        }

        UIButton item3Button = null;
        if (billing.promoList.Exists((re) => re.Item == "96g" && re.PromotionalMessage != "NoCountry"))
        {
            item3Button = UIButton.create(uiMix3, "fortumo/3.png", "fortumo/3_sel.png", 0, 0, 1);
            item3Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
            item3Button.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
            item3Button.parentUIObject = item2Button;
            item3Button.positionFromLeft(1.1f);
            marketPageElementsS.Add(item3Button);

            item3Button.touchDownSound = click;
            item3Button.onTouchUpInside += delegate(UIButton obj) {
                FlurryManager.logEvent("FortumoMarket_PremiumSMS_96g");
                ClearMarketFortumo(fromWhere);

                WritePremiumSMSInfo(fromWhere, background, billing, "96g");
            };
        }

        UIButton item4Button = null;
        // A character offer needs both conditions: not yet unlocked in PlayerPrefs, and a usable
        // promo entry for its key.
        if (PlayerPrefs.GetInt("HeroineUnlocked") == 0)
        {
            if (billing.promoList.Exists((re) => re.Item == "girl" && re.PromotionalMessage != "NoCountry"))
            {
                item4Button = UIButton.create(uiMix3, "fortumo/7.png", "fortumo/7_sel.png", 0, 0, 1);
                item4Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
                item4Button.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
                item4Button.parentUIObject = item1Button;
                // positionFromTop(1.2f) relative to item1Button starts a second row below the gem
                // packs.
                item4Button.positionFromTop(1.2f);
                marketPageElementsS.Add(item4Button);

                item4Button.touchDownSound = click;
                item4Button.onTouchUpInside += delegate(UIButton obj) {
                    FlurryManager.logEvent("FortumoMarket_PremiumSMS_Sonya");
                    ClearMarketFortumo(fromWhere);

                    WritePremiumSMSInfo(fromWhere, background, billing, "girl");
                };
            }
        }

        if (PlayerPrefs.GetInt("DwarfUnlocked") == 0)
        {
            if (billing.promoList.Exists((re) => re.Item == "dwarf" && re.PromotionalMessage != "NoCountry"))
            {
                UIButton item5Button = UIButton.create(uiMix3, "fortumo/8.png", "fortumo/8_sel.png", 0, 0, 1);
                item5Button.highlightedTouchOffsets = new UIEdgeOffsets(30);
                item5Button.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);

                // The dwarf goes right of the heroine when she is listed. Otherwise it starts the
                // second row under item1Button, so no gap is left.
                if (item4Button != null)
                {
                    item5Button.parentUIObject = item4Button;
                    item5Button.positionFromLeft(1.1f);
                }
                else
                {
                    item5Button.parentUIObject = item1Button;
                    item5Button.positionFromTop(1.2f);
                }
                marketPageElementsS.Add(item5Button);

                item5Button.touchDownSound = click;
                item5Button.onTouchUpInside += delegate(UIButton obj) {
                    FlurryManager.logEvent("FortumoMarket_PremiumSMS_Mirlan");
                    ClearMarketFortumo(fromWhere);

                    WritePremiumSMSInfo(fromWhere, background, billing, "dwarf");
                };
            }
        }

        UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        backButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backButton.parentUIObject = marketWindow;
        backButton.positionFromBottom(0.05f);
        marketPageElementsS.Add(backButton);

        backButton.touchDownSound = click;
        backButton.onTouchUpInside += delegate(UIButton obj) {
            ClearMarketFortumo(fromWhere);
            MarketFortumo(fromWhere, background);
        };

        UITextInstance backButtonText = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        backButtonText.parentUIObject = backButton;
        backButtonText.positionFromCenter(0,0);
        marketPageElementsS.Add(backButtonText);
    }

    /// <summary>
    /// Shows one item's PromotionalMessage with Buy and Back buttons. Buy sends the SMS described
    /// by the matching promoList entry; Back rebuilds the item list.
    /// </summary>
    void WritePremiumSMSInfo(string fromWhere, UIObject background, ReturnFromBilling billing, string item)
    {
        marketPageElementsS = new System.Collections.ArrayList();

        // Find returns the first entry whose Item matches the key. Its Shortcode and Keyword are
        // captured by the Buy handler below and used when the button is pressed.
        FortumoSMS productItem = billing.promoList.Find((it) => it.Item == item);

        UISprite marketWindow = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        marketWindow.positionFromCenter(0.04f, 0f);
        marketWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        marketPageElementsS.Add(marketWindow);

        UITextInstance marketWindowT = textAugusta.addTextInstance(LM("w_market"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        marketWindowT.parentUIObject = marketWindow;
        marketWindowT.positionFromTop(0.01f);
        marketPageElementsS.Add(marketWindowT);

        // Wrapping is switched on only for this message and set back to Normal after it, because
        // textAugusta is shared with every other label on these screens. The wrap width is 60% of
        // the window width.
        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
        textAugusta.lineWrapWidth = marketWindow.width * 0.6f;
        // The font shrinks as the message grows, by the factor (1000 - length)/800. A
        // 200-character message gives 800/800 = 1, a 600-character one gives 400/800 = 0.5, and
        // anything under 200 characters is drawn larger than textScaleSize.
        UITextInstance premiumSMSInfo = textAugusta.addTextInstance(productItem.PromotionalMessage, 0, 0, textScaleSize * backgroundScaleY * (1000 - productItem.PromotionalMessage.Length)/800, 0, Color.white);
        premiumSMSInfo.alignMode = UITextAlignMode.Center;
        premiumSMSInfo.parentUIObject = marketWindow;
        premiumSMSInfo.positionFromTop(0.25f);
        marketPageElementsS.Add(premiumSMSInfo);
        textAugusta.wrapMode = UITextLineWrapMode.Normal;

        // Reuses the back-button art; only its label and bottom-left position set it apart from
        // Back.
        UIButton sendButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        sendButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        sendButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        sendButton.parentUIObject = marketWindow;
        sendButton.positionFromBottomLeft(0.05f, 0.05f);
        marketPageElementsS.Add(sendButton);

        sendButton.touchDownSound = click;
        sendButton.onTouchUpInside += delegate(UIButton obj) {
            ClearMarketFortumo(fromWhere);

            // SendSMS reports through a string, and only the exact value "false" counts as
            // failure; any other return shows the sent message. The result screen runs as a
            // coroutine so it can wait before leaving the market.
            if (billing.SendSMS(productItem.Shortcode, productItem.Keyword, item) == "false") {
                StartCoroutine(SMSMessageResponse(LM("not_send_sms"), fromWhere, background));
            } else {
                StartCoroutine(SMSMessageResponse(LM("send_sms"), fromWhere, background));
            }
        };

        UITextInstance sendButtonText = textAugusta.addTextInstance(LM("btn_inventory_buy"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        sendButtonText.parentUIObject = sendButton;
        sendButtonText.positionFromCenter(0,0);
        marketPageElementsS.Add(sendButtonText);

        UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
        backButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backButton.parentUIObject = marketWindow;
        backButton.positionFromBottomRight(0.05f, 0.05f);
        marketPageElementsS.Add(backButton);

        backButton.touchDownSound = click;
        backButton.onTouchUpInside += delegate(UIButton obj) {
            ClearMarketFortumo(fromWhere);

            // Goes back to the item list, which is rebuilt from promoList rather than restored.
            FortumoPreminumSmsMarket(fromWhere, background, billing);
        };

        UITextInstance backButtonText = textAugusta.addTextInstance(LM("btn_back"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Center);
        backButtonText.parentUIObject = backButton;
        backButtonText.positionFromCenter(0,0);
        marketPageElementsS.Add(backButtonText);
    }

    /// <summary>
    /// Draws a status screen with only the title and a wrapped message and no buttons. It stays
    /// until something calls ClearMarketFortumo.
    /// </summary>
    void WritePremiumSMSNotification(string text, string fromWhere, UIObject background, ReturnFromBilling billing)
    {
        marketPageElementsS = new System.Collections.ArrayList();

        UISprite marketWindow = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        marketWindow.positionFromCenter(0.04f, 0f);
        marketWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        marketPageElementsS.Add(marketWindow);

        UITextInstance marketWindowT = textAugusta.addTextInstance(LM("w_market"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        marketWindowT.parentUIObject = marketWindow;
        marketWindowT.positionFromTop(0.01f);
        marketPageElementsS.Add(marketWindowT);

        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
        textAugusta.lineWrapWidth = marketWindow.width * 0.6f;
        // Uses the same length-based sizing as WritePremiumSMSInfo: a 10-character text gives
        // 990/800, about 1.24 times textScaleSize.
        UITextInstance premiumSMSInfo = textAugusta.addTextInstance(text, 0, 0, textScaleSize * backgroundScaleY * (1000 - text.Length)/800, 0, Color.white);
        premiumSMSInfo.alignMode = UITextAlignMode.Center;
        premiumSMSInfo.parentUIObject = marketWindow;
        premiumSMSInfo.positionFromTop(0.25f);
        marketPageElementsS.Add(premiumSMSInfo);
        textAugusta.wrapMode = UITextLineWrapMode.Normal;
    }

    /// <summary>
    /// Shows a connecting notice, then polls billing every 0.5 s (scaled by UI.timeScaleModifier)
    /// up to 20 times, about 10 s at modifier 1, waiting for numberItems to reach 5.
    /// </summary>
    System.Collections.IEnumerator WaitPromotionalMessage (string fromWhere, UIObject background, ReturnFromBilling billing) {
        WritePremiumSMSNotification(LM("connecting"), fromWhere, background, billing);

        int i = 0;
        // Stops early once billing.numberItems is at least 5. The counter then stays below 20, and
        // the item list is shown.
        while (i < 20 && billing.numberItems < 5) {
            yield return new WaitForSeconds(0.5f * UI.timeScaleModifier);
            i++;
        }

        // The connecting notice must be destroyed first, since whichever screen comes next
        // replaces marketPageElementsS and would lose track of it.
        ClearMarketFortumo(fromWhere);

        // Timed out. With an empty promoList the text for LM("no_item_for_buying") is shown; with
        // a partly filled one, the text for LM("no_internet_connection").
        if (i >= 20) {
            if (billing.promoList.Count == 0) {
                WritePremiumSMSNotification(LM("no_item_for_buying"), fromWhere, background, billing);
            } else {
                WritePremiumSMSNotification(LM("no_internet_connection"), fromWhere, background, billing);
            }
        } else {
            FortumoPreminumSmsMarket(fromWhere, background, billing);
        }
    }

    /// <summary>
    /// Shows the SMS send result for 5 s (times UI.timeScaleModifier), then leaves the market for
    /// gameplay or the hero page, the same choice the in-app purchase handlers make.
    /// </summary>
    System.Collections.IEnumerator SMSMessageResponse (string text, string fromWhere, UIObject background) {
        marketPageElementsS = new System.Collections.ArrayList();

        UISprite marketWindow = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        marketWindow.positionFromCenter(0.04f, 0f);
        marketWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        marketPageElementsS.Add(marketWindow);

        UITextInstance marketWindowT = textAugusta.addTextInstance(LM("w_market"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
        marketWindowT.parentUIObject = marketWindow;
        marketWindowT.positionFromTop(0.01f);
        marketPageElementsS.Add(marketWindowT);

        textAugusta.lineWrapWidth = marketWindow.width * 0.6f;
        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
        // Unlike the other wrapped messages, this size is fixed at textScaleSize *
        // backgroundScaleY and ignores text length.
        UITextInstance premiumSMSInfo = textAugusta.addTextInstance(text, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white);
        premiumSMSInfo.alignMode = UITextAlignMode.Center;
        premiumSMSInfo.parentUIObject = marketWindow;
        premiumSMSInfo.positionFromTop(0.25f);
        marketPageElementsS.Add(premiumSMSInfo);
        textAugusta.wrapMode = UITextLineWrapMode.Normal;

        yield return new WaitForSeconds(5 * UI.timeScaleModifier);

        ClearMarketFortumo(fromWhere);
        if (fromWhere == "InGame") {
            FortumoInGame();
        } else {
            ChooseHeroPageButtons(fromWhere, background);
        }
}
    /// <summary>
    /// Destroys each tracked element through whichever of UISprite or UITextInstance it casts to;
    /// entries of neither type are left alone. The list object itself is kept until the next screen
    /// builder replaces it. A null list, before any screen has been built, makes this a no-op.
    /// </summary>
    void ClearMarketFortumo (string fromWhere) {
        if (marketPageElementsS != null) {
            for (int i = 0; i < marketPageElementsS.Count; i++) {
                UISprite o = marketPageElementsS[i] as UISprite;
                if (o != null) {
                    o.destroy();
                } else {
                    UITextInstance t = marketPageElementsS[i] as UITextInstance;
                    if (t != null) {
                        t.destroy();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns from a market opened during play. It calls Pause(false), removes the allScreen
    /// rectangle from rectholder, refreshes the money display through MoneySpriteUpdate and shows
    /// the HUD again.
    /// </summary>
    void FortumoInGame()
    {
        Pause(false);
        rectholder.RemoveRect(allScreen);
        MoneySpriteUpdate();
        UnHideHud();
    }
    //============================================================================================
    /**
 * Quest Propertys
 */
    //============================================================================================

    void SetActiveQuest(int num)
    {
        // Skipped when activeQuests is empty. Otherwise num must still be a valid index into
        // curentlyActive, or the assignment throws IndexOutOfRangeException.
        if (activeQuests.Length > 0)
            curentlyActive[num] = true;
    }
    public void RemoveActiveQuest(int num)
    {
        // No guard here, so num must lie within curentlyActive's bounds.
        curentlyActive[num] = false;
    }
    public void ReplaceObjectOfInteres(int num, string newObj)
    {
        // GameObject.Find returns only an active object with that exact name, or null if there is
        // none, so this slot can end up null.
        activeQuests[num] = GameObject.Find(newObj);
    }

}
