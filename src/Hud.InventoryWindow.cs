/*
 * Builds the detail window for a backpack item when its button is toggled, and clears it when the
 * button is released. Inventory reads the clicked entry from the button's userData, checks whether
 * it matches the item in the hero's slot of the same type, and finds its index in the backpack
 * list. When selected, it hides the combat buttons and draws two stat blocks: one for the clicked
 * item, placed near the bottom, and one for the equipped item of the same type, placed above it.
 * It then adds equip, buy, unequip and cancel buttons, plus two gem buttons when constants.PAID is
 * false, and hides the buttons that the purchased and canBeRemoved flags rule out. The button
 * handlers change the hero's inventory through iPc and then close the window or rebuild it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

public partial class Hud : MonoBehaviour
{
    /// <summary>
    /// sender carries the clicked CurentCollected in userData. selected opens the window when true
    /// and clears it when false. purchased tells whether the item is already owned; for "Other"
    /// items it is replaced by info.onHero. The buy handler below calls this method again with
    /// purchased set to true, so one method serves both the first opening and the rebuild after a
    /// purchase.
    /// </summary>
    private void Inventory(UIStateButton sender, bool selected, bool purchased)
    {
        // UpdateInventory and rectholder.AddRect(allScreen) run before the selected check, so they
        // happen on both the opening path and the closing path.
        UpdateInventory();
        rectholder.AddRect(allScreen);
        // The cast throws InvalidCastException if userData holds anything else. Every button
        // handler created below captures info, so each one acts on this single entry even if it is
        // tapped much later.
        var info = (CurentCollected)sender.userData;

        // These four are filled only in the equipped-item half, from data.ReturnData for the
        // hero's current item. Each stays null when its slot is null or holds its Empty
        // placeholder name, and a null value leads to blank texts or default values in the
        // display.
        CurCollect weaponData = null;
        CurCollect armorData = null;
        CurCollect shieldData = null;
        CurCollect bowData = null;

        // This is true only when the clicked item's name equals the name of the hero's item in the
        // slot for that type. It selects the unequip layout at the end. "Other" items match no
        // case in the switch, so for them it stays false.
        bool canBeRemoved = false;

        //find if the clicked item is on hero
        switch (info.typeOfItem)
        {
            case "Weapon":
                // Only names are compared. A null slot or a different name leaves canBeRemoved
                // false; the same null-then-name guard repeats for Armor, Shield and Bow against
                // their own slots.
                if(onHeroWeapon != null && info.nameOfItem == onHeroWeapon.nameOfItem)
                    canBeRemoved = true;
                break;
            case "Armor":
                if (onHeroArmor != null && info.nameOfItem == onHeroArmor.nameOfItem)
                    canBeRemoved = true;
                break;
            case "Shield":
                if (onHeroShield != null && info.nameOfItem == onHeroShield.nameOfItem)
                    canBeRemoved = true;
                break;
            case "Bow":
                if (onHeroBow != null && info.nameOfItem == onHeroBow.nameOfItem)
                    canBeRemoved = true;
                break;
        }

        // posInList is captured by the equip handler and passed to EquipRightHand, EquipLeftHand,
        // EquipTorso, EquipBow or the consume calls. The loop does not break, so the last match
        // wins. Example: for a backpack of [Axe, Bow, Axe] with Axe clicked, the index goes 0 and
        // then 2, and ends at 2. With no match it stays at 0.
        int posInList = 0;
        // find position in list
        ArrayList backPack = iPc.GetObjectsFromArray();
        for (int i = 0; i < backPack.Count; i++)
        {
            if (((CurentCollected)backPack[i]).nameOfItem == info.nameOfItem)
                posInList = i;
        }

        // The opening branch runs through these steps in order: window and headings, clicked-item
        // icons, equipped-item icons, action buttons, and finally a layout step that hides buttons
        // and chains them to one another.
        if (selected)
        {
            // The attack, combat-switcher and weapon-switcher buttons are hidden for as long as
            // the window is built. This branch does not unhide them.
            attackB.hidden = true;
            combatSwitcherTB.hidden = true;
            weaponSwitcherB.hidden = true;

            // The window sprite comes from uiMix3 while the icons and buttons come from uiMix1. It
            // is centred, scaled by backgroundScaleX and backgroundScaleY like every element
            // below, and then moved 0.19 down from the top.
            inventoryWindow = uiMix3.addSprite("inventory/window.png", 0, 0, 2);
            inventoryWindow.centerize();
            inventoryWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            inventoryWindow.positionFromTop(0.19f);
            // The window gets a new children list each time it opens. Every text instance created
            // below is appended to it, while the buttons go into inventoryList.
            inventoryWindow.children = new ArrayList();

            // inventoryList is created on first use. In each opening the window sprite is added
            // before any button, and each icon and button created below is appended after it.
            if (inventoryList != null)
            {
                inventoryList.Add(inventoryWindow);
            }
            else
            {
                inventoryList = new List<UISprite>();
                inventoryList.Add(inventoryWindow);
            }

            // The headings are localized through LM. The on-hero heading sits at 0.01 from the
            // window top and the selected-item heading at 0.465. Together they split the window
            // into the equipped block (the 0.6 and 0.78 rows from the bottom) and the clicked-item
            // block (the 0.15 and 0.33 rows).
            UITextInstance inventoryOnHero = textAugusta.addTextInstance(LM("w_inventory_on_hero"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
            inventoryOnHero.parentUIObject = inventoryWindow;
            inventoryOnHero.positionFromTop(0.01f);
            inventoryWindow.children.Add(inventoryOnHero);

            UITextInstance inventorySelectedItem = textAugusta.addTextInstance(LM("w_inventory_selected_item"), 0, 0, TScaleSizeWindow * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
            inventorySelectedItem.parentUIObject = inventoryWindow;
            inventorySelectedItem.positionFromTop(0.465f);
            inventoryWindow.children.Add(inventorySelectedItem);

            // ICONS =============================================================================////////
            UIButton statDishIcon = null;
            // These icon locals are shared by the type blocks that follow. More than one block can
            // run for a type: "Shield" runs both the modifier-row block and the defence-row block.
            // In that case armorIcon is reassigned, and earlier buttons stay in inventoryList
            // after the local moves on.
            UIButton armorIcon = null;
            UIButton priceIcon = null;
            UIButton typeIcon = null;
            UIButton quantityIconIcon = null;
            UIButton strenghtIconIcon = null;

            // Every stat in the clicked-item block comes from this one lookup, keyed by prefab
            // name, item name and type. The equipped-item block uses separate lookups on the
            // hero's slot entries.
            CurCollect itemData = data.ReturnData(info.CollectPerabName, info.nameOfItem, info.typeOfItem);

            // This block handles consumables. It shows a row of quantity, price and name instead
            // of combat stats.
            if (info.typeOfItem == "Other")
            {
                // For "Other" items the caller's flag is discarded. Only info.onHero then decides
                // between the equip (use) layout and the buy layout, and because canBeRemoved is
                // always false here, the unequip layout never appears for consumables.
                purchased = false;
                if (info.onHero) purchased = true;

                // The quantity icon anchors the row. The price icon, the quantity text and the
                // name text are all parented to it, so its position at (0.15, 0.05) from the
                // bottom left moves the whole row.
                quantityIconIcon = UIButton.create(uiMix1, "inventory/health_magic.png", "inventory/health_magic.png", 0, 0, 1);
                quantityIconIcon.parentUIObject = inventoryWindow;
                quantityIconIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                quantityIconIcon.touchDownSound = click;
                quantityIconIcon.positionFromBottomLeft(0.15f, 0.05f);
                // Each icon's tap handler first clears any open icon notification and then shows
                // the text stored under its key in constants.ValuesDescriptions. Every icon below
                // follows this pattern with its own key.
                quantityIconIcon.onTouchUpInside += (obj) => {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("Quantity of"));
                };

                inventoryList.Add(quantityIconIcon);

                priceIcon = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
                priceIcon.parentUIObject = quantityIconIcon;
                priceIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                priceIcon.touchDownSound = click;
                // The price icon is offset 6 from its parent. The attack icon in the weapon row
                // uses 3, and with both parented to the same first icon this keeps the icons in a
                // fixed order.
                priceIcon.positionFromLeft(6f);
                priceIcon.onTouchUpInside += (obj) => {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("Gold Coins item"));
                };

                inventoryList.Add(priceIcon);

                // Concatenating with "" converts the price to a string. The value sits 1.05 from
                // the coin icon, the same offset used for most stat texts in this window.
                UITextInstance priceUIHealth = textAugusta.addTextInstance(""+itemData.GetPrice(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                priceUIHealth.parentUIObject = priceIcon;
                priceUIHealth.positionFromLeft(1.05f);
                inventoryWindow.children.Add(priceUIHealth);

                UITextInstance UIQuantityOf = textAugusta.addTextInstance("" + itemData.GetQuantityOf(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                UIQuantityOf.parentUIObject = quantityIconIcon;
                UIQuantityOf.positionFromLeft(1.05f);
                inventoryWindow.children.Add(UIQuantityOf);

                UITextInstance UIText = textAugusta.addTextInstance("" + itemData.GetName(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                UIText.parentUIObject = quantityIconIcon;
                UIText.positionFromTopLeft(-0.4f, -0.35f);
               
                inventoryWindow.children.Add(UIText);
            }

            // "Weapon", "Shield" and "Bow" share one row at (0.15, 0.05): defence modifier, attack
            // modifier and price. Only the getters differ by type. statDishIcon, created here,
            // becomes the parent for the weapon and bow type icons further down.
            if (info.typeOfItem == "Weapon" || info.typeOfItem == "Shield" || info.typeOfItem == "Bow")
            {
                statDishIcon = UIButton.create(uiMix1, "inventory/stit30x30mod.png", "inventory/stit30x30mod.png", 0, 0, 1);
                statDishIcon.parentUIObject = inventoryWindow;
                statDishIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                statDishIcon.touchDownSound = click;
                statDishIcon.positionFromBottomLeft(0.15f, 0.05f);
                statDishIcon.onTouchUpInside += (obj) => {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("defence modifier"));
                };

                inventoryList.Add(statDishIcon);

                // Here armorIcon holds the attack-modifier icon. It is parented to statDishIcon
                // and offset 3 along the row.
                armorIcon = UIButton.create(uiMix1, "inventory/atak2novo.png", "inventory/atak2novo.png", 0, 0, 1);
                armorIcon.parentUIObject = statDishIcon;
                armorIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                armorIcon.touchDownSound = click;

                armorIcon.positionFromLeft(3f);
                
                armorIcon.onTouchUpInside += (obj) => {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("attack modifier"));
                };
                inventoryList.Add(armorIcon);

                priceIcon = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
                priceIcon.parentUIObject = statDishIcon;
                priceIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                priceIcon.touchDownSound = click;
                priceIcon.positionFromLeft(6f);
                priceIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("Gold Coins item"));
                };

                inventoryList.Add(priceIcon);

                string defencemod = string.Empty;
                string attackmod = string.Empty;

                // Weapons and bows both read GetWDefenceModifier and GetWAttackModifier, while
                // shields use the shield getters. A type outside the three would leave both
                // strings empty.
                if (info.typeOfItem == "Weapon")
                {
                    defencemod = itemData.GetWDefenceModifier().ToString();
                    attackmod = itemData.GetWAttackModifier().ToString();
                }
                else if (info.typeOfItem == "Shield")
                {
                    defencemod = itemData.GetShieldDefenceModifier().ToString();
                    attackmod = itemData.GetShieldAttackModifier().ToString();
                }
                else if (info.typeOfItem == "Bow")
                {
                    defencemod = itemData.GetWDefenceModifier().ToString();
                    attackmod = itemData.GetWAttackModifier().ToString();
                }

                // The defence value hangs off statDishIcon, the attack value off armorIcon and the
                // price off priceIcon, each 1.05 from its parent.
                UITextInstance defenceModifierUI = textAugusta.addTextInstance(defencemod, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                defenceModifierUI.parentUIObject = statDishIcon;
                defenceModifierUI.positionFromLeft(1.05f);
                inventoryWindow.children.Add(defenceModifierUI);

                UITextInstance attackModifierUI = textAugusta.addTextInstance(attackmod, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                attackModifierUI.parentUIObject = armorIcon;
                attackModifierUI.positionFromLeft(1.05f);
                inventoryWindow.children.Add(attackModifierUI);

                UITextInstance UIMoney = textAugusta.addTextInstance("" + itemData.GetPrice(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                UIMoney.parentUIObject = priceIcon;
                UIMoney.positionFromLeft(1.05f);
                inventoryWindow.children.Add(UIMoney);


            }

            // This block adds a second line for weapons only: a one- or two-handed icon, the
            // weapon name, GetTP, and a strength icon with GetTP_ST.
            if (info.typeOfItem == "Weapon")
            {
                // GetCanUseShield picks the icon. True shows the one-handed sprite with the "one
                // handed" description, and false shows the two-handed sprite.
                if (itemData.GetCanUseShield())
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/one_handed_icon.png", "inventory/one_handed_icon.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("one handed"));
                    };
                }
                else
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/two_handed_icon.png", "inventory/two_handed_icon.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) => {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("two handed"));
                    };
                }
                // The type icon is parented to statDishIcon, which the shared-row block above
                // created. This block therefore relies on that block having already run for
                // "Weapon".
                typeIcon.parentUIObject = statDishIcon;
                typeIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                typeIcon.touchDownSound = click;
                typeIcon.positionFromBottomLeft(1.5f, 3f);

                inventoryList.Add(typeIcon);

                // The name is placed 1 from the right of the type icon and the GetTP text 1 from
                // its left, so the two texts sit on either side of the same icon.
                UITextInstance textNameOfItem = textAugusta.addTextInstance(info.nameOfItem, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textNameOfItem.parentUIObject = typeIcon;
                textNameOfItem.positionFromRight(1f);
                inventoryWindow.children.Add(textNameOfItem);

                UITextInstance textWTP = textAugusta.addTextInstance(itemData.GetTP(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textWTP.parentUIObject = typeIcon;
                textWTP.positionFromLeft(1f);
                inventoryWindow.children.Add(textWTP);

                strenghtIconIcon = UIButton.create(uiMix1, "inventory/strenght.png", "inventory/strenght.png", 0, 0, 1);
                strenghtIconIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("strength modifier"));
                };
                strenghtIconIcon.parentUIObject = typeIcon;
                strenghtIconIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                strenghtIconIcon.touchDownSound = click;
                // The strength icon is a child of the type icon, and its GetTP_ST value is a child
                // of the strength icon at 0.82. The whole group therefore moves with statDishIcon.
                strenghtIconIcon.positionFromLeft(1.75f);

                inventoryList.Add(strenghtIconIcon);

                UITextInstance weaponSTPStatValue = textAugusta.addTextInstance(itemData.GetTP_ST(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                weaponSTPStatValue.parentUIObject = strenghtIconIcon;
                weaponSTPStatValue.positionFromLeft(.82f);
                inventoryWindow.children.Add(weaponSTPStatValue);
            }

            if (info.typeOfItem == "Bow")
            {
                // GetBowType selects the arrow icon and description key: 0 for
                // arrow/"normalArrow", 1 for fire_arrow/"fireArrow", 2 for ice_arrow/"iceArrow"
                // and 3 for toxic_arrow/"toxicArrow". For example, a bow that returns 2 loads the
                // ice_arrow sprite and shows the "iceArrow" text when tapped.
                int bowTypeId = itemData.GetBowType();

                if (bowTypeId == 0)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/arrow.png", "inventory/arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("normalArrow"));
                    };
                }
                   
                else if (bowTypeId == 1)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/fire_arrow.png", "inventory/fire_arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("fireArrow"));
                    };
                }
                else if (bowTypeId == 2)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/ice_arrow.png", "inventory/ice_arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("iceArrow"));
                    };
                }
                else if (bowTypeId == 3)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/toxic_arrow.png", "inventory/toxic_arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("toxicArrow"));
                    };
                }

                // As in the weapon block, the type icon is parented to statDishIcon from the
                // shared row, at (1.5, 3).
                typeIcon.parentUIObject = statDishIcon;
                typeIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                typeIcon.touchDownSound = click;
                typeIcon.positionFromBottomLeft(1.5f, 3f);

                inventoryList.Add(typeIcon);

                UITextInstance textBowName = textAugusta.addTextInstance(info.nameOfItem, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textBowName.parentUIObject = typeIcon;
                textBowName.positionFromRight(1f);
                inventoryWindow.children.Add(textBowName);

                // The bow's attack value goes 1 from the left of the type icon, and its name 1
                // from the right.
                UITextInstance textBowAttackValue = textAugusta.addTextInstance(itemData.GetBowAttack().ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textBowAttackValue.parentUIObject = typeIcon;
                textBowAttackValue.positionFromLeft(1f);
                inventoryWindow.children.Add(textBowAttackValue);

            }

            // "Shield" and "Armor" get a defence-rating row at 0.33, above the modifier row. A
            // shield therefore shows both rows, and armor shows only this one.
            if (info.typeOfItem == "Shield" || info.typeOfItem == "Armor")
            {
                // armorIcon now becomes the defence icon. For a shield, the attack icon assigned
                // earlier stays on screen and in inventoryList; only the local variable is reused.
                armorIcon = UIButton.create(uiMix1, "inventory/defense.png", "inventory/defense.png", 0, 0, 1);
                armorIcon.parentUIObject = inventoryWindow;
                armorIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                armorIcon.touchDownSound = click;
                armorIcon.positionFromBottomLeft(0.33f, 0.05f);
                armorIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("defence"));
                };

                inventoryList.Add(armorIcon);
                string defenece = string.Empty;

                // Shields read GetShieldArmorRating and armor reads GetArmorRating. The name is
                // then placed at a negative offset from the defence icon.
                if (info.typeOfItem == "Shield")
                {
                    defenece = itemData.GetShieldArmorRating().ToString();
                }
                else
                {
                    defenece = itemData.GetArmorRating().ToString();
                }

                UITextInstance defenceModifierUI = textAugusta.addTextInstance("" + defenece, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                defenceModifierUI.parentUIObject = armorIcon;
                defenceModifierUI.positionFromLeft(1.05f);
                inventoryWindow.children.Add(defenceModifierUI);

                UITextInstance armorText = textAugusta.addTextInstance(info.nameOfItem, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                armorText.parentUIObject = armorIcon;
                armorText.positionFromTopLeft(-0.4f, -0.4f);
                inventoryWindow.children.Add(armorText);

                // Armor has no shared-row price, so its coin icon is added here as a child of the
                // defence icon at (1.75, 6).
                if (info.typeOfItem == "Armor")
                {
                    priceIcon = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
                    priceIcon.parentUIObject = armorIcon;
                    priceIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                    priceIcon.touchDownSound = click;
                    priceIcon.positionFromTopLeft(1.75f, 6f);
                    priceIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("Gold Coins item"));
                    };

                    inventoryList.Add(priceIcon);

                    UITextInstance UIMoney = textAugusta.addTextInstance("" + itemData.GetPrice(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                    UIMoney.parentUIObject = priceIcon;
                    UIMoney.positionFromLeft(1.05f);
                    inventoryWindow.children.Add(UIMoney);
                }
            }


            // ICONS ON HERO ====================================================================////////
            
            armorIcon = null;
            // The icon locals are reset before the equipped-item half. Each block there creates
            // its own icons before parenting to them, so none of the clicked-item icons becomes a
            // parent in the upper rows.
            statDishIcon = null;
            strenghtIconIcon = null;
            typeIcon = null;
            priceIcon = null;

            // For consumables the upper block shows only the hero's coin total from iPc.Money(),
            // under the "Gold Coins On Hero" description. No equipped item is involved.
            if (info.typeOfItem == "Other")
            {
                priceIcon = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
                priceIcon.parentUIObject = inventoryWindow;
                priceIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                priceIcon.touchDownSound = click;
                priceIcon.positionFromBottomLeft(0.6f, 0.7f);
                priceIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("Gold Coins On Hero"));
                };

                inventoryList.Add(priceIcon);

                UITextInstance priceUIOnHero = textAugusta.addTextInstance(""+iPc.Money(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                priceUIOnHero.parentUIObject = priceIcon;
                priceUIOnHero.positionFromLeft(1.05f);
                inventoryWindow.children.Add(priceUIOnHero);
            }

            // This row repeats the clicked-item modifier row at 0.6 from the bottom. Its values
            // come from the hero's equipped item of the clicked type, and its coin text shows the
            // hero's money instead of a price.
            if (info.typeOfItem == "Weapon" || info.typeOfItem == "Shield" || info.typeOfItem == "Bow")
            {
                statDishIcon = UIButton.create(uiMix1, "inventory/stit30x30mod.png", "inventory/stit30x30mod.png", 0, 0, 1);
                statDishIcon.parentUIObject = inventoryWindow;
                statDishIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                statDishIcon.touchDownSound = click;
                statDishIcon.positionFromBottomLeft(0.6f, 0.05f);
                statDishIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("defence modifier"));
                };

                inventoryList.Add(statDishIcon);

                armorIcon = UIButton.create(uiMix1, "inventory/atak2novo.png", "inventory/atak2novo.png", 0, 0, 1);
                armorIcon.parentUIObject = statDishIcon;
                armorIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                armorIcon.touchDownSound = click;
                armorIcon.positionFromBottom(.45f, 3f);
                armorIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("attack modifier"));
                };

                inventoryList.Add(armorIcon);

                priceIcon = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
                priceIcon.parentUIObject = statDishIcon;
                priceIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                priceIcon.touchDownSound = click;
                priceIcon.positionFromLeft(6f);
                priceIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("Gold Coins On Hero"));
                };

                inventoryList.Add(priceIcon);

                string defencemod = string.Empty;
                string attackmod = string.Empty;

                if (info.typeOfItem == "Weapon")
                {
                    // A null slot or the name "EmptyWeapon" counts as nothing equipped. No lookup
                    // happens, weaponData stays null, and both modifier texts are left empty.
                    // "EmptyShield", "EmptyBow" and "EmptyArmor" guard the other slots in the same
                    // way.
                    if (onHeroWeapon != null && onHeroWeapon.nameOfItem != "EmptyWeapon") {
                        weaponData = data.ReturnData(onHeroWeapon.CollectPerabName, onHeroWeapon.nameOfItem, onHeroWeapon.typeOfItem);
                    }
                    if (weaponData != null)
                    {
                        defencemod = weaponData.GetWDefenceModifier().ToString();
                        attackmod = weaponData.GetWAttackModifier().ToString();
                    } 
                }
                else if (info.typeOfItem == "Shield")
                {
                    if (onHeroShield != null && onHeroShield.nameOfItem != "EmptyShield") {
                        shieldData = data.ReturnData(onHeroShield.CollectPerabName, onHeroShield.nameOfItem, onHeroShield.typeOfItem);
                    }
                    if (shieldData != null)
                    {
                       defencemod = shieldData.GetShieldDefenceModifier().ToString();
                       attackmod = shieldData.GetShieldAttackModifier().ToString();
                    }
                    
                }
                else if (info.typeOfItem == "Bow")
                {
                    if (onHeroBow != null && onHeroBow.nameOfItem != "EmptyBow") {
                        bowData = data.ReturnData(onHeroBow.CollectPerabName, onHeroBow.nameOfItem, onHeroBow.typeOfItem);
                    }
                    if (bowData != null)
                    {
                        defencemod = bowData.GetWDefenceModifier().ToString();
                        attackmod = bowData.GetWAttackModifier().ToString();
                    }
                }

                UITextInstance defenceModifierUI = textAugusta.addTextInstance(defencemod, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                defenceModifierUI.parentUIObject = statDishIcon;
                defenceModifierUI.positionFromLeft(1.05f);
                inventoryWindow.children.Add(defenceModifierUI);

                UITextInstance attackModifierUI = textAugusta.addTextInstance(attackmod, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                attackModifierUI.parentUIObject = armorIcon;
                attackModifierUI.positionFromLeft(1.05f);
                inventoryWindow.children.Add(attackModifierUI);

                // Unlike the clicked-item row, this coin text is iPc.Money(), matching the "Gold
                // Coins On Hero" description on its icon.
                UITextInstance UIMoney = textAugusta.addTextInstance(""+iPc.Money(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                UIMoney.parentUIObject = priceIcon;
                UIMoney.positionFromLeft(1.05f);
                inventoryWindow.children.Add(UIMoney);

            }

            if (info.typeOfItem == "Weapon")
            {
                if (onHeroWeapon != null && onHeroWeapon.nameOfItem != "EmptyWeapon"){ 
                    weaponData = data.ReturnData(onHeroWeapon.CollectPerabName, onHeroWeapon.nameOfItem, onHeroWeapon.typeOfItem);
                }

                // When no weapon is equipped, weaponData is null and the else branch runs. An
                // empty weapon slot is therefore shown with the two-handed icon and blank name, TP
                // and strength texts.
                if (weaponData != null && weaponData.GetCanUseShield()){
                    typeIcon = UIButton.create(uiMix1, "inventory/one_handed_icon.png", "inventory/one_handed_icon.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("one handed"));
                    };
                }
                else{
                    typeIcon = UIButton.create(uiMix1, "inventory/two_handed_icon.png", "inventory/two_handed_icon.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("two handed")); 
                    };
                }
                typeIcon.parentUIObject = statDishIcon;
                typeIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                typeIcon.touchDownSound = click;
                typeIcon.positionFromBottomLeft(1.5f, 3f);

                inventoryList.Add(typeIcon);

                // The name stays empty for a null slot or the "EmptyWeapon" placeholder, so the
                // placeholder name is never displayed.
                string onHeroWeaponName = string.Empty;
                   if (onHeroWeapon != null && onHeroWeapon.nameOfItem != "EmptyWeapon" ) {
                        onHeroWeaponName = onHeroWeapon.nameOfItem;
                    }
               
                UITextInstance textNameOfItem = textAugusta.addTextInstance(onHeroWeaponName, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textNameOfItem.parentUIObject = typeIcon;
                textNameOfItem.positionFromRight(1f);
                inventoryWindow.children.Add(textNameOfItem);

                // GetTP and GetTP_ST are read only when weaponData is set; otherwise an empty
                // string is passed to addTextInstance.
                string weaponTP = string.Empty;

                if(weaponData != null)
                {
                    weaponTP = weaponData.GetTP();
                }

                UITextInstance textWTP = textAugusta.addTextInstance(weaponTP, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textWTP.parentUIObject = typeIcon;
                textWTP.positionFromLeft(1f);
                inventoryWindow.children.Add(textWTP);

                strenghtIconIcon = UIButton.create(uiMix1, "inventory/strenght.png", "inventory/strenght.png", 0, 0, 1);
                strenghtIconIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("strength modifier")); 
                };
                strenghtIconIcon.parentUIObject = typeIcon;
                strenghtIconIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                strenghtIconIcon.touchDownSound = click;
                strenghtIconIcon.positionFromLeft(1.75f);

                inventoryList.Add(strenghtIconIcon);

                string weaponSTPStatValueString = string.Empty;

                if (weaponData != null)
                {
                    weaponSTPStatValueString = weaponData.GetTP_ST();
                }

                UITextInstance weaponSTPStatValue = textAugusta.addTextInstance(weaponSTPStatValueString, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                weaponSTPStatValue.parentUIObject = strenghtIconIcon;
                weaponSTPStatValue.positionFromLeft(.82f);
                inventoryWindow.children.Add(weaponSTPStatValue);
            }

            // BOW
            if (info.typeOfItem == "Bow")
            {
                if (onHeroBow != null && onHeroBow.nameOfItem != "EmptyBow"){
                    bowData = data.ReturnData(onHeroBow.CollectPerabName, onHeroBow.nameOfItem, onHeroBow.typeOfItem);
                }

                // This defaults to 0, so an empty bow slot shows the normal arrow icon with blank
                // name and attack texts.
                int bowTypeId = 0;

                if (bowData != null){
                    bowTypeId = bowData.GetBowType();
                }
                   

                if (bowTypeId == 0)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/arrow.png", "inventory/arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("normalArrow"));
                    };
                }
                   
                else if (bowTypeId == 1)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/fire_arrow.png", "inventory/fire_arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("fireArrow")); 
                    };
                }
                else if (bowTypeId == 2)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/ice_arrow.png", "inventory/ice_arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("iceArrow")); 
                    };
                }
                else if (bowTypeId == 3)
                {
                    typeIcon = UIButton.create(uiMix1, "inventory/toxic_arrow.png", "inventory/toxic_arrow.png", 0, 0, 1);
                    typeIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("toxicArrow"));
                    };
                }

                // The bow type icon is parented to the statDishIcon created in the equipped-item
                // modifier row at 0.6.
                typeIcon.parentUIObject = statDishIcon;
                typeIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                typeIcon.touchDownSound = click;
                typeIcon.positionFromBottomLeft(1.5f, 3f);

                inventoryList.Add(typeIcon);

                string name = string.Empty;

                if (onHeroBow != null && onHeroBow.nameOfItem != "EmptyBow") {
                    name = onHeroBow.nameOfItem; 
                }

                UITextInstance textNameOfItem = textAugusta.addTextInstance(name, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textNameOfItem.parentUIObject = typeIcon;
                textNameOfItem.positionFromRight(1f);
                inventoryWindow.children.Add(textNameOfItem);

                string attack = string.Empty;

                if (bowData != null) {
                    attack = bowData.GetBowAttack().ToString(); 
                    }

                UITextInstance textBowAttackValue = textAugusta.addTextInstance(attack, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                textBowAttackValue.parentUIObject = typeIcon;
                textBowAttackValue.positionFromLeft(1f);
                inventoryWindow.children.Add(textBowAttackValue);


            }

            // SHIELD ARMOR ON HERO
            if (info.typeOfItem == "Shield" || info.typeOfItem == "Armor"){
                // The equipped defence row sits at 0.78, the highest row. For a shield it appears
                // above the equipped modifier row; for armor it is the only equipped row.
                armorIcon = UIButton.create(uiMix1, "inventory/defense.png", "inventory/defense.png", 0, 0, 1);
                armorIcon.parentUIObject = inventoryWindow;
                armorIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                armorIcon.touchDownSound = click;
                armorIcon.positionFromBottomLeft(0.78f, 0.05f);
                armorIcon.onTouchUpInside += (obj) =>
                {
                    ClearNotificationForIcons();
                    NotificationForIcons(constants.ValuesDescriptions("defence")); 
                };

                inventoryList.Add(armorIcon);

                // The default here is "0" rather than empty. An empty shield or armor slot
                // therefore displays a defence of 0, while the other empty slots display blank
                // stats.
                string defenece = "0";

                if (info.typeOfItem == "Shield")
                {
                    if (onHeroShield != null && onHeroShield.nameOfItem != "EmptyShield"){
                        shieldData = data.ReturnData(onHeroShield.CollectPerabName, onHeroShield.nameOfItem, onHeroShield.typeOfItem);
                    }
                    if (shieldData != null)
                    {
                        defenece = shieldData.GetShieldArmorRating().ToString();
                    }
                }
                else
                {
                    if (onHeroArmor != null && onHeroArmor.nameOfItem != "EmptyArmor")
                    {
                        armorData = data.ReturnData(onHeroArmor.CollectPerabName, onHeroArmor.nameOfItem, onHeroArmor.typeOfItem);
                    }
                    if (armorData != null)
                    {
                        defenece = armorData.GetArmorRating().ToString();
                    }
                }

                UITextInstance defenceModifierUI = textAugusta.addTextInstance("" + defenece, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                defenceModifierUI.parentUIObject = armorIcon;
                defenceModifierUI.positionFromLeft(1f);
                inventoryWindow.children.Add(defenceModifierUI);

                string onHeroArmorName = string.Empty;

                // The name comes from the armor slot for "Armor" and from the shield slot for
                // "Shield". Placeholder names leave it empty.
                if (info.typeOfItem == "Armor")
                {
                    if (onHeroArmor != null && onHeroArmor.nameOfItem != "EmptyArmor") {
                        onHeroArmorName = onHeroArmor.nameOfItem; 
                    }
                       
                }
                else
                {
                   if (onHeroShield != null && onHeroShield.nameOfItem != "EmptyShield") { 
                        onHeroArmorName = onHeroShield.nameOfItem; 
                    }
                }

                UITextInstance armorText = textAugusta.addTextInstance(onHeroArmorName, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                armorText.parentUIObject = armorIcon;
                armorText.positionFromTopLeft(-0.4f, -0.4f);
                inventoryWindow.children.Add(armorText);

                // Equipped armor also gets a coin icon, but it shows the hero's money, the same as
                // the other equipped rows.
                if (info.typeOfItem == "Armor")
                {
                    priceIcon = UIButton.create(uiMix1, "inventory/zlatnik-nov.png", "inventory/zlatnik-nov.png", 0, 0, 1);
                    priceIcon.parentUIObject = armorIcon;
                    priceIcon.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                    priceIcon.touchDownSound = click;
                    priceIcon.positionFromTopLeft(1.75f, 6f);
                    priceIcon.onTouchUpInside += (obj) =>
                    {
                        ClearNotificationForIcons();
                        NotificationForIcons(constants.ValuesDescriptions("Gold Coins On Hero"));
                    };

                    inventoryList.Add(priceIcon);

                    UITextInstance UIMoney = textAugusta.addTextInstance(""+iPc.Money(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Baseline);
                    UIMoney.parentUIObject = priceIcon;
                    UIMoney.positionFromLeft(1.05f);
                    inventoryWindow.children.Add(UIMoney);
                }
            }
            //////ITEM BUTTONS ///////////////////////////////////////////////////////////////////////////////


            UIButton equipB;

            // constants.PAID chooses the wide button sprites for equip, buy, unequip and cancel.
            // Free builds use the small sprites and also create the market and exchange buttons
            // further down.
            if (constants.PAID)
                equipB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            else
                equipB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);

            equipB.parentUIObject = inventoryWindow;
            equipB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            equipB.touchDownSound = click;
            // Equip, buy and unequip all sit at the same bottom-left spot (0.014, 0.015). The
            // layout step at the end hides all but one of them and chains cancel, plus market in
            // free builds, after the one that stays visible.
            equipB.positionFromBottomLeft(0.014f, 0.015f);
            equipB.onTouchUpInside += (obj) =>
            {
                // Each equip event is logged through FlurryManager.logEvent with the item name
                // under "Item". The event name depends on the type.
                var hash = new System.Collections.Hashtable();
                hash.Add("Item", info.nameOfItem);


                if (info.typeOfItem == "Weapon")
                {
                    // Each equipment type goes to its own slot call on iPc, using the posInList
                    // captured when the window opened rather than a fresh search.
                    iPc.EquipRightHand(posInList);

                    FlurryManager.logEvent("Equip Weapon", hash);
                }
                else if (info.typeOfItem == "Shield")
                {
                    iPc.EquipLeftHand(posInList);
                    FlurryManager.logEvent("Equip Shield", hash);
                }
                else if (info.typeOfItem == "Armor")
                {
                    iPc.EquipTorso(posInList);
                    FlurryManager.logEvent("Equip Armor", hash);
                }
                else if (info.typeOfItem == "Bow")
                {
                    iPc.EquipBow(posInList);
                    FlurryManager.logEvent("Equip Bow", hash);
                }
                else if (info.typeOfItem == "Other")
                {
                    // "Other" items are consumed. A bottle whose name is in the health pair
                    // regenerates health and one in the mana pair regenerates mana, by the amount
                    // data.ReturnQuantityOf gives. For example, a quantity of 50 for
                    // HealthBottleSmall calls RegenerateHealth(50). Any other "Other" item is
                    // removed with no stat change.
                    if (info.nameOfItem == "HealthBottleLarge" || info.nameOfItem == "HealthBottleSmall")
                    {
                        int quantity = data.ReturnQuantityOf(info.CollectPerabName, info.nameOfItem, info.typeOfItem);
                        unitStat.RegenerateHealth(quantity);
                        FlurryManager.logEvent("Equip HealthBottle", hash);
                    }

                    if (info.nameOfItem == "ManaBottleLarge" || info.nameOfItem == "ManaBottleSmall")
                    {
                        int quantity = data.ReturnQuantityOf(info.CollectPerabName, info.nameOfItem, info.typeOfItem);

                        unitStat.RegenerateMana(quantity);
                        FlurryManager.logEvent("Equip ManaBottle", hash);
                    }

                    // FreePosition runs before RemoveAt, and both use posInList. This only happens
                    // in the "Other" branch; equipment keeps its backpack entry.
                    iPc.FreePosition(posInList);
                    iPc.RemoveAt(posInList);
                }

                // ClearInventory runs first on every equip path. After it, consumables call
                // CloseBackPack, and equipment starts the ClearBackPackSCVTimeScaled(true)
                // coroutine.
                ClearInventory();
                if (info.typeOfItem == "Other")
                {
                    CloseBackPack();
                } else {
                    StartCoroutine(ClearBackPackSCVTimeScaled(true));
                }
            };

            inventoryList.Add(equipB);

            UITextInstance textEquip = textAugusta.addTextInstance(LM("btn_inventory_equip"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            textEquip.parentUIObject = equipB;
            textEquip.positionFromCenter(0, 0);

            inventoryWindow.children.Add(textEquip);

            UIButton buyB;

            if (constants.PAID)
                buyB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            else
                buyB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);

            buyB.parentUIObject = inventoryWindow;
            buyB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            buyB.touchDownSound = click;
            buyB.positionFromBottomLeft(0.014f, 0.015f);
            buyB.onTouchUpInside += (obj) =>
            {
                // The price comes from data and is checked against iPc.Money() with >=. With 100
                // coins, an item priced 100 is bought; with 99 coins, the not-enough-money
                // notification shows instead.
                int price = data.ReturnPrice(info.CollectPerabName, info.nameOfItem, info.typeOfItem);
                if (iPc.Money() >= price)
                {
                    iPc.BuyItem(price);
                    iPc.AddToInventory(info.nameOfItem, info.CollectPerabName, info.typeOfItem);
                    // The game is saved to constants.HERO_SAVE_SLOT right after BuyItem and
                    // AddToInventory, before the purchase is logged.
                    gManager.SaveGame(constants.HERO_SAVE_SLOT);

                    var hash = new System.Collections.Hashtable();
                    hash.Add("Item", info.nameOfItem);
                    // "Coins" is read from Money() after BuyItem has run, so the log records the
                    // balance after the purchase.
                    hash.Add("Coins", iPc.Money().ToString());
                    FlurryManager.logEvent("Item_Bought", hash);

                    ClearInventory();

                    // For equipment the window is rebuilt: sender.state is set to 1, and Inventory
                    // runs again with selected and purchased both true. The new window shows
                    // equip, or unequip if the bought name matches the hero's slot. Consumables
                    // instead close the backpack view and start DisplayEnergy for the item.
                    if (info.typeOfItem != "Other")
                    {
                        sender.state = 1;
                        Inventory(sender, true, true);
                    }
                    else
                    {
                        StartCoroutine(ClearBackPackSCVTimeScaled(true));
                        StartCoroutine(DisplayEnergy(info.nameOfItem));
                    }
                }
                else
                {
                    // The shortage message uses a different text key in paid and free builds, and
                    // passes 2f as Notification's second argument in paid builds and 5f otherwise.
                    ClearNotification();
                    if(constants.PAID)
                        Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY_PAID"), 2f);
                    else
                        Notification(LanguageManager.Instance.GetTextValue("NOT_ENOUGH_MONEY"), 5f);
                }
            };

            inventoryList.Add(buyB);

            UITextInstance textBuy = textAugusta.addTextInstance(LM("btn_inventory_buy"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            textBuy.parentUIObject = buyB;
            textBuy.positionFromCenter(0, 0);
            inventoryWindow.children.Add(textBuy);


            UIButton removeB;

            if (constants.PAID)
                removeB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            else
                removeB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);

            removeB.parentUIObject = inventoryWindow;
            removeB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            removeB.touchDownSound = click;
            removeB.positionFromBottomLeft(0.014f, 0.015f);
            removeB.onTouchUpInside += (obj) =>
            {
                // Unequip clears the slot for the clicked type through iPc. An "Other" item
                // changes nothing here and only closes the window.
                if (info.typeOfItem == "Weapon")
                {
                    iPc.EmptyRightHand();

                }
                else if (info.typeOfItem == "Shield")
                {
                    iPc.EmptyLeftHand();
                }
                else if (info.typeOfItem == "Armor")
                {
                    iPc.EmptyTorso();
                }
                else if (info.typeOfItem == "Bow")
                {
                    iPc.EmptyBow();
                }

                ClearInventory();
                StartCoroutine(ClearBackPackSCVTimeScaled(true));
            };

            inventoryList.Add(removeB);

            UITextInstance textRemove = textAugusta.addTextInstance(LM("btn_inventory_unequip"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            textRemove.parentUIObject = removeB;
            textRemove.positionFromCenter(0, 0);
            inventoryWindow.children.Add(textRemove);

            UIButton exchangeB = null;
            UIButton marketB = null;

            // marketB and exchangeB exist only when constants.PAID is false. Every later use of
            // them is under the same check, so in paid builds they stay null and are never
            // touched.
            if (!constants.PAID)
            {
                marketB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
                marketB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                marketB.touchDownSound = click;
                // This handler logs "Exchange_From_Inventory" and opens Exchange. The exchange
                // button below logs "Market_From_Inventory".
                marketB.onTouchUpInside += (obj) => {
                    FlurryManager.logEvent("Exchange_From_Inventory");
                    Exchange();
                };

                inventoryList.Add(marketB);

                UITextInstance textMarket = textAugusta.addTextInstance(LM("btn_exchange_convert_gems"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
                textMarket.parentUIObject = marketB;
                textMarket.positionFromCenter(0, 0);
                inventoryWindow.children.Add(textMarket);

                exchangeB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);
                exchangeB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
                exchangeB.touchDownSound = click;
                exchangeB.onTouchUpInside += (obj) => {
                    FlurryManager.logEvent("Market_From_Inventory");
                    ClearNotification();
                    // Without constants.FORTUMO, this path clears the backpack view, resets
                    // backPackSB to state 0, hides and then shows the hud and quickbar, unpauses
                    // with Pause(false), and starts a GooglePlayBilling activity. With FORTUMO
                    // set, it calls MarketFortumo("InGame", null) instead.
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
                        MarketFortumo("InGame", null);
                    }
                };

                inventoryList.Add(exchangeB);

                UITextInstance textExchange = textAugusta.addTextInstance(LM("btn_exchange_get_gems"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
                textExchange.parentUIObject = exchangeB;
                textExchange.positionFromCenter(0, 0);
                inventoryWindow.children.Add(textExchange);
            }


            UIButton cancelB;

            if (constants.PAID)
                cancelB = UIButton.create(uiMix1, "inventory/btn_small_wide.png", "inventory/btn_small_wide_sel.png", 0, 0, 1);
            else
                cancelB = UIButton.create(uiMix1, "inventory/btn_small.png", "inventory/btn_small_sel.png", 0, 0, 1);

            // Cancel gets no parent or position here; the layout step below attaches it to the
            // visible action button or to market. Its handler closes the window just as unequip
            // does, with no inventory change.
            cancelB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
            cancelB.touchDownSound = click;
            cancelB.onTouchUpInside += (obj) => {
                ClearInventory();
                StartCoroutine(ClearBackPackSCVTimeScaled(true));
            };

            inventoryList.Add(cancelB);

            UITextInstance textCancel = textAugusta.addTextInstance(LM("btn_inventory_cancel"), 0, 0, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
            textCancel.parentUIObject = cancelB;
            textCancel.positionFromCenter(0, 0);
            inventoryWindow.children.Add(textCancel);


            // There are three layouts. Owned and not in the hero's slot shows equip. Owned and in
            // the slot shows unequip. Not owned shows buy. Example: an unequipped sword opened
            // with purchased true keeps equipB and hides buy and unequip. The same sword when
            // equipped keeps removeB instead.
            if (purchased && !canBeRemoved)
            {
                buyB.hidden = true;
                textBuy.hidden = true;
                removeB.hidden = true;
                textRemove.hidden = true;

                if (constants.PAID)
                {
                    cancelB.parentUIObject = equipB;
                }
                else
                {
                    // In free builds, market is offset 1.015 from the visible action button and
                    // cancel 1.015 from market. In paid builds, cancel hangs directly off the
                    // action button.
                    marketB.parentUIObject = equipB;
                    marketB.positionFromLeft(1.015f);
                    cancelB.parentUIObject = marketB;
                }
                cancelB.positionFromLeft(1.015f);
            }
            else if (purchased && canBeRemoved)
            {
                equipB.hidden = true;
                textEquip.hidden = true;
                buyB.hidden = true;
                textBuy.hidden = true;

                if (constants.PAID)
                {
                    cancelB.parentUIObject = removeB;
                }
                else
                {
                    marketB.parentUIObject = removeB;
                    marketB.positionFromLeft(1.015f);
                    cancelB.parentUIObject = marketB;
                }
                cancelB.positionFromLeft(1.015f);
            }
            else
            {
                removeB.hidden = true;
                textRemove.hidden = true;

                equipB.hidden = true;
                textEquip.hidden = true;

                if (constants.PAID)
                {
                    cancelB.parentUIObject = buyB;
                } else {
                    marketB.parentUIObject = buyB;
                    marketB.positionFromLeft(1.015f);
                    cancelB.parentUIObject = marketB;
                }
                cancelB.positionFromLeft(1.015f);
            }

            // Exchange is parented to market at 7.2 from its bottom, so it follows market to
            // whichever action button the layout chose.
            if (!constants.PAID)
            {
                exchangeB.parentUIObject = marketB;
                exchangeB.positionFromBottom(7.2f);
            }
        }
        else
        {
            // Deselecting the item button only calls ClearInventory; none of the window-building
            // steps run.
            ClearInventory();
        }
    }
}
