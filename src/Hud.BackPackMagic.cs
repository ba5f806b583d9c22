/*
 * Builds the magic page of the backpack scroll list on the Hud. SetupHudMagic first calls
 * UpdateInventoryForMagic, and only then reads the per-spell Enabled and Purchased flags kept
 * elsewhere in the partial Hud class. For each enabled spell it creates a round UIStateButton from
 * uiMix1 and tags it with a CurentCollected record holding an item number and the type "Magic".
 * The button starts in state 0 if the spell is purchased and state 2 if not, and its touch-up goes
 * to OnTouchUpInsideInventoryForMagic. The created buttons are then attached to backPackSVL in a
 * fixed order, given the click sound, and the list is shown and scrolled back to its start.
 */
using UnityEngine;
using System.Xml.Serialization;

public partial class Hud : MonoBehaviour
{
    /// <summary>
    /// Runs the same setup block for each of the ten spells, so adding a spell means adding a flag
    /// pair, a null local, a block, and matching lines in both attach lists and nowhere else in
    /// this method. A spell whose Enabled flag is false leaves its local null and is silently left
    /// out of the list.
    /// </summary>
    private void SetupHudMagic()
    {
        // Every local starts as null so the attach steps further down can tell which spells were
        // actually created; a disabled spell never gets a button and is skipped by the null
        // checks.
        UIStateButton devine_touchSprite = null;
        UIStateButton frost_boltSprite = null;
        UIStateButton irdion_blessingSprite = null;
        UIStateButton paralysis_stiffSprite = null;
        UIStateButton stoneSprite = null;
        UIStateButton stormSprite = null;
        UIStateButton tunderboltSprite = null;
        UIStateButton yars_pathSprite = null;
        UIStateButton yars_willSprite = null;
        UIStateButton yars_wrathSprite = null;
        // One shared type string for all ten records, so the touch handler can tell these entries
        // apart from other item kinds by typeOfItem alone.
        string itemTypeRef = "Magic";
        
        //Handling the equipped items
        UpdateInventoryForMagic();
        // All blocks follow this pattern; only the image names, the item number and the flags
        // differ.
        if (devine_touchEnabled)
        {
            // Five image paths, one per button state slot: the first two come from the active
            // folder and the last three from the passive folder with the _de suffix, and the final
            // two entries are identical. Which state index picks which entry is decided inside
            // UIStateButton.
            string[] devine_touch = { "magic/active/devine_touch.png", "magic/active/devine_touch_sel.png", "magic/passive/devine_touch_de.png", "magic/passive/devine_touch_de_sel.png", "magic/passive/devine_touch_de_sel.png" };
            // Selected-look variant with the same slot layout, but every entry uses a _sel image,
            // so a purchased button and a locked button each keep their own art when selected.
            string[] devine_touch_sel = { "magic/active/devine_touch_sel.png", "magic/active/devine_touch_sel.png", "magic/passive/devine_touch_de_sel.png", "magic/passive/devine_touch_de_sel.png", "magic/passive/devine_touch_de_sel.png" };
            // Both arrays must keep the same length and slot order, since they are passed together
            // and describe the same states.
            devine_touchSprite = UIStateButton.create(uiMix1, devine_touch, devine_touch_sel, 0, 0, 0);
            // Shared round-button scale, so all magic buttons come out the same size and stay
            // consistent with other round buttons using these fields.
            devine_touchSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            // Both flags are switched off for every magic button here.
            devine_touchSprite.rollOverState = false;
            devine_touchSprite.specialB = false;

            //user data
            CurentCollected currentData1 = new CurentCollected();
            // The item number is a string and does not follow list order. Across the ten spells
            // the numbers 1 through 10 each appear exactly once, for example devine_touch is "2"
            // while irdion_blessing is "1", so the handler must key on this value and not on the
            // position in the list.
            currentData1.nameOfItem = "2";
            currentData1.typeOfItem = itemTypeRef;

            // The record rides on the button so the shared touch handler can find out which spell
            // was tapped from the sender.
            devine_touchSprite.userData = currentData1;

            // Purchased spells start in state 0 and unpurchased ones in state 2; no other state
            // value is assigned in this method.
            if (devine_touchPurchased)
            {
                devine_touchSprite.state = 0;
            }
            else
            {
                devine_touchSprite.state = 2;
            }

            // setup touch event handlers
            devine_touchSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Frost bolt block, carrying item number "3".
        if (frost_boltEnabled)
        {
            string[] frost_bolt = { "magic/active/frost_bolt.png", "magic/active/frost_bolt_sel.png", "magic/passive/frost_bolt_de.png", "magic/passive/frost_bolt_de_sel.png", "magic/passive/frost_bolt_de_sel.png" };
            string[] frost_bolt_sel = { "magic/active/frost_bolt_sel.png", "magic/active/frost_bolt_sel.png", "magic/passive/frost_bolt_de_sel.png", "magic/passive/frost_bolt_de_sel.png", "magic/passive/frost_bolt_de_sel.png" };
            // Each button gets its own newly created arrays and record; nothing is shared between
            // spells except itemTypeRef and the scale fields.
            frost_boltSprite = UIStateButton.create(uiMix1, frost_bolt, frost_bolt_sel, 0, 0, 0);
            frost_boltSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            frost_boltSprite.rollOverState = false;
            frost_boltSprite.specialB = false;

            //user data
            CurentCollected currentData2 = new CurentCollected();
            // Must stay distinct from the other nine numbers, since all ten buttons report to the
            // same handler.
            currentData2.nameOfItem = "3";
            currentData2.typeOfItem = itemTypeRef;

            frost_boltSprite.userData = currentData2;

            if (frost_boltPurchased)
            {
                frost_boltSprite.state = 0;
            }
            else
            {
                frost_boltSprite.state = 2;
            }
            // setup touch event handlers
            frost_boltSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Irdion blessing block; its record holds "1" even though it is the third button added.
        if (irdion_blessingEnabled)
        {
            string[] irdion_blessing = { "magic/active/irdion_blessing.png", "magic/active/irdion_blessing_sel.png", "magic/passive/irdion_blessing_de.png", "magic/passive/irdion_blessing_de_sel.png", "magic/passive/irdion_blessing_de_sel.png" };
            string[] irdion_blessing_sel = { "magic/active/irdion_blessing_sel.png", "magic/active/irdion_blessing_sel.png", "magic/passive/irdion_blessing_de_sel.png", "magic/passive/irdion_blessing_de_sel.png", "magic/passive/irdion_blessing_de_sel.png" };
            irdion_blessingSprite = UIStateButton.create(uiMix1, irdion_blessing, irdion_blessing_sel, 0, 0, 0);
            irdion_blessingSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            irdion_blessingSprite.rollOverState = false;
            irdion_blessingSprite.specialB = false;

            //user data
            CurentCollected currentData3 = new CurentCollected();
            currentData3.nameOfItem = "1";
            currentData3.typeOfItem = itemTypeRef;

            irdion_blessingSprite.userData = currentData3;

            if (irdion_blessingPurchased)
            {
                irdion_blessingSprite.state = 0;
            }
            else
            {
                irdion_blessingSprite.state = 2;
            }
            // setup touch event handlers
            irdion_blessingSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Paralysis stiff block, carrying item number "6".
        if (paralysis_stiffEnabled)
        {
            string[] paralysis_stiff = { "magic/active/paralysis_stiff.png", "magic/active/paralysis_stiff_sel.png", "magic/passive/paralysis_stiff_de.png", "magic/passive/paralysis_stiff_de_sel.png", "magic/passive/paralysis_stiff_de_sel.png" };
            string[] paralysis_stiff_sel = { "magic/active/paralysis_stiff_sel.png", "magic/active/paralysis_stiff_sel.png", "magic/passive/paralysis_stiff_de_sel.png", "magic/passive/paralysis_stiff_de_sel.png", "magic/passive/paralysis_stiff_de_sel.png" };
            paralysis_stiffSprite = UIStateButton.create(uiMix1, paralysis_stiff, paralysis_stiff_sel, 0, 0, 0);
            paralysis_stiffSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            paralysis_stiffSprite.rollOverState = false;
            paralysis_stiffSprite.specialB = false;

            //user data
            CurentCollected currentData4 = new CurentCollected();
            currentData4.nameOfItem = "6";
            currentData4.typeOfItem = itemTypeRef;

            paralysis_stiffSprite.userData = currentData4;

            if (paralysis_stiffPurchased)
            {
                paralysis_stiffSprite.state = 0;
            }
            else
            {
                paralysis_stiffSprite.state = 2;
            }
            // setup touch event handlers
            paralysis_stiffSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Stone block, carrying item number "4".
        if (stoneEnabled)
        {
            string[] stone = { "magic/active/stone.png", "magic/active/stone_sel.png", "magic/passive/stone_de.png", "magic/passive/stone_de_sel.png", "magic/passive/stone_de_sel.png" };
            string[] stone_sel = { "magic/active/stone_sel.png", "magic/active/stone_sel.png", "magic/passive/stone_de_sel.png", "magic/passive/stone_de_sel.png", "magic/passive/stone_de_sel.png" };
            stoneSprite = UIStateButton.create(uiMix1, stone, stone_sel, 0, 0, 0);
            stoneSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            stoneSprite.rollOverState = false;
            stoneSprite.specialB = false;

            //user data
            CurentCollected currentData5 = new CurentCollected();
            currentData5.nameOfItem = "4";
            currentData5.typeOfItem = itemTypeRef;

            stoneSprite.userData = currentData5;

            if (stonePurchased)
            {
                stoneSprite.state = 0;
            }
            else
            {
                stoneSprite.state = 2;
            }
            // setup touch event handlers
            stoneSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Storm block, carrying item number "8".
        if (stormEnabled)
        {
            string[] storm = { "magic/active/storm.png", "magic/active/storm_sel.png", "magic/passive/storm_de.png", "magic/passive/storm_de_sel.png", "magic/passive/storm_de_sel.png" };
            string[] storm_sel = { "magic/active/storm_sel.png", "magic/active/storm_sel.png", "magic/passive/storm_de_sel.png", "magic/passive/storm_de_sel.png", "magic/passive/storm_de_sel.png" };
            stormSprite = UIStateButton.create(uiMix1, storm, storm_sel, 0, 0, 0);
            stormSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            stormSprite.rollOverState = false;
            stormSprite.specialB = false;

            //user data
            CurentCollected currentData6 = new CurentCollected();
            currentData6.nameOfItem = "8";
            currentData6.typeOfItem = itemTypeRef;

            stormSprite.userData = currentData6;

            if (stormPurchased)
            {
                stormSprite.state = 0;
            }
            else
            {
                stormSprite.state = 2;
            }
            // setup touch event handlers
            stormSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Tunderbolt block, carrying item number "9"; the spelling matches the image files, so
        // changing it here alone would break the image paths.
        if (tunderboltEnabled)
        {
            string[] tunderbolt = { "magic/active/tunderbolt.png", "magic/active/tunderbolt_sel.png", "magic/passive/tunderbolt_de.png", "magic/passive/tunderbolt_de_sel.png", "magic/passive/tunderbolt_de_sel.png" };
            string[] tunderbolt_sel = { "magic/active/tunderbolt_sel.png", "magic/active/tunderbolt_sel.png", "magic/passive/tunderbolt_de_sel.png", "magic/passive/tunderbolt_de_sel.png", "magic/passive/tunderbolt_de_sel.png" };
            tunderboltSprite = UIStateButton.create(uiMix1, tunderbolt, tunderbolt_sel, 0, 0, 0);
            tunderboltSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            tunderboltSprite.rollOverState = false;
            tunderboltSprite.specialB = false;

            //user data
            CurentCollected currentData7 = new CurentCollected();
            currentData7.nameOfItem = "9";
            currentData7.typeOfItem = itemTypeRef;

            tunderboltSprite.userData = currentData7;

            if (tunderboltPurchased)
            {
                tunderboltSprite.state = 0;
            }
            else
            {
                tunderboltSprite.state = 2;
            }
            // setup touch event handlers
            tunderboltSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Yars path block, carrying item number "7".
        if (yars_pathEnabled)
        {
            string[] yars_path = { "magic/active/yars_path.png", "magic/active/yars_path_sel.png", "magic/passive/yars_path_de.png", "magic/passive/yars_path_de_sel.png", "magic/passive/yars_path_de_sel.png" };
            string[] yars_path_sel = { "magic/active/yars_path_sel.png", "magic/active/yars_path_sel.png", "magic/passive/yars_path_de_sel.png", "magic/passive/yars_path_de_sel.png", "magic/passive/yars_path_de_sel.png" };
            yars_pathSprite = UIStateButton.create(uiMix1, yars_path, yars_path_sel, 0, 0, 0);
            yars_pathSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            yars_pathSprite.rollOverState = false;
            yars_pathSprite.specialB = false;

            //user data
            CurentCollected currentData8 = new CurentCollected();
            currentData8.nameOfItem = "7";
            currentData8.typeOfItem = itemTypeRef;

            yars_pathSprite.userData = currentData8;

            if (yars_pathPurchased)
            {
                yars_pathSprite.state = 0;
            }
            else
            {
                yars_pathSprite.state = 2;
            }
            // setup touch event handlers
            yars_pathSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Yars will block, carrying item number "10".
        if (yars_willEnabled)
        {
            string[] yars_will = { "magic/active/yars_will.png", "magic/active/yars_will_sel.png", "magic/passive/yars_will_de.png", "magic/passive/yars_will_de_sel.png", "magic/passive/yars_will_de_sel.png" };
            string[] yars_will_sel = { "magic/active/yars_will_sel.png", "magic/active/yars_will_sel.png", "magic/passive/yars_will_de_sel.png", "magic/passive/yars_will_de_sel.png", "magic/passive/yars_will_de_sel.png" };
            yars_willSprite = UIStateButton.create(uiMix1, yars_will, yars_will_sel, 0, 0, 0);
            yars_willSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            yars_willSprite.rollOverState = false;
            yars_willSprite.specialB = false;

            //user data
            CurentCollected currentData9 = new CurentCollected();
            currentData9.nameOfItem = "10";
            currentData9.typeOfItem = itemTypeRef;

            yars_willSprite.userData = currentData9;

            if (yars_willPurchased)
            {
                yars_willSprite.state = 0;
            }
            else
            {
                yars_willSprite.state = 2;
            }
            // setup touch event handlers
            yars_willSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }
        // Yars wrath block, carrying item number "5".
        if (yars_wrathEnabled)
        {
            string[] yars_wrath = { "magic/active/yars_wrath.png", "magic/active/yars_wrath_sel.png", "magic/passive/yars_wrath_de.png", "magic/passive/yars_wrath_de_sel.png", "magic/passive/yars_wrath_de_sel.png" };
            string[] yars_wrath_sel = { "magic/active/yars_wrath_sel.png", "magic/active/yars_wrath_sel.png", "magic/passive/yars_wrath_de_sel.png", "magic/passive/yars_wrath_de_sel.png", "magic/passive/yars_wrath_de_sel.png" };
            yars_wrathSprite = UIStateButton.create(uiMix1, yars_wrath, yars_wrath_sel, 0, 0, 0);
            yars_wrathSprite.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);

            yars_wrathSprite.rollOverState = false;
            yars_wrathSprite.specialB = false;

            //user data
            CurentCollected currentData10 = new CurentCollected();
            currentData10.nameOfItem = "5";
            currentData10.typeOfItem = itemTypeRef;

            yars_wrathSprite.userData = currentData10;

            // As in every block, the locked state 2 is the default whenever the Purchased flag is
            // false.
            if (yars_wrathPurchased)
            {
                yars_wrathSprite.state = 0;
            }
            else
            {
                yars_wrathSprite.state = 2;
            }
            // setup touch event handlers
            yars_wrathSprite.onTouchUpInside += OnTouchUpInsideInventoryForMagic;
        }

        // The order of these lines decides the order of the buttons in the scroll list:
        // devine_touch, frost_bolt, irdion_blessing, paralysis_stiff, stone, storm, tunderbolt,
        // yars_path, yars_will, yars_wrath. Each call passes a one-element array, and a null check
        // keeps disabled spells out.
        if (devine_touchSprite != null) backPackSVL.addChild(new UISprite[] { devine_touchSprite });
        if (frost_boltSprite != null) backPackSVL.addChild(new UISprite[] { frost_boltSprite });
        if (irdion_blessingSprite != null) backPackSVL.addChild(new UISprite[] { irdion_blessingSprite });
        if (paralysis_stiffSprite != null) backPackSVL.addChild(new UISprite[] { paralysis_stiffSprite});
        if (stoneSprite != null) backPackSVL.addChild(new UISprite[] { stoneSprite});
        if (stormSprite != null) backPackSVL.addChild(new UISprite[] { stormSprite});
        if (tunderboltSprite != null) backPackSVL.addChild(new UISprite[] { tunderboltSprite});
        if (yars_pathSprite != null) backPackSVL.addChild(new UISprite[] { yars_pathSprite});
        if (yars_willSprite != null) backPackSVL.addChild(new UISprite[] { yars_willSprite});
        if (yars_wrathSprite != null) backPackSVL.addChild(new UISprite[] { yars_wrathSprite});

        // Each created button is also appended straight to the children list in the same order.
        // The sound loop below walks that list, so a button missing from here would not get the
        // click sound.
        if (devine_touchSprite != null) backPackSVL.children.Add(devine_touchSprite);
        if (frost_boltSprite != null) backPackSVL.children.Add(frost_boltSprite);
        if (irdion_blessingSprite != null) backPackSVL.children.Add(irdion_blessingSprite);
        if (paralysis_stiffSprite != null) backPackSVL.children.Add(paralysis_stiffSprite);
        if (stoneSprite != null) backPackSVL.children.Add(stoneSprite);
        if (stormSprite != null) backPackSVL.children.Add(stormSprite);
        if (tunderboltSprite != null) backPackSVL.children.Add(tunderboltSprite);
        if (yars_pathSprite != null) backPackSVL.children.Add(yars_pathSprite);
        if (yars_willSprite != null) backPackSVL.children.Add(yars_willSprite);
        if (yars_wrathSprite != null) backPackSVL.children.Add(yars_wrathSprite);

        // The loop variable is typed UIStateButton, so every object in children is cast to it; any
        // child of another sprite type would make the cast throw InvalidCastException, which means
        // this list must only ever hold state buttons.
        foreach (UIStateButton uiObject in backPackSVL.children)
        {
            // A null entry in children is skipped, not dereferenced.
            if (uiObject != null)
            {
                // Set after creation for every child in the list, including any that were already
                // there before this method ran.
                uiObject.touchDownSound = click;
            }
        }
        // The list is revealed only once all buttons are attached, so it never shows half filled.
        backPackSVL.hidden = false;
        // Resets the scroll position to 0, so a list reopened after scrolling starts again at the
        // first spell.
        backPackSVL.scrollTo(0, false);
    }
}
