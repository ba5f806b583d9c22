/*
 * Builds the HUD's item lists for the backpack and the market, turns owned gear, potions and
 * unlocked skills into per-item flags and counters, and drives the five-state selection buttons in
 * the backpack scroll list. GetInventoryList merges bag items from iPc, the four equipped slots
 * and the NetTradePositionController stock according to a mode string, and UpdateInventory and
 * UpdateInventoryForMagic read those sources into fields. Each touch handler moves one button to a
 * new state and calls Inventory or InventoryForMagic. A SelectOnly… pass then restates every other
 * button and nudges backPackSVL. The top-ten screen is fetched by the GetTopTen coroutine, drawn
 * into elements tracked in topTenList and torn down by ClearTopTen.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public partial class Hud : MonoBehaviour
{
    #region Inventory
    /// <summary>
    /// Returns a new list built according to whichList. "onHero" reads the bag from iPc and then
    /// the equipped slots; "market" reads only the NetTradePositionController stock; "all" reads
    /// bag, equipped slots and then market, in that order. Each "…AndType" variant keeps only items
    /// whose typeOfItem equals type exactly. Any other mode string returns an empty list, but the
    /// equipped-slot fields are still refreshed first. Equipped items are always appended after the
    /// bag items, so they come last in the owned part of the list.
    /// </summary>
    private List<CurentCollected> GetInventoryList(string whichList, string type)
    {
        List<CurentCollected> list = new List<CurentCollected>();
        ArrayList ar = new ArrayList();
        string[] onHeroReturnStrings;
        string tempItemname;

        // Each Get…OnHero call is read as name, prefab name and type at indexes 0, 1 and 2. An
        // empty name means the slot is empty, and the matching field is then not reassigned. When
        // a slot is filled, a new CurentCollected is built on every call, so objects returned by
        // an earlier call are not the ones held now. The name is also copied into the …C string
        // field for that slot.
        onHeroReturnStrings = iPc.GetArmorOnHero();
        if (onHeroReturnStrings[0] != string.Empty)
        {
            onHeroArmor = new CurentCollected();
            onHeroArmor.nameOfItem = onHeroArmorC = tempItemname = onHeroReturnStrings[0];
            onHeroArmor.CollectPerabName = onHeroReturnStrings[1];
            onHeroArmor.typeOfItem = onHeroReturnStrings[2];
            // onHero starts as true for equipped entries. OnTouchUpInsideInventory later toggles
            // this flag on the button's user data.
            onHeroArmor.onHero = true;
        }
        onHeroReturnStrings = iPc.GetWeaponOnHero();
        if (onHeroReturnStrings[0] != string.Empty)
        {
            onHeroWeapon = new CurentCollected();
            onHeroWeapon.nameOfItem = onHeroWeponC = tempItemname = onHeroReturnStrings[0];
            onHeroWeapon.CollectPerabName = onHeroReturnStrings[1];
            onHeroWeapon.typeOfItem = onHeroReturnStrings[2];
            onHeroWeapon.onHero = true;
        }
        onHeroReturnStrings = iPc.GetShieldOnHero();
        if (onHeroReturnStrings[0] != string.Empty)
        {
            onHeroShield = new CurentCollected();
            onHeroShield.nameOfItem = onHeroShieldC = tempItemname = onHeroReturnStrings[0];
            onHeroShield.CollectPerabName = onHeroReturnStrings[1];
            onHeroShield.typeOfItem = onHeroReturnStrings[2];
            onHeroShield.onHero = true;
        }
        onHeroReturnStrings = iPc.GetBowOnHero();
        if (onHeroReturnStrings[0] != string.Empty)
        {
            onHeroBow = new CurentCollected();
            onHeroBow.nameOfItem = onHeroBowC = tempItemname = onHeroReturnStrings[0];
            onHeroBow.CollectPerabName = onHeroReturnStrings[1];
            onHeroBow.typeOfItem = onHeroReturnStrings[2];
            onHeroBow.onHero = true;
        }

        // Bag items are filtered by type before the equipped slot of the same type is added. For
        // example, type "Shield" adds bag shields plus onHeroShield only, and it ignores the
        // equipped armor, weapon and bow.
        if (whichList == "onHeroAndType")
        {
            ar = iPc.GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                if (cc.typeOfItem == type)
                {
                    list.Add(cc);
                }
            }
            if (onHeroArmor != null && type == "Armor")
            {
                list.Add(onHeroArmor);
            }
            if (onHeroShield != null && type == "Shield")
            {
                list.Add(onHeroShield);
            }
            if (onHeroWeapon != null && type == "Weapon")
            {
                list.Add(onHeroWeapon);
            }
            if (onHeroBow != null && type == "Bow")
            {
                list.Add(onHeroBow);
            }
        }
        else if (whichList == "onHero")
        {
            ar = iPc.GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                list.Add(cc);
            }
            if (onHeroArmor != null)
            {
                list.Add(onHeroArmor);
            }
            if (onHeroShield != null)
            {
                list.Add(onHeroShield);
            }
            if (onHeroWeapon != null)
            {
                list.Add(onHeroWeapon);
            }
            if (onHeroBow != null)
            {
                list.Add(onHeroBow);
            }
        }
        else if (whichList == "marketAndType")
        {
            ar = GetComponent<NetTradePositionController>().GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                if (cc.typeOfItem == type)
                {
                    list.Add(cc);
                }
            }
        }
        else if (whichList == "market")
        {
            ar = GetComponent<NetTradePositionController>().GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                list.Add(cc);
            }
        }
        else if (whichList == "allAndType")
        {
            ar = iPc.GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                if (cc.typeOfItem == type)
                {
                    list.Add(cc);
                }
            }
            if (onHeroArmor != null && type == "Armor")
            {
                list.Add(onHeroArmor);
            }
            if (onHeroShield != null && type == "Shield")
            {
                list.Add(onHeroShield);
            }
            if (onHeroWeapon != null && type == "Weapon")
            {
                list.Add(onHeroWeapon);
            }
            if (onHeroBow != null && type == "Bow")
            {
                list.Add(onHeroBow);
            }
            // The market stock is appended after the equipped slots and uses the same type filter.
            // Owned and market entries therefore share one list, and the caller must tell them
            // apart by their fields, not by their position.
            ar = GetComponent<NetTradePositionController>().GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                if (cc.typeOfItem == type)
                {
                    list.Add(cc);
                }
            }
        }
        else if (whichList == "all")
        {
            ar = iPc.GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                list.Add(cc);
            }
            if (onHeroArmor != null)
            {
                list.Add(onHeroArmor);
            }
            if (onHeroShield != null)
            {
                list.Add(onHeroShield);
            }
            if (onHeroWeapon != null)
            {
                list.Add(onHeroWeapon);
            }
            if (onHeroBow != null)
            {
                list.Add(onHeroBow);
            }
            // Market items come last in the "all" view as well.
            ar = GetComponent<NetTradePositionController>().GetObjectsFromArray();
            foreach (CurentCollected cc in ar)
            {
                list.Add(cc);
            }
        }
        return list;
    }
    /// <summary>
    /// Rebuilds the potion counts from scratch and raises the owned flags for every item in the
    /// "onHero" list, which holds the bag plus the equipped slots. The four counters are zeroed
    /// first, so repeated calls do not accumulate. The Enabled and Purchased flags are only ever
    /// set to true here and never cleared. Example: a bag holding two HealthBottleLarge and one
    /// ManaBottleSmall gives healthQuantity 2, health_halfQuantity 0, manaQuantity 0 and
    /// mana_halfQuantity 1.
    /// </summary>
    void UpdateInventory()
    {
        List<CurentCollected> list = GetInventoryList("onHero", string.Empty);
        healthQuantity = 0;
        health_halfQuantity = 0;
        manaQuantity = 0;
        mana_halfQuantity = 0;
        foreach (CurentCollected cColleected in list)
        {
            // Matching is an exact, case-sensitive comparison on the type first and then on the
            // name. Names with no case fall through and change nothing. The case strings must
            // equal nameOfItem values as stored, even where they differ from the field names:
            // "Clymore" sets the claymore flags and "Satara" sets the sword flags.
            switch (cColleected.typeOfItem)
            {
                // Potions are counted, not flagged. Each matching entry adds one to its counter.
                case "Other":
                    switch (cColleected.nameOfItem)
                    {
                        case "HealthBottleLarge":
                            healthQuantity++;
                            break;
                        case "HealthBottleSmall":
                            health_halfQuantity++;
                            break;
                        case "ManaBottleLarge":
                            manaQuantity++;
                            break;
                        case "ManaBottleSmall":
                            mana_halfQuantity++;
                            break;
                    }
                    break;
                // Each known armor name raises both its Enabled and Purchased flags. The same
                // pattern holds for shields, bows and weapons below.
                case "Armor":
                    switch (cColleected.nameOfItem)
                    {
                        case "BronzeCuirass":
                            bronzeCuirass_PlateEnabled = true;
                            bronzeCuirass_PlatePurchased = true;
                            break;
                        case "ChainMailShirt":
                            chain_mailPurchased = true;
                            chain_mailEnabled = true;
                            break;
                        case "ChainMantle":
                            chainMantleEnabled = true;
                            chainMantlePurchased = true;
                            break;
                        case "MetalBlack":
                            black_plateEnabled = true;
                            black_platePurchased = true;
                            break;
                        case "MetalLeatherWhite":
                            leather_metalEnabled = true;
                            leather_metalPurchased = true;
                            break;
                        case "AmazoneArmor":
                            leatherEnabled = true;
                            leatherPurchased = true;
                            break;
                    }
                    break;
                case "Shield":
                    switch (cColleected.nameOfItem)
                    {
                        case "Buckler":
                            bucklerEnabled = true;
                            bucklerPurchased = true;
                            break;
                        case "GreatShield":
                            great_shieldPurchased = true;
                            great_shieldEnabled = true;
                            break;
                        case "WoodenShield":
                            wooden_shieldEnabled = true;
                            wooden_shieldPurchased = true;
                            break;
                        case "ReinforcedWoodenShield":
                            reinforced_wooden_shieldEnabled = true;
                            reinforced_wooden_shieldPurchased = true;
                            break;
                        case "ThorwalianShield":
                            thorwalian_sheildEnabled = true;
                            thorwalian_sheildPurchased = true;
                            break;
                    }
                    break;
                case "Bow":
                    switch (cColleected.nameOfItem)
                    {
                        case "BowOfPelrerel":
                            bowOfPelrerelEnabled = true;
                            bowOfPelrerelPurchased = true;
                            break;
                        case "ForestBow":
                            forestBowPurchased = true;
                            forestBowEnabled = true;
                            break;
                        case "GoldenBow":
                            goldenBowEnabled = true;
                            goldenBowPurchased = true;
                            break;
                        case "IceBow":
                            iceBowEnabled = true;
                            iceBowPurchased = true;
                            break;
                        case "KnightBow":
                            knightBowEnabled = true;
                            knightBowPurchased = true;
                            break;
                        case "PesantBow":
                            pesantBowEnabled = true;
                            pesantBowPurchased = true;
                            break;
                        case "ScreamingBow":
                            screamingBowPurchased = true;
                            screamingBowEnabled = true;
                            break;
                        case "WoodenBow":
                            woodenBowEnabled = true;
                            woodenBowPurchased = true;
                            break;
                    }
                    break;
                case "Weapon":
                    switch (cColleected.nameOfItem)
                    {
                        case "AternaLongSword":
                            aeternaEnabled = true;
                            aeternaPurchased = true;
                            break;
                        case "ArcherSword":
                            archerswordEnabled = true;
                            archerswordPurchased = true;
                            break;
                        case "BastardSword":
                            bastardEnabled = true;
                            bastardPurchased = true;
                            break;
                        case "BarbarianAx":
                            barbarianaxEnabled = true;
                            barbarianaxPurchased = true;
                            break;
                        case "BroadSword":
                            broadswordEnabled = true;
                            broadswordPurchased = true;
                            break;
                        case "Clymore":
                            claymoreEnabled = true;
                            claymorePurchased = true;
                            break;
                        case "Confederate":
                            confederateEnabled = true;
                            confederatePurchased = true;
                            break;
                        case "DusanSilni":
                            dusan_silniEnabled = true;
                            dusan_silniPurchased = true;
                            break;
                        case "Dwarfmaller":
                            dwarfmallerEnabled = true;
                            dwarfmallerPurchased = true;
                            break;
                        case "Gladius":
                            gladiousEnabled = true;
                            gladiousPurchased = true;
                            break;
                        case "GreatSword":
                            great_swordEnabled = true;
                            great_swordPurchased = true;
                            break;
                        case "Gruufhai":
                            gruufhaiEnabled = true;
                            gruufhaiPurchased = true;
                            break;
                        case "HandAndAHalfSword":
                            handandahalfswordEnabled = true;
                            handandahalfswordPurchased = true;
                            break;
                        case "KnightSword":
                            knightswordEnabled = true;
                            knightswordPurchased = true;
                            break;
                        case "Mace":
                            maceEnabled = true;
                            macePurchased = true;
                            break;
                        case "Mallet":
                            malletEnabled = true;
                            malletPurchased = true;
                            break;
                        case "Mormacil":
                            mor_macilEnabled = true;
                            mor_macilPurchased = true;
                            break;
                        case "Nightwind":
                            nightwindEnabled = true;
                            nightwindPurchased = true;
                            break;
                        case "OrlujskiCar":
                            olujskicarEnabled = true;
                            olujskicarPurchased = true;
                            break;
                        case "Orknose":
                            orcnoseEnabled = true;
                            orcnosePurchased = true;
                            break;
                        case "Pailos":
                            pailosEnabled = true;
                            pailosPurchased = true;
                            break;
                        case "Rondracomb":
                            rondracombEnabled = true;
                            rondracombPurchased = true;
                            break;
                        case "RunedIron":
                            runed_ironEnabled = true;
                            runed_ironPurchased = true;
                            break;
                        case "SpecBarbarianAx":
                            specbarbarianaxEnabled = true;
                            specbarbarianaxPurchased = true;
                            break;
                        case "SpecDwarfmaller":
                            specdwarfmallerEnabled = true;
                            specdwarfmallerPurchased = true;
                            break;
                        case "SpecGruufhai":
                            specgruufhaiEnabled = true;
                            specgruufhaiPurchased = true;
                            break;
                        case "SpecMallet":
                            specmalletEnabled = true;
                            specmalletPurchased = true;
                            break;
                        case "SpecOrknose":
                            specorcnoseEnabled = true;
                            specorcnosePurchased = true;
                            break;
                        case "SpecPailos":
                            specpailosEnabled = true;
                            specpailosPurchased = true;
                            break;
                        case "SpecWarHammer":
                            specwarhammerEnabled = true;
                            specwarhammerPurchased = true;
                            break;
                        case "Satara":
                            swordEnabled = true;
                            swordPurchased = true;
                            break;
                        case "Tuzakknife":
                            tuzakknifeEnabled = true;
                            tuzakknifePurchased = true;
                            break;
                        case "WarHammer":
                            warhammerEnabled = true;
                            warhammerPurchased = true;
                            break;
                        case "WoodcutterAx":
                            woodcutteraxEnabled = true;
                            woodcutteraxPurchased = true;
                            break;
                        case "ZmijskiCar":
                            zmijskicarEnabled = true;
                            zmijskicarPurchased = true;
                            break;
                    }
                    break;
            }
        }
        // Only empties this method's own temporary list. The CurentCollected objects stay
        // referenced by the sources they came from.
        list.Clear();
        list = null;
    }
    
    /// <summary>
    /// Maps each unlocked skill returned by skills.GetSkillsArray to its flag pair by numeric id.
    /// Null array slots and locked skills are skipped, and ids outside 1–10 match no case. As in
    /// UpdateInventory, flags are only set to true here. Example: a skill with id 3 and unLocked
    /// true sets frost_boltPurchased and frost_boltEnabled.
    /// </summary>
    void UpdateInventoryForMagic()
    {
        Magic[] array = skills.GetSkillsArray();
        foreach (var item in array)
        {
            if (item != null)
            {
                switch (item.id)
                {
                    case 2:
                        if (item.unLocked)
                        {
                            devine_touchPurchased = true;
                            devine_touchEnabled = true;
                        }
                        break;
                    case 3:
                        if (item.unLocked)
                        {
                            frost_boltPurchased = true;
                            frost_boltEnabled = true;
                        }
                        break;
                    case 1:
                        if (item.unLocked)
                        {
                            irdion_blessingPurchased = true;
                            irdion_blessingEnabled = true;
                        }
                        break;
                    case 4:
                        if (item.unLocked)
                        {
                            stonePurchased = true;
                            stoneEnabled = true;
                        }
                        break;
                    case 6:
                        if (item.unLocked)
                        {
                            paralysis_stiffPurchased = true;
                            paralysis_stiffEnabled = true;
                        }
                        break;
                    case 8:
                        if (item.unLocked)
                        {
                            stormPurchased = true;
                            stormEnabled = true;
                        }
                        break;
                    case 9:
                        if (item.unLocked)
                        {
                            tunderboltPurchased = true;
                            tunderboltEnabled = true;
                        }
                        break;
                    case 7:
                        if (item.unLocked)
                        {
                            yars_pathPurchased = true;
                            yars_pathEnabled = true;
                        }
                        break;
                    case 10:
                        if (item.unLocked)
                        {
                            yars_willPurchased = true;
                            yars_willEnabled = true;
                        }
                        break;
                    case 5:
                        if (item.unLocked)
                        {
                            yars_wrathPurchased = true;
                            yars_wrathEnabled = true;
                        }
                        break;
                }
            }
        }
    }
    
    /// <summary>
    /// Restates every backpack button against the equipped slots without a touched button. An
    /// equipped item in state 0 moves to 1. An unequipped item in state 2 moves to 4 when
    /// CollectableConsts.CanBuy allows it with the current money. Does nothing when backPackSVL is
    /// null.
    /// </summary>
    void SelectOnlyWhatIsOnHero()
    {
        if (backPackSVL != null)
        {
            int money = iPc.Money();
            foreach (UIStateButton b in backPackSVL.children)
            {
                CurentCollected cC = (CurentCollected)b.userData;
                // && binds tighter than ||, so each clause pairs a null check with its own name
                // comparison. Matching is by name only, so any button whose item shares a name
                // with an equipped item is treated as equipped.
                if (onHeroArmor != null && cC.nameOfItem == onHeroArmor.nameOfItem
                    || onHeroWeapon != null && cC.nameOfItem == onHeroWeapon.nameOfItem
                    || onHeroShield != null && cC.nameOfItem == onHeroShield.nameOfItem
                    || onHeroBow != null && cC.nameOfItem == onHeroBow.nameOfItem)
                {
                    // Only state 0 is raised. A button already in 1, or in any of 2–4, keeps its
                    // state.
                    if (b.state == 0)
                    {
                        b.state = 1;
                    }
                }
                else if (b.state == 2)
                {
                    // Only 2 is raised to 4. A button already at 4 is not lowered here even if
                    // money has dropped since.
                    if (CollectableConsts.CanBuy(cC.typeOfItem,cC.nameOfItem,money))
                    {
                        b.state = 4;
                    }
                }
            }

            // Called once after every button has been restated, not once per button.
            backPackSVL.justALittleNudge();
        }
    }
    /// <summary>
    /// Restates the gear buttons (Armor, Weapon, Shield, Bow) after one of them was touched.
    /// Buttons of any other type keep their states. Equipped items go from 0 to 1. For every other
    /// button except currentB, state 1 drops to 0 and state 3 becomes 4 or 2 according to CanBuy.
    /// currentB is skipped so the state just set by the touch handler survives.
    /// </summary>
    void SelectOnlyWhatIsOnHeroAndI(UIStateButton currentB)
    {
        if (backPackSVL != null)
        {
            int money = iPc.Money();
            foreach (UIStateButton b in backPackSVL.children)
            {
                CurentCollected cC = (CurentCollected)b.userData;
                // Type filter: potions and other non-gear items are never changed by this pass.
                if (cC.typeOfItem == "Armor" || cC.typeOfItem == "Weapon" || cC.typeOfItem == "Shield" || cC.typeOfItem == "Bow")
                {
                    if (onHeroArmor != null && cC.nameOfItem == onHeroArmor.nameOfItem
                        || onHeroWeapon != null && cC.nameOfItem == onHeroWeapon.nameOfItem
                        || onHeroShield != null && cC.nameOfItem == onHeroShield.nameOfItem
                        || onHeroBow != null && cC.nameOfItem == onHeroBow.nameOfItem)
                    {
                        if (b.state == 0)
                        {
                            b.state = 1;
                        }
                    }
                    else
                        if (!b.Equals(currentB))
                        {
                            // Unequipped, non-current buttons: state 1 drops to 0 and state 3 is
                            // resolved to 4 or 2. States 0, 2 and 4 are left as they are.
                            if (b.state == 1)
                            {
                                b.state = 0;
                            }
                            else if (b.state == 3)
                            {
                                // Example: with money read once before the loop, an item CanBuy
                                // accepts goes 3 → 4 and one it rejects goes 3 → 2.
                                if (CollectableConsts.CanBuy(cC.typeOfItem, cC.nameOfItem, money))
                                {
                                    b.state = 4;
                                }
                                else
                                {
                                    b.state = 2;
                                }
                            }
                        }
                }
            }

            backPackSVL.justALittleNudge();
        }
    }
    /// <summary>
    /// Forces every button except currentB to state 0, whatever its previous state, including 2, 3
    /// and 4. The inventory handler uses it after touching an item of type "Other".
    /// </summary>
    void SelectOnlyI(UIStateButton currentB)
    {
        if (backPackSVL != null)
        {
            foreach (UIStateButton sb in backPackSVL.children)
            {

                if (!sb.Equals(currentB))
                {
                    sb.state = 0;
                }
            }

            backPackSVL.justALittleNudge();
        }
    }
    /// <summary>
    /// Magic counterpart of SelectOnlyWhatIsOnHero without the equipped check. Every button in
    /// state 2 becomes 4 when SkillsConstants.CanBuy accepts it with the current money.
    /// </summary>
    void SelectOnlyICanBuyForMagic()
    {
        if (backPackSVL != null)
        {
            int money = iPc.Money();
            foreach (UIStateButton b in backPackSVL.children)
            {
                CurentCollected cC = (CurentCollected)b.userData;
                if (b.state == 2)
                {
                    if (SkillsConstants.CanBuy(cC.typeOfItem, cC.nameOfItem, money))
                    {
                        b.state = 4;
                    }
                }
            }

            backPackSVL.justALittleNudge();
        }
    }
    /// <summary>
    /// Restates every button except currentB after a skill button was touched. State 3 is checked
    /// first and always leaves as 4 or 2, so the state-1 check after it cannot also fire on the
    /// same button. Unlike the gear version, nothing is raised from 0 to 1 here.
    /// </summary>
    void SelectOnlyIForMagic(UIStateButton currentB)
    {
        if (backPackSVL != null)
        {
            int money = iPc.Money();
            foreach (UIStateButton b in backPackSVL.children)
            {
                if (!b.Equals(currentB))
                {
                    CurentCollected cC = (CurentCollected)b.userData;
                     if (b.state == 3)
                    {
                        if (SkillsConstants.CanBuy(cC.typeOfItem, cC.nameOfItem, money))
                        {
                            b.state = 4;
                        }
                        else
                        {
                            b.state = 2;
                        }
                    }
                    if (b.state == 1)
                    {
                        b.state = 0;
                    }
                }
            }

            backPackSVL.justALittleNudge();
        }
    }
    /// <summary>
    /// Clears the current inventory display, then applies one transition to the touched button: 0 →
    /// 1, 2 → 3, 4 → 3, and 3 → 4 or 2 according to CanBuy. For state 1, an equipped name toggles
    /// onHero and stays at 1, and any other item drops to 0. The second argument to Inventory is
    /// true for the transitions out of 0 and 1 and false for those out of 2, 3 and 4. The first
    /// argument is true when moving into 1 or 3, except on the unequip path. A follow-up pass,
    /// chosen by item type, restates the other buttons.
    /// </summary>
    void OnTouchUpInsideInventory(UIButton uib)
    {
        // Both casts require uib to be a UIStateButton carrying a CurentCollected in userData.
        // Otherwise the cast throws InvalidCastException before any state changes.
        UIStateButton stateButton = (UIStateButton)uib;

        ClearInventory();

        CurentCollected cC = (CurentCollected)uib.userData;
        // Money is read once, before the switch. Only the 3 → 4/2 decision uses it here.
        int money = iPc.Money();
        switch (stateButton.state)
        {
            case 0:
                Inventory(stateButton, true, true);
                stateButton.state = 1;
                break;
            case 1:
                // The button's item is compared by name with the four equipped slots, the same way
                // as in the SelectOnly passes.
                string tempNameOfItem = cC.nameOfItem;
                if (onHeroArmor != null && tempNameOfItem == onHeroArmor.nameOfItem
                        || onHeroShield != null && tempNameOfItem == onHeroShield.nameOfItem
                        || onHeroWeapon != null && tempNameOfItem == onHeroWeapon.nameOfItem
                        || onHeroBow != null && tempNameOfItem == onHeroBow.nameOfItem)
                {
                    // The two branches cover both values of onHero, so the flag is toggled. When
                    // equipping, the flag is set before Inventory runs. When unequipping,
                    // Inventory(…, false, true) runs first and the flag is cleared afterwards.
                    // Either way the state stays 1.
                    if (!((CurentCollected)uib.userData).onHero)
                    {
                        ((CurentCollected)uib.userData).onHero = true;
                        Inventory(stateButton, true, true);
                        stateButton.state = 1;
                    }
                    else if (((CurentCollected)uib.userData).onHero)
                    {
                        Inventory(stateButton, false, true);
                        ((CurentCollected)uib.userData).onHero = false;
                        stateButton.state = 1;
                    }
                }
                else
                {
                    // An item that matches no equipped name leaves state 1 and goes back to 0.
                    Inventory(stateButton, false, true);
                    stateButton.state = 0;
                }
                break;
            case 2:
                Inventory(stateButton, true, false);
                stateButton.state = 3;
                break;
            case 3:
                Inventory(stateButton, false, false);
                // Example: state 3 with CanBuy true becomes 4, otherwise 2. A later touch on 4 or
                // 2 leads back to 3.
                if (CollectableConsts.CanBuy(cC.typeOfItem, cC.nameOfItem, money))
                {
                    stateButton.state = 4;
                }
                else
                {
                    stateButton.state = 2;
                }
                break;
            case 4:
                Inventory(stateButton, true, false);
                stateButton.state = 3;
                break;
        }
        // Items of type "Other" reset every other button to 0. All other types get the gear-aware
        // pass.
        if (((CurentCollected)uib.userData).typeOfItem == "Other")
        {
            SelectOnlyI(stateButton);
        }
        else
        {
            SelectOnlyWhatIsOnHeroAndI(stateButton);
        }
    }
    /// <summary>
    /// Same five-state table as the gear handler, but it drives InventoryForMagic and uses
    /// SkillsConstants.CanBuy. State 1 depends only on the onHero flag and does no name matching.
    /// It always ends with SelectOnlyIForMagic.
    /// </summary>
    void OnTouchUpInsideInventoryForMagic(UIButton uib)
    {
        UIStateButton stateButton = (UIStateButton)uib;

        ClearInventory();

        CurentCollected cC = (CurentCollected)uib.userData;
        int money = iPc.Money();
        switch (stateButton.state)
        {
            case 0:
                InventoryForMagic(stateButton, true, true);
                stateButton.state = 1;
                break;
            case 1:
                // With onHero true the button stays at 1 and InventoryForMagic(…, true, true) is
                // applied again. With onHero false it drops to 0 and the flag is not changed.
                if (((CurentCollected)uib.userData).onHero)
                {
                    InventoryForMagic(stateButton, true, true);
                    stateButton.state = 1;
                }
                else
                {
                    InventoryForMagic(stateButton, false, true);
                    stateButton.state = 0;
                }
                break;
            case 2:
                InventoryForMagic(stateButton, true, false);
                stateButton.state = 3;
                break;
            case 3:
                InventoryForMagic(stateButton, false, false);
                if (SkillsConstants.CanBuy(cC.typeOfItem, cC.nameOfItem, money))
                {
                    stateButton.state = 4;
                }
                else
                {
                    stateButton.state = 2;
                }
                break;
            case 4:
                InventoryForMagic(stateButton, true, false);
                stateButton.state = 3;
                break;
        }
        SelectOnlyIForMagic(stateButton);
    }

    #endregion
    /// <summary>
    /// Shows the top-ten window with a message in place of the rows. topTenList is replaced by a
    /// new ArrayList and each created element is appended to it, so ClearTopTen can destroy them
    /// later.
    /// </summary>
    void DisplayMessageForTopTen(string message)
    {
        topTenList = new ArrayList();
        // The window sprite is centered and scaled by backgroundScaleX and backgroundScaleY. The
        // title, message and exit button are positioned relative to it through parentUIObject.
        UISprite s = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        s.centerize();
        s.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        s.positionCenter();
        topTenList.Add(s);

        UITextInstance temp1 = textAugusta.addTextInstance(LM("w_top_ten"), 0f,0f, TScaleSizeLabelStats * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        temp1.parentUIObject = s;
        temp1.positionFromTop(0.01f);
        topTenList.Add(temp1);

        UITextInstance temp2 = textAugusta.addTextInstance(message, 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        temp2.parentUIObject = s;
        temp2.positionFromTop(0.3f);
        topTenList.Add(temp2);

        UIButton back = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        back.highlightedTouchOffsets = new UIEdgeOffsets(30);
        back.scale = new Vector3(backgroundScaleX, backgroundScaleY * 0.82f, 1);
        back.parentUIObject = s;
        back.positionFromBottom(0.05f);
        topTenList.Add(back);
        back.touchDownSound = this.click;
        // Exit handler. StopAllCoroutines stops every coroutine on this MonoBehaviour, not only
        // GetTopTen. The handler then destroys the window, shows the HUD again, unpauses,
        // deselects mainMenuTB and removes the allScreen rect from rectholder.
        back.onTouchUpInside += delegate(UIButton obj)
        {
            StopAllCoroutines();
            ClearTopTen();
            UnHideHud();
            Pause(false);
            mainMenuTB.selected = false;
            rectholder.RemoveRect(allScreen);
        };
        UITextInstance temp3 = textAugusta.addTextInstance(LM("btn_exit"), 0f, 0f, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
        temp3.parentUIObject = back;
        temp3.positionFromCenter(0f, 0f);
        topTenList.Add(temp3);
    }

    /// <summary>
    /// Draws the top-ten window with one row per Hashtable in topTenAL, numbered in list order.
    /// Each row holds a rank, a name, a score and a Facebook button. A null list draws only the
    /// headers and the exit button.
    /// </summary>
    void DisplayTopTen(ArrayList topTenAL)
    {
        float TScaleSize = 0.33f;
        topTenList = new ArrayList();
        UISprite s = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        s.centerize();
        s.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        s.positionFromCenter(0.04f,0f);
        topTenList.Add(s);

        UITextInstance temp1 = textAugusta.addTextInstance(LM("w_top_ten"), 0f, 0f, TScaleSizeLabelStats * backgroundScaleY, 0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        temp1.parentUIObject = s;
        temp1.positionFromTop(0.01f);
        topTenList.Add(temp1);

        // The second header reuses the "w_top_ten" key, drawn in white at the smaller TScaleSize
        // of 0.33 scaled by backgroundScaleY.
        UITextInstance temp2 = textAugusta.addTextInstance(LM("w_top_ten"), 0f, 0f, TScaleSize * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        temp2.parentUIObject = s;
        temp2.positionFromTop(0.1f);
        topTenList.Add(temp2);

        if (topTenAL != null)
        {
            float yPos = 0.25f;
            int i = 0;
            foreach (Hashtable ht in topTenAL)
            {
                i++;
                // Fixed vertical offsets for rows 1–10, starting at 0.27 for the first row. An
                // eleventh or later entry keeps the tenth row's 0.79, so it is drawn over row ten.
                switch (i)
                {
                    case 1:
                        yPos = 0.27f;
                        break;
                    case 2:
                        yPos = 0.34f;
                        break;
                    case 3:
                        yPos = 0.39f;
                        break;
                    case 4:
                        yPos = 0.45f;
                        break;
                    case 5:
                        yPos = 0.51f;
                        break;
                    case 6:
                        yPos = 0.56f;
                        break;
                    case 7:
                        yPos = 0.62f;
                        break;
                    case 8:
                        yPos = 0.68f;
                        break;
                    case 9:
                        yPos = 0.73f;
                        break;
                    case 10:
                        yPos = 0.79f;
                        break;
                }

                string index = i.ToString() + ".";
                Color col = Color.white;
                // Only the first row is drawn in red. Its rank, name and score all share that
                // color.
                if (i == 1)
                {
                    col = Color.red;
                }
                UITextInstance counter = textAugusta.addTextInstance(index, 0f, 0f, TScaleSize * backgroundScaleY, 0, col);
                counter.parentUIObject = s;
                counter.positionFromTopRight(yPos, 0.83f);
                topTenList.Add(counter);
                string name = string.Empty;
                // The name joins FbUserName and FbSureName. A missing key contributes an empty
                // string, and the final Trim removes the trailing space left when only the first
                // name exists.
                name = (ht["FbUserName"] != null ? ht["FbUserName"].ToString().Trim() + " " : string.Empty) + (ht["FbSureName"] != null ? ht["FbSureName"].ToString().Trim() : string.Empty);
                name = name.Trim();
                // Example: a 20-character name keeps its first 14 characters plus "..", so 16
                // characters are shown.
                if (name.Length > 14)
                {
                    name = name.Substring(0, 14) + "..";
                }
                UITextInstance nameLabel = textAugusta.addTextInstance(name, 0f, 0f, TScaleSize * backgroundScaleY, 0, col);
                nameLabel.parentUIObject = s;
                nameLabel.positionFromTopRight(yPos, 0.45f);
                topTenList.Add(nameLabel);
                string score = string.Empty;
                // The score is shown as the raw ToString of the stored value, trimmed, with no
                // number formatting. A missing key shows an empty label.
                score = ht["Score"] != null ? ht["Score"].ToString().Trim() : string.Empty;
                UITextInstance scoreLabel = textAugusta.addTextInstance(score, 0f, 0f, TScaleSize * backgroundScaleY, 0, col);
                scoreLabel.parentUIObject = s;
                scoreLabel.positionFromTopRight(yPos, 0.18f);
                topTenList.Add(scoreLabel);
                // Each row gets its own button, scaled to 0.6 by 0.3 of the background scale. Its
                // handler reads FbLink when tapped and opens it with Application.OpenURL only if
                // the key is present.
                UIButton fbLink = UIButton.create(uiMix2, "options/fb.png", "options/fb.png", 0, 0, 1);
                fbLink.scale = new Vector3(backgroundScaleX * 0.6f, backgroundScaleY * 0.3f, 1);
                fbLink.highlightedTouchOffsets = new UIEdgeOffsets(30);
                fbLink.parentUIObject = s;
                fbLink.positionFromTopRight(yPos, 0.36f);
                fbLink.touchDownSound = this.click;
                fbLink.onTouchUpInside += delegate(UIButton obj)
                {
                    if (ht["FbLink"] != null)
                    {
                        Application.OpenURL(ht["FbLink"].ToString());
                    }
                };
                
                topTenList.Add(fbLink);
            }
        }

        UIButton back = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        back.highlightedTouchOffsets = new UIEdgeOffsets(30);
        back.scale = new Vector3(backgroundScaleX, backgroundScaleY * 0.82f, 1);
        back.parentUIObject = s;
        back.positionFromBottom(0.05f);
        topTenList.Add(back);
        back.touchDownSound = this.click;
        // Same teardown as the message screen's exit button, except that StopAllCoroutines is not
        // called here.
        back.onTouchUpInside += delegate(UIButton obj)
        {
            ClearTopTen();
            UnHideHud();
            Pause(false);
            mainMenuTB.selected = false;
            rectholder.RemoveRect(allScreen);
        };
        UITextInstance temp3 = textAugusta.addTextInstance(LM("btn_exit"), 0f, 0f, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
        temp3.parentUIObject = back;
        temp3.positionFromCenter(0f, 0f);
        topTenList.Add(temp3);

    }

    /// <summary>
    /// Destroys every tracked element that casts to UISprite or UITextInstance and skips entries
    /// that cast to neither. The list itself is not emptied or nulled here; the two display methods
    /// assign a new ArrayList instead. A null topTenList makes this a no-op.
    /// </summary>
    void ClearTopTen()
    {
        if (topTenList != null)
        {
            for (int i = 0; i < topTenList.Count; i++)
            {
                UISprite sprite = topTenList[i] as UISprite;
                if (sprite != null)
                {
                    sprite.destroy();
                }
                else
                {
                    UITextInstance ti = topTenList[i] as UITextInstance;
                    if (ti != null)
                    {
                        ti.destroy();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Coroutine, so it must be started with StartCoroutine. It issues a WWW request to
    /// constants.GET_TOP_SCORES_FROM_GAMEPORTAL and yields until the request completes. On success
    /// the text goes through GetStringForResponse and then MiniJsonExtensions.arrayListFromJson.
    /// Any request error yields null, and then the localized no-connection message is shown instead
    /// of the rows.
    /// </summary>
    IEnumerator GetTopTen()
    {
        ArrayList topTenListData = new ArrayList();
        WWW www = new WWW(constants.GET_TOP_SCORES_FROM_GAMEPORTAL);
        yield return www;
        if (www.error == null)
        {
            topTenListData = MiniJsonExtensions.arrayListFromJson(GetStringForResponse(www.text));
        }
        else
        {
            topTenListData = null;
        }
        // Old elements are destroyed before the new window is built. The end-of-frame wait and the
        // extra one-frame yield separate the teardown from the rebuild.
        ClearTopTen();
        yield return new WaitForEndOfFrame();
        yield return null;
        // A successful request whose parse returns null also falls through to the message screen.
        if (topTenListData != null)
        {
            DisplayTopTen(topTenListData);
        }
        else
        {
            DisplayMessageForTopTen(LM("no_internet_connection"));
        }
    }

    #region PickupObject
    /// <summary>
    /// Called with a new money amount and posts one 2-second notification for each name that a
    /// CanBuy… helper returns. The order is magic, armor, shield, bow, weapon. Each text is the
    /// localized category key, then constants.NEW_LN, then the item name. An empty result list
    /// posts nothing for that category. The list variable is reused for each category.
    /// </summary>
    public void CheckInventoryForNewAmountOfMoney(int money)
    {
        List<string> list = CanBuyMagic(money);
        foreach (string s in list)
        {
            Notification(LanguageManager.Instance.GetTextValue("MAGIC_AV") + constants.NEW_LN + s, 2f);
        }
        list = CanBuyArmor(money);
        foreach (string s in list)
        {
            Notification(LanguageManager.Instance.GetTextValue("ARMOR_AV") + constants.NEW_LN + s, 2f);
        }
        list = CanBuyShield(money);
        foreach (string s in list)
        {
            Notification(LanguageManager.Instance.GetTextValue("SHIELD_AV") + constants.NEW_LN + s, 2f);
        }
        list = CanBuyBow(money);
        foreach (string s in list)
        {
            Notification(LanguageManager.Instance.GetTextValue("BOW_AV") + constants.NEW_LN + s, 2f);
        }
        list = CanBuyWeapon(money);
        foreach (string s in list)
        {
            Notification(LanguageManager.Instance.GetTextValue("WEAPON_AV") + constants.NEW_LN + s, 2f);
        }
    }
    #endregion
}
