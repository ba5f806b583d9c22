/*
 * Builds the modal inventory panel for one magic skill when a skill entry is selected, and tears
 * it down when it is deselected. The panel has a window sprite with two captions, the selected
 * skill's price, the hero's gold, and a wrapped description. It also shows a horizontal quick bar
 * of the skills whose Hud flags are set, and a row of action buttons. Building, clicking and
 * rebuilding share state through Hud fields: inventoryWindow, inventoryList, quickBarForInventory,
 * textGoldCoinsSelMag, the cached textMagic1 to textMagic10 descriptions, and the shared
 * textAugusta wrap settings. Every action (equip, buy, unequip, picking another skill) calls
 * ClearInventory and then calls InventoryForMagic again, so the panel is always rebuilt from
 * scratch and never patched in place. Which action button is visible follows the purchased flag
 * and whether the skill is already in the quick bar.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public partial class Hud : MonoBehaviour {
      /// <summary>
      /// sender.userData must be a CurentCollected whose nameOfItem converts to an integer skill
      /// id, because several calls below cast and convert it. With selected true the panel is
      /// built; with false it is only cleared. purchased decides whether the buy button or the
      /// equip/unequip pair is offered. The click handlers created here call this method again with
      /// purchased true, so a click always ends with a fresh panel.
      /// </summary>
      private void InventoryForMagic(UIStateButton sender, bool selected, bool purchased) {
        // These locals start as null because the quick-bar handlers defined further down capture
        // them. An anonymous delegate reads a captured variable when it runs, not when it is
        // created, so by the time a quick-bar button is clicked the buttons assigned later in this
        // method are in place.
        UIButton equipB = null;
        UIButton buyB = null;
        UIButton ejectB = null;


        // The caption instances for the three action buttons are declared early for the same
        // reason: the quick-bar handlers hide or show them together with their buttons.
        UITextInstance equipBT = null;
        UITextInstance buyBT = null;
        UITextInstance ejectBT = null;

        // This runs before the selected check, so it happens on both the build path and the clear
        // path.
        rectholder.AddRect(allScreen);
        if (selected) {
           
            UpdateInventoryForMagic();
            // The attack, combat-switch and weapon-switch controls are hidden while the panel is
            // open, and this method never unhides them.
            attackB.hidden = true;

            combatSwitcherTB.hidden = true;
            weaponSwitcherB.hidden = true;
            
        
            // The window sprite sits at depth 2 on uiMix3. It is centred, then scaled by the
            // background factors, and only then moved to 19.5% from the top, so the offset is
            // applied to the scaled sprite.
            inventoryWindow = uiMix3.addSprite("inventory/window.png", 0, 0, 2);
            inventoryWindow.centerize();
            inventoryWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1.0f);

            inventoryWindow.positionFromTop(0.195f);

            // A fresh list replaces any previous children. It collects the text instances created
            // below, including the captions of buttons. The buttons themselves go into
            // inventoryList instead.
            inventoryWindow.children = new ArrayList();

            // inventoryList is created the first time it is needed and is appended to on later
            // builds, so it holds everything this panel adds across both paths.
            if (inventoryList != null)
            {
                inventoryList.Add(inventoryWindow);
            }
            else
            {
                inventoryList = new List<UISprite>();
                inventoryList.Add(inventoryWindow);
            }

            // The two headings at 1% and 46.5% from the top split the window into an upper on-hero
            // area and a lower selected-item area. The description below starts just under the
            // second heading, at 51%.
            UITextInstance inventoryOnHero = textAugusta.addTextInstance(LM("w_inventory_on_hero"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
            inventoryOnHero.parentUIObject = inventoryWindow;
            inventoryOnHero.positionFromTop(0.01f);
            inventoryWindow.children.Add(inventoryOnHero);

            UITextInstance selectedItem = textAugusta.addTextInstance(LM("w_inventory_selected_item"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
            selectedItem.parentUIObject = inventoryWindow;
            selectedItem.positionFromTop(0.465f);
            inventoryWindow.children.Add(selectedItem);

            // The price icon is kept in a field so the quick-bar handlers can re-parent a new
            // price label to it. Tapping it replaces any icon notification with the gold-coins
            // description.
            goldCoinsSelMag = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
            goldCoinsSelMag.parentUIObject = inventoryWindow;
            goldCoinsSelMag.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            goldCoinsSelMag.touchDownSound = click;
            goldCoinsSelMag.positionFromBottomLeft(0.12f, 0.7f);
            goldCoinsSelMag.onTouchUpInside += delegate (UIButton obj) {
                ClearNotificationForIcons();
                NotificationForIcons(constants.ValuesDescriptions("Gold Coins item"));
            };

            inventoryList.Add(goldCoinsSelMag);

            // The price label starts with the sender skill's price. It is stored in a field, not a
            // local, so that after a nested rebuild the quick-bar handlers reach the label of the
            // newest window. positionFromLeft(1.05f) puts the label just past the right edge of
            // its icon.
            textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(System.Convert.ToInt32(((CurentCollected)sender.userData).nameOfItem)).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0,  Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
            textGoldCoinsSelMag.positionFromLeft(1.05f);
            inventoryWindow.children.Add(textGoldCoinsSelMag);

            // desc is reassigned from the skill descriptions before it is used, so the empty
            // string is never displayed.
            string desc = string.Empty;
            // The skill id is parsed once here and captured by the equip and buy handlers for
            // their analytics events.
            int magicId = Convert.ToInt32(((CurentCollected)sender.userData).nameOfItem);
            // The quick-bar heading is placed 28% from the top and 20% from the left, so it reads
            // as a label for the quick bar placed further down.
            UITextInstance textQBar = textAugusta.addTextInstance(LanguageManager.Instance.GetTextValue("lbl_quick_bar"), 0, 0, textScaleSize * backgroundScaleY, 0,  Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
            textQBar.parentUIObject = inventoryWindow;
            textQBar.positionFromTopLeft(0.28f, 0.2f);
            inventoryWindow.children.Add(textQBar);

            desc = constants.SkilsDescriptions(magicId);
            // textAugusta is shared by every label in this file. Wrapping is switched on only
            // around the description, with a line width of 93% of the window; a 500-wide window
            // gives 465. It is switched back off right after, otherwise every later label would
            // wrap as well.
            textAugusta.wrapMode = UITextLineWrapMode.Wrap;
            textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;

            UITextInstance textMagicDesc = textAugusta.addTextInstance(desc, 0, 0, textScaleSize * backgroundScaleY, 0,  Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
            textMagicDesc.parentUIObject = inventoryWindow;
            textMagicDesc.positionFromTop(0.51f);
            inventoryWindow.children.Add(textMagicDesc);

            textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

            // The hero-gold icon sits at 0.6 from the bottom, above the price icon at 0.12, and
            // tapping it shows its own description.
            UIButton goldCoinsOnHero = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
            goldCoinsOnHero.parentUIObject = inventoryWindow;
            goldCoinsOnHero.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            goldCoinsOnHero.touchDownSound = click;
            goldCoinsOnHero.positionFromBottomLeft(0.6f, 0.7f);
            goldCoinsOnHero.onTouchUpInside += delegate (UIButton obj)
            {
                ClearNotificationForIcons();
                NotificationForIcons(constants.ValuesDescriptions("Gold Coins On Hero"));
            };
            inventoryList.Add(goldCoinsOnHero);

            // The balance is read once when the panel is built. Because buying rebuilds the panel,
            // the shown amount is refreshed through that rebuild rather than updated live.
            UITextInstance textGoldCoinsOnHero = textAugusta.addTextInstance(iPc.Money().ToString(), 0, 0, textScaleSize * backgroundScaleY, 0,  Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textGoldCoinsOnHero.parentUIObject = goldCoinsOnHero;
            textGoldCoinsOnHero.positionFromLeft(1.05f);
            inventoryWindow.children.Add(textGoldCoinsOnHero);


            ReadQuickBar();

            // There are ten slots, one per skill. Each slot stays null unless its Hud flag below
            // is true, so the quick bar only contains the skills whose flags are set.
            UIButton ccB01 = null;
            UIButton ccB02 = null;
            UIButton ccB03 = null;
            UIButton ccB04 = null;
            UIButton ccB05 = null;
            UIButton ccB06 = null;
            UIButton ccB07 = null;
            UIButton ccB08 = null;
            UIButton ccB09 = null;
            UIButton ccB10 = null;

            // The padding between quick-bar buttons scales with the round-button height factor and
            // is rounded to an int. A factor of 2 gives 6. A factor of 1.5 gives 4.5, which
            // Convert.ToInt32 rounds to the even value 4.
            int qBarPading = Convert.ToInt32(3f*roundButtonsScaleY);

            quickBarForInventory = new UIHorizontalLayout(qBarPading);
            // The layout gets its own children list. Each button is registered both through
            // addChild and in this list.
            quickBarForInventory.children = new ArrayList();

            // Every quick-bar block below follows the same pattern with its own skill id. It
            // creates a round button with a normal and a selected texture. Its handler switches
            // the current panel to the unequip button, rebuilds the panel for that skill, and
            // refreshes the description and price when the cached description for that id is
            // missing or empty.
            if (devine_touchHud)
            {
                ccB01 = UIButton.create(uiMix1, "magic/active/devine_touch.png", "magic/active/devine_touch_sel.png", 0, 0, 0);
                ccB01.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB01.touchDownSound = click;
                ccB01.onTouchUpInside += delegate (UIButton obj)
                {
                    // These visibility changes act on the action buttons of the panel that is open
                    // now, just before ClearInventory runs. The rebuild that follows then sets
                    // visibility for the new panel by itself.
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();
                    // The nested call builds a new window for skill 2 with purchased true. After
                    // it returns, the field textGoldCoinsSelMag refers to the price label of that
                    // new window.
                    InventoryForMagic(SelectMagicFromInventoryQB(2), true, true);
                    // textMagic2 is a field that caches the description instance for skill 2. The
                    // refresh runs only when that cache is null or has no text sprites left, and
                    // it refills the cache.
                    if (textMagic2 == null || textMagic2.textSprites.Count == 0)
                    {
                        // textMagicDesc is the captured local of the panel that was open when this
                        // button was created, not of the window just built.
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        // The same wrap on, add, wrap off sequence as the main description is
                        // used, so the shared text instance is left in the no-wrap state.
                        textMagic2 = textAugusta.addTextInstance(constants.SkilsDescriptions(2), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic2.parentUIObject = inventoryWindow;
                        textMagic2.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic2);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        // The current price label is cleared and replaced with the price of skill
                        // 2. The new label is re-parented to goldCoinsSelMag, which the nested
                        // build has also reassigned.
                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(2).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                // Each button is added to the layout for positioning and also to its children
                // list.
                quickBarForInventory.addChild(ccB01);
                quickBarForInventory.children.Add(ccB01);
            }
            // Same pattern as above, using id 3 for selection, the textMagic3 cache, the
            // description and the price.
            if (frost_boltHud)
            {
                ccB02 = UIButton.create(uiMix1, "magic/active/frost_bolt.png", "magic/active/frost_bolt_sel.png", 0, 0, 0);
                ccB02.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB02.touchDownSound = click;
                ccB02.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();
                    InventoryForMagic(SelectMagicFromInventoryQB(3), true, true);
                    if (textMagic3 == null || textMagic3.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic3 = textAugusta.addTextInstance(constants.SkilsDescriptions(3), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic3.parentUIObject = inventoryWindow;
                        textMagic3.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic3);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(3).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB02);
                quickBarForInventory.children.Add(ccB02);
            }
            // Same pattern, using id 1 throughout, even though this is the third slot.
            if (irdion_blessingHud)
            {
                ccB03 = UIButton.create(uiMix1, "magic/active/irdion_blessing.png", "magic/active/irdion_blessing_sel.png", 0, 0, 0);
                ccB03.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB03.touchDownSound = click;
                ccB03.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();
                    InventoryForMagic(SelectMagicFromInventoryQB(1), true, true);
                    if (textMagic1 == null || textMagic1.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic1 = textAugusta.addTextInstance(constants.SkilsDescriptions(1), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic1.parentUIObject = inventoryWindow;
                        textMagic1.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic1);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(1).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB03);
                quickBarForInventory.children.Add(ccB03);
            }
            // Same pattern, using id 4 throughout.
            if (stoneHud)
            {
                ccB04 = UIButton.create(uiMix1, "magic/active/stone.png", "magic/active/stone_sel.png", 0, 0, 0);
                ccB04.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB04.touchDownSound = click;
                ccB04.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();
                    InventoryForMagic(SelectMagicFromInventoryQB(4), true, true);
                    if (textMagic4 == null || textMagic4.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic4 = textAugusta.addTextInstance(constants.SkilsDescriptions(4), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic4.parentUIObject = inventoryWindow;
                        textMagic4.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic4);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(4).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB04);
                quickBarForInventory.children.Add(ccB04);
            }
            // Same pattern, using id 6 throughout.
            if (paralysis_stiffHud)
            {
                ccB05 = UIButton.create(uiMix1, "magic/active/paralysis_stiff.png", "magic/active/paralysis_stiff_sel.png", 0, 0, 0);
                ccB05.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB05.touchDownSound = click;
                ccB05.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();
                    InventoryForMagic(SelectMagicFromInventoryQB(6), true, true);
                    if (textMagic6 == null || textMagic6.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic6 = textAugusta.addTextInstance(constants.SkilsDescriptions(6), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic6.parentUIObject = inventoryWindow;
                        textMagic6.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic6);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(6).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB05);
                quickBarForInventory.children.Add(ccB05);
            }
            // This slot is created through UIStateButton.create but stored in a UIButton variable,
            // which compiles because UIStateButton is assignable to UIButton. Its handler uses id
            // 8 throughout.
            if (stormHud)
            {
                ccB06 = UIStateButton.create(uiMix1, "magic/active/storm.png", "magic/active/storm_sel.png", 0, 0, 0);
                ccB06.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB06.touchDownSound = click;
                ccB06.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();

                    InventoryForMagic(SelectMagicFromInventoryQB(8), true, true);
                    if (textMagic8 == null || textMagic8.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic8 = textAugusta.addTextInstance(constants.SkilsDescriptions(8), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic8.parentUIObject = inventoryWindow;
                        textMagic8.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic8);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(8).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB06);
                quickBarForInventory.children.Add(ccB06);
            }
            // Same pattern, using id 9 throughout.
            if (tunderboltHud)
            {
                ccB07 = UIButton.create(uiMix1, "magic/active/tunderbolt.png", "magic/active/tunderbolt_sel.png", 0, 0, 0);
                ccB07.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB07.touchDownSound = click;
                ccB07.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();

                    InventoryForMagic(SelectMagicFromInventoryQB(9), true, true);
                    if (textMagic9 == null || textMagic9.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic9 = textAugusta.addTextInstance(constants.SkilsDescriptions(9), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic9.parentUIObject = inventoryWindow;
                        textMagic9.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic9);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(9).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB07);
                quickBarForInventory.children.Add(ccB07);
            }
            // Same pattern, using id 7 throughout.
            if (yars_pathHud)
            {
                ccB08 = UIButton.create(uiMix1, "magic/active/yars_path.png", "magic/active/yars_path_sel.png", 0, 0, 0);
                ccB08.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB08.touchDownSound = click;
                ccB08.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();

                    InventoryForMagic(SelectMagicFromInventoryQB(7), true, true);
                    if (textMagic7 == null || textMagic7.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic7 = textAugusta.addTextInstance(constants.SkilsDescriptions(7), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic7.parentUIObject = inventoryWindow;
                        textMagic7.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic7);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(7).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB08);
                quickBarForInventory.children.Add(ccB08);
            }
            // Same pattern, using id 10 throughout.
            if (yars_willHud)
            {
                ccB09 = UIButton.create(uiMix1, "magic/active/yars_will.png", "magic/active/yars_will_sel.png", 0, 0, 0);
                ccB09.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB09.touchDownSound = click;
                ccB09.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();

                    InventoryForMagic(SelectMagicFromInventoryQB(10), true, true);
                    if (textMagic10 == null || textMagic10.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic10 = textAugusta.addTextInstance(constants.SkilsDescriptions(10), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic10.parentUIObject = inventoryWindow;
                        textMagic10.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic10);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(10).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB09);
                quickBarForInventory.children.Add(ccB09);
            }
            // Same pattern, using id 5 throughout.
            if (yars_wrathHud)
            {
                ccB10 = UIButton.create(uiMix1, "magic/active/yars_wrath.png", "magic/active/yars_wrath_sel.png", 0, 0, 0);
                ccB10.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
                ccB10.touchDownSound = click;
                ccB10.onTouchUpInside += delegate (UIButton obj)
                {
                    equipB.hidden = true;
                    equipBT.hidden = true;
                    buyB.hidden = true;
                    buyBT.hidden = true;
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    ClearInventory();
                    InventoryForMagic(SelectMagicFromInventoryQB(5), true, true);
                    if (textMagic5 == null || textMagic5.textSprites.Count == 0)
                    {
                        textMagicDesc.clear();
                        ClearTextForMagicInventory();

                        textAugusta.wrapMode = UITextLineWrapMode.Wrap;
                        textAugusta.lineWrapWidth = inventoryWindow.width * 0.93f;
                        textMagic5 = textAugusta.addTextInstance(constants.SkilsDescriptions(5), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Top);
                        textMagic5.parentUIObject = inventoryWindow;
                        textMagic5.positionFromTop(0.51f);
                        inventoryWindow.children.Add(textMagic5);

                        textAugusta.wrapMode = UITextLineWrapMode.NoWrap;

                        textGoldCoinsSelMag.clear();

                        textGoldCoinsSelMag = textAugusta.addTextInstance(MagicSkillPrice(5).ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
                        textGoldCoinsSelMag.parentUIObject = goldCoinsSelMag;
                        textGoldCoinsSelMag.positionFromLeft(1.05f);
                        inventoryWindow.children.Add(textGoldCoinsSelMag);
                    }
                };

                quickBarForInventory.addChild(ccB10);
                quickBarForInventory.children.Add(ccB10);
            }

            // The layout is sized to its final content only after every enabled button has been
            // added. It is then parented to the window and offset 8% from the top and 2% from the
            // left. With no flags set it holds no buttons.
            quickBarForInventory.matchSizeToContentSize();
            quickBarForInventory.parentUIObject = inventoryWindow;
            quickBarForInventory.positionFromTopLeft(0.08f, 0.02f); 

            // Paid builds use the wide button texture. Free builds use the narrow one, which
            // leaves room for the extra exchange and market buttons created only in free builds.
            if (constants.PAID)
            {
                equipB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            }
            else
            {
                equipB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
            }
            equipB.parentUIObject = inventoryWindow;
            equipB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            equipB.touchDownSound = click;
            // The equip, buy and unequip buttons all sit at the same bottom-left spot. Exactly one
            // of them is revealed by the purchased block near the end of this method.
            equipB.positionFromBottomLeft(0.014f, 0.015f);
            // Equipping puts magicId into the quick bar and then rebuilds. The rebuild runs with
            // purchased true and marks the sender as state 1 and on the hero beforehand, so the
            // new panel checks InQuickBar again and shows the unequip button when the skill is now
            // in the quick bar.
            equipB.onTouchUpInside += delegate (UIButton obj)
            {
                EquipInventoryQuickBar(magicId);
                ClearInventory();
                sender.state = 1;
                ((CurentCollected)sender.userData).onHero = true;
                InventoryForMagic(sender, true, true);
                    // FLURRY: Equip Magic
                    Hashtable equipMagic = new Hashtable();
                    equipMagic.Add("Item", SkillsConstants.NameOfMagicById(magicId));
                    FlurryManager.logEvent("Equip Magic", equipMagic);
            };
            // Hidden until the purchased or in-quick-bar check at the end decides which action
            // button to reveal. The caption is hidden the same way.
            equipB.hidden = true;

            inventoryList.Add(equipB);

            equipBT = textAugusta.addTextInstance(LM("btn_inventory_equip"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0,  Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            equipBT.parentUIObject = equipB;
            equipBT.positionFromCenter(0, 0);
            inventoryWindow.children.Add(equipBT);
            equipBT.hidden = true;

            if (constants.PAID)
            {
                buyB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            }
            else
            {
                buyB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
            }
            buyB.parentUIObject = inventoryWindow;
            buyB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            buyB.touchDownSound = click;
            buyB.positionFromBottomLeft(0.014f, 0.015f);
            // Buying re-parses the id from sender.userData rather than using magicId. Both come
            // from the same nameOfItem.
            buyB.onTouchUpInside += delegate (UIButton obj)
            {
                // The comparison is inclusive, so a price of 100 with 100 gold succeeds and a
                // balance of 99 does not. After a successful purchase the panel is rebuilt as
                // owned, so the equip or unequip button replaces buy.
                if (MagicSkillPrice(System.Convert.ToInt32(((CurentCollected)sender.userData).nameOfItem)) <= iPc.Money())
                {
                    BuyMagicSkill(System.Convert.ToInt32(((CurentCollected)sender.userData).nameOfItem));
                    ClearInventory();
                    sender.state = 1;
                    ((CurentCollected)sender.userData).onHero = true;
                    InventoryForMagic(sender, true, true);
                        // FLURRY Event: OnClick on Item_Bought
                        Hashtable ItemBought = new Hashtable();
                        ItemBought.Add("Item", SkillsConstants.NameOfMagicById(magicId));
                        // Coins is read after BuyMagicSkill and after the rebuild, so the event
                        // records the balance left after the purchase, not the balance before it.
                        ItemBought.Add("Coins", iPc.Money().ToString());
                        FlurryManager.logEvent("Item_Bought", ItemBought);
                }
                else
                {
                    ClearNotification();
                    // When gold is short, the general notification is cleared and the localized
                    // not-enough-money message is shown with a duration argument of 5.
                    Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY"), 5f);
                }
            };
            buyB.hidden = true;

            inventoryList.Add(buyB);

            buyBT = textAugusta.addTextInstance(LM("btn_inventory_buy"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0,  Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            buyBT.parentUIObject = buyB;
            buyBT.positionFromCenter(0, 0);
            inventoryWindow.children.Add(buyBT);
            buyBT.hidden = true;

            if (constants.PAID)
            {
                ejectB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            }
            else
            {
                ejectB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
            }
            ejectB.parentUIObject = inventoryWindow;
            ejectB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            ejectB.touchDownSound = click;
            ejectB.positionFromBottomLeft(0.014f, 0.015f);
            ejectB.onTouchUpInside += delegate (UIButton obj)
            {
                // Unequipping removes the skill from the quick bar and rebuilds with purchased
                // true. The end check then finds it absent from the quick bar and reveals the
                // equip button instead.
                RemoveFromQuickBar(Convert.ToInt32(((CurentCollected)sender.userData).nameOfItem));
                ClearInventory();
                sender.state = 1;
                ((CurentCollected)sender.userData).onHero = true;
                InventoryForMagic(sender,true, true);
            };
            ejectB.hidden = true;

            inventoryList.Add(ejectB);

            ejectBT = textAugusta.addTextInstance(LM("btn_inventory_unequip"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            ejectBT.parentUIObject = ejectB;
            ejectBT.positionFromCenter(0, 0);
            inventoryWindow.children.Add(ejectBT);
            ejectBT.hidden = true;

            // Both stay null in paid builds. Every later use of them sits behind a !constants.PAID
            // check, including the layout chaining at the end of this method.
            UIButton exchangeB = null;
            UIButton marketB = null;
            if (!constants.PAID) {
                exchangeB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
                exchangeB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                exchangeB.touchDownSound = click;
                // The exchange button logs its event and opens the exchange screen. Its position
                // is set only later, when it is chained to the visible action button.
                exchangeB.onTouchUpInside += delegate(UIButton obj) {
                    FlurryManager.logEvent("Exchange_From_Inventory");
                    Exchange();
                };
                inventoryList.Add(exchangeB);

                UITextInstance exchangeT = textAugusta.addTextInstance(LM("btn_exchange_convert_gems"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
                exchangeT.parentUIObject = exchangeB;
                exchangeT.positionFromCenter(0, 0);
                inventoryWindow.children.Add(exchangeT);

                marketB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
                marketB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                marketB.touchDownSound = click;
                marketB.onTouchUpInside += delegate(UIButton obj) {
                    FlurryManager.logEvent("Market_From_Inventory");
                    ClearNotification();
                    // Unless the FORTUMO flag is set, the backpack is cleared and its toggle reset
                    // to state 0. The HUD and quick bar are hidden and shown again, the game is
                    // unpaused with Pause(false), and a Google Play billing activity is started.
                    if (!constants.FORTUMO)
                    {
                        ClearBackPackSCV("All");
                        backPackSB.state = 0;
                        HideHud();
                        UnHideHud();
                        HideQuickbar();
                        UnHideQuickbar();
                        Pause(false);
                        GooglePlayBilling gpb = new GooglePlayBilling();
                        gpb.StartActivity();
                    }
                    else
                    {
                        // With the FORTUMO flag set, the in-game MarketFortumo flow opens instead,
                        // with a null second argument.
                        MarketFortumo("InGame", null);
                    }
                };
                inventoryList.Add(marketB);

                UITextInstance marketT = textAugusta.addTextInstance(LM("btn_exchange_get_gems"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
                marketT.parentUIObject = marketB;
                marketT.positionFromCenter(0, 0);
                inventoryWindow.children.Add(marketT);
            }            

            

            // cancelB is assigned on both paths of the PAID check and gets its parent in every
            // branch below, so it is always attached before use.
            UIButton cancelB;
            
            if (constants.PAID)
            {
                cancelB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            }
            else
            {
                cancelB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
            }
            cancelB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            cancelB.touchDownSound = click;
            // Cancelling clears the panel and then starts the time-scaled backpack clearing
            // coroutine with true, closing the inventory without rebuilding it.
            cancelB.onTouchUpInside += delegate (UIButton obj) {
                ClearInventory();
                StartCoroutine(ClearBackPackSCVTimeScaled(true));
            };
            inventoryList.Add(cancelB);

            UITextInstance cancelT = textAugusta.addTextInstance(LM("btn_inventory_cancel"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            cancelT.parentUIObject = cancelB;
            cancelT.positionFromCenter(0, 0);
            inventoryWindow.children.Add(cancelT);

            // Exactly one action button is revealed here, and the other buttons are chained to its
            // right. In a paid build the row is action then cancel. In a free build the row is
            // action, exchange, cancel, with market placed relative to exchange.
            if (purchased)
            {
                // For an owned skill, being in the quick bar decides between unequip and equip.
                // The id is parsed from sender.userData again.
                if (InQuickBar(System.Convert.ToInt32(((CurentCollected)sender.userData).nameOfItem)))
                {
                    ejectB.hidden = false;
                    ejectBT.hidden = false;
                    if (constants.PAID)
                    {
                        cancelB.parentUIObject = ejectB;
                    }
                    else {
                        exchangeB.parentUIObject = ejectB;
                        // positionFromLeft(1.015f) places a button just past the right edge of its
                        // parent, so each re-parenting step extends the row one slot to the right.
                        exchangeB.positionFromLeft(1.015f);
                        cancelB.parentUIObject = exchangeB;
                    }
                    
                    // This runs in both build types. cancelB's parent is either the action button
                    // or exchangeB, so it always ends up as the last slot of the row.
                    cancelB.positionFromLeft(1.015f);
                }
                else
                {
                    equipB.hidden = false;
                    equipBT.hidden = false;
                    if (constants.PAID)
                    {
                        cancelB.parentUIObject = equipB;
                    }
                    else {
                        exchangeB.parentUIObject = equipB;
                        exchangeB.positionFromLeft(1.015f);
                        cancelB.parentUIObject = exchangeB;
                    }
                    
                    cancelB.positionFromLeft(1.015f);
                    
                }               
            }
            else
            {
                // A skill not yet purchased shows only the buy button, with cancel, and in free
                // builds exchange, chained to its right.
                buyB.hidden = false;
                buyBT.hidden = false;
                if (constants.PAID)
                {
                    cancelB.parentUIObject = buyB;
                } else {
                    exchangeB.parentUIObject = buyB;
                    exchangeB.positionFromLeft(1.015f);
                    cancelB.parentUIObject = exchangeB;
                }
                
                cancelB.positionFromLeft(1.015f);
            }
            if (!constants.PAID) {
                // The market button is anchored to exchangeB, which the branch above has already
                // positioned. A bottom offset of 7.2 relative to that parent stacks it apart from
                // the row instead of extending it.
                marketB.parentUIObject = exchangeB;
                marketB.positionFromBottom(7.2f);
            }
        }
        else
        {
            // On deselection no UI is built. The panel is only cleared, after the rect was added
            // at the top of the method.
            ClearInventory();
        }
    }
}
