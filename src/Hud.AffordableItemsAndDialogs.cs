/*
 * Builds the lists of shop items the player can still afford, and runs several timed or modal HUD
 * effects as Unity coroutines: a full-screen blood flash, a blinking quest button, a timed lockout
 * of the combat button, and a tap-through NPC dialog. Each CanBuy method pairs a catalogue lookup
 * with a purchased flag on this class, and returns item names in the order its checks are written.
 * ShowDialog hides or disables the HUD controls while it runs and restores them before it triggers
 * any level-specific reaction from the NPC. The market page and its notification pop-up share the
 * textAugusta font with other code, so they switch it to character wrapping only while adding text
 * and then set it back to one line. Only DeactivateSpecialAttackButton starts its own coroutine;
 * the other IEnumerator methods must be passed to StartCoroutine by their callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public partial class Hud : MonoBehaviour
{

    /// <summary>
    /// Returns the display names of spells that pass SkillsConstants.CanBuyEqual for the given
    /// money and are not yet bought; an empty list means nothing qualifies.
    /// </summary>
    private List<string> CanBuyMagic(int money)
    {
        // Magic entries are looked up by numeric string keys, but the list holds display names, so
        // the order follows these if statements and not the key numbers.
        List<string> canBuy = new List<string>();
        if (SkillsConstants.CanBuyEqual("Magic", "2", money) && !devine_touchPurchased)
            canBuy.Add("Devine Touch");

        if (SkillsConstants.CanBuyEqual("Magic", "3", money) && !frost_boltPurchased)
            canBuy.Add("Frost Bolt");

        if (SkillsConstants.CanBuyEqual("Magic", "1", money) && !irdion_blessingPurchased)
            canBuy.Add("Irdion Blessing");

        if (SkillsConstants.CanBuyEqual("Magic", "6", money) && !paralysis_stiffPurchased)
            canBuy.Add("Paralysis Stiff As Stone");

        // Key "4" is tied to stonePurchased and returns the name "IrdionHammer"; keep the key, the
        // flag and the returned name together when editing an entry.
        if (SkillsConstants.CanBuyEqual("Magic", "4", money) && !stonePurchased)
            canBuy.Add("IrdionHammer");

        if (SkillsConstants.CanBuyEqual("Magic", "8", money) && !stormPurchased)
            canBuy.Add("Storm");

        if (SkillsConstants.CanBuyEqual("Magic", "9", money) && !tunderboltPurchased)
            canBuy.Add("Thunderbolt");

        if (SkillsConstants.CanBuyEqual("Magic", "7", money) && !yars_pathPurchased)
            canBuy.Add("Yars Path");

        if (SkillsConstants.CanBuyEqual("Magic", "10", money) && !yars_willPurchased)
            canBuy.Add("Yars Will");

        if (SkillsConstants.CanBuyEqual("Magic", "5", money) && !yars_wrathPurchased)
            canBuy.Add("Yars Wrath");

        return canBuy;
    }

    /// <summary>
    /// Same pattern for armor, except the catalogue key and the returned name are the same string,
    /// so callers can pass a result straight back to CollectableConsts.
    /// </summary>
    private List<string> CanBuyArmor(int money)
    {
        List<string> canBuy = new List<string>();
        if (CollectableConsts.CanBuyEqual("Armor", "BronzeCuirass", money) && !bronzeCuirass_PlatePurchased)
            canBuy.Add("BronzeCuirass");

        if (CollectableConsts.CanBuyEqual("Armor", "ChainMailShirt", money) && !chain_mailPurchased)
            canBuy.Add("ChainMailShirt");

        if (CollectableConsts.CanBuyEqual("Armor", "MetalBlack", money) && !black_platePurchased)
            canBuy.Add("MetalBlack");

        if (CollectableConsts.CanBuyEqual("Armor", "MetalLeatherWhite", money) && !leather_metalPurchased)
            canBuy.Add("MetalLeatherWhite");

        // "AmazoneArmor" is gated by leatherPurchased, not by a flag named after it.
        if (CollectableConsts.CanBuyEqual("Armor", "AmazoneArmor", money) && !leatherPurchased)
            canBuy.Add("AmazoneArmor");
        return canBuy;
    }

    /// <summary>
    /// Returns affordable shields that are not yet bought, in the order checked here.
    /// </summary>
    private List<string> CanBuyShield(int money)
    {
        List<string> canBuy = new List<string>();
        if (CollectableConsts.CanBuyEqual("Shield", "Buckler", money) && !bucklerPurchased)
            canBuy.Add("Buckler");

        if (CollectableConsts.CanBuyEqual("Shield", "GreatShield", money) && !great_shieldPurchased)
            canBuy.Add("GreatShield");

        if (CollectableConsts.CanBuyEqual("Shield", "WoodenShield", money) && !wooden_shieldPurchased)
            canBuy.Add("WoodenShield");

        if (CollectableConsts.CanBuyEqual("Shield", "ReinforcedWoodenShield", money) && !reinforced_wooden_shieldPurchased)
            canBuy.Add("ReinforcedWoodenShield");

        if (CollectableConsts.CanBuyEqual("Shield", "ThorwalianShield", money) && !thorwalian_sheildPurchased)
            canBuy.Add("ThorwalianShield");

        return canBuy;
    }

    /// <summary>
    /// Returns affordable bows that are not yet bought; each bow key has its own purchased flag.
    /// </summary>
    private List<string> CanBuyBow(int money)
    {
        List<string> canBuy = new List<string>();
        if (CollectableConsts.CanBuyEqual("Bow", "BowOfPelrerel", money) && !bowOfPelrerelPurchased)
            canBuy.Add("BowOfPelrerel");

        if (CollectableConsts.CanBuyEqual("Bow", "ForestBow", money) && !forestBowPurchased)
            canBuy.Add("ForestBow");

        if (CollectableConsts.CanBuyEqual("Bow", "GoldenBow", money) && !goldenBowPurchased)
            canBuy.Add("GoldenBow");

        if (CollectableConsts.CanBuyEqual("Bow", "IceBow", money) && !iceBowPurchased)
            canBuy.Add("IceBow");

        if (CollectableConsts.CanBuyEqual("Bow", "KnightBow", money) && !knightBowPurchased)
            canBuy.Add("KnightBow");

        if (CollectableConsts.CanBuyEqual("Bow", "PesantBow", money) && !pesantBowPurchased)
            canBuy.Add("PesantBow");

        if (CollectableConsts.CanBuyEqual("Bow", "ScreamingBow", money) && !screamingBowPurchased)
            canBuy.Add("ScreamingBow");

        if (CollectableConsts.CanBuyEqual("Bow", "WoodenBow", money) && !woodenBowPurchased)
            canBuy.Add("WoodenBow");

        return canBuy;
    }

    /// <summary>
    /// Returns affordable weapons that are not yet bought. Several flag names differ from their
    /// item keys, for example "Clymore" with claymorePurchased and "Orknose" with orcnosePurchased,
    /// so match each pair by the line it is on rather than by name.
    /// </summary>
    private List<string> CanBuyWeapon(int money)
    {
        List<string> canBuy = new List<string>();
        if (CollectableConsts.CanBuyEqual("Weapon", "AternaLongSword", money) && !aeternaPurchased)
            canBuy.Add("AternaLongSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "ArcherSword", money) && !archerswordPurchased)
            canBuy.Add("ArcherSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "BastardSword", money) && !bastardPurchased)
            canBuy.Add("BastardSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "BarbarianAx", money) && !barbarianaxPurchased)
            canBuy.Add("BarbarianAx");

        if (CollectableConsts.CanBuyEqual("Weapon", "BroadSword", money) && !broadswordPurchased)
            canBuy.Add("BroadSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "Clymore", money) && !claymorePurchased)
            canBuy.Add("Clymore");

        if (CollectableConsts.CanBuyEqual("Weapon", "Confederate", money) && !confederatePurchased)
            canBuy.Add("Confederate");

        if (CollectableConsts.CanBuyEqual("Weapon", "DusanSilni", money) && !dusan_silniPurchased)
            canBuy.Add("DusanSilni");

        if (CollectableConsts.CanBuyEqual("Weapon", "Dwarfmaller", money) && !dwarfmallerPurchased)
            canBuy.Add("Dwarfmaller");

        if (CollectableConsts.CanBuyEqual("Weapon", "Gladius", money) && !gladiousPurchased)
            canBuy.Add("Gladius");

        if (CollectableConsts.CanBuyEqual("Weapon", "GreatSword", money) && !great_swordPurchased)
            canBuy.Add("GreatSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "Gruufhai", money) && !gruufhaiPurchased)
            canBuy.Add("Gruufhai");

        if (CollectableConsts.CanBuyEqual("Weapon", "HandAndAHalfSword", money) && !handandahalfswordPurchased)
            canBuy.Add("HandAndAHalfSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "KnightSword", money) && !knightswordPurchased)
            canBuy.Add("KnightSword");

        if (CollectableConsts.CanBuyEqual("Weapon", "Mace", money) && !macePurchased)
            canBuy.Add("Mace");

        if (CollectableConsts.CanBuyEqual("Weapon", "Mallet", money) && !malletPurchased)
            canBuy.Add("Mallet");

        if (CollectableConsts.CanBuyEqual("Weapon", "Mormacil", money) && !mor_macilPurchased)
            canBuy.Add("Mormacil");

        if (CollectableConsts.CanBuyEqual("Weapon", "Nightwind", money) && !nightwindPurchased)
            canBuy.Add("Nightwind");

        if (CollectableConsts.CanBuyEqual("Weapon", "OrlujskiCar", money) && !olujskicarPurchased)
            canBuy.Add("OrlujskiCar");

        if (CollectableConsts.CanBuyEqual("Weapon", "Orknose", money) && !orcnosePurchased)
            canBuy.Add("Orknose");

        if (CollectableConsts.CanBuyEqual("Weapon", "Pailos", money) && !pailosPurchased)
            canBuy.Add("Pailos");

        if (CollectableConsts.CanBuyEqual("Weapon", "Rondracomb", money) && !rondracombPurchased)
            canBuy.Add("Rondracomb");

        if (CollectableConsts.CanBuyEqual("Weapon", "RunedIron", money) && !runed_ironPurchased)
            canBuy.Add("RunedIron");

        // The Spec variants have flags separate from their base weapons, so a base weapon and its
        // Spec version can appear together in the result.
        if (CollectableConsts.CanBuyEqual("Weapon", "SpecBarbarianAx", money) && !specbarbarianaxPurchased)
            canBuy.Add("SpecBarbarianAx");

        if (CollectableConsts.CanBuyEqual("Weapon", "SpecDwarfmaller", money) && !specdwarfmallerPurchased)
            canBuy.Add("SpecDwarfmaller");

        if (CollectableConsts.CanBuyEqual("Weapon", "SpecGruufhai", money) && !specgruufhaiPurchased)
            canBuy.Add("SpecGruufhai");

        if (CollectableConsts.CanBuyEqual("Weapon", "SpecMallet", money) && !specmalletPurchased)
            canBuy.Add("SpecMallet");

        if (CollectableConsts.CanBuyEqual("Weapon", "SpecOrknose", money) && !specorcnosePurchased)
            canBuy.Add("SpecOrknose");

        if (CollectableConsts.CanBuyEqual("Weapon", "SpecPailos", money) && !specpailosPurchased)
            canBuy.Add("SpecPailos");

        if (CollectableConsts.CanBuyEqual("Weapon", "SpecWarHammer", money) && !specwarhammerPurchased)
            canBuy.Add("SpecWarHammer");

        // "Satara" is gated by swordPurchased.
        if (CollectableConsts.CanBuyEqual("Weapon", "Satara", money) && !swordPurchased)
            canBuy.Add("Satara");

        if (CollectableConsts.CanBuyEqual("Weapon", "Tuzakknife", money) && !tuzakknifePurchased)
            canBuy.Add("Tuzakknife");

        if (CollectableConsts.CanBuyEqual("Weapon", "WarHammer", money) && !warhammerPurchased)
            canBuy.Add("WarHammer");

        if (CollectableConsts.CanBuyEqual("Weapon", "WoodcutterAx", money) && !woodcutteraxPurchased)
            canBuy.Add("WoodcutterAx");

        if (CollectableConsts.CanBuyEqual("Weapon", "ZmijskiCar", money) && !zmijskicarPurchased)
            canBuy.Add("ZmijskiCar");

        return canBuy;
    }

    /// <summary>
    /// Shows the blood overlay on uiMix2 for 1.5 seconds and then destroys it; it does nothing
    /// unless the caller runs it with StartCoroutine.
    /// </summary>
    public IEnumerator BloodOnScreen()
    {
        UISprite blood = this.uiMix2.addSprite("options/Blood_on_screen.png", 0, 0, 10);

        // The scale grows with the screen size, so a 1280x720 screen gives 1280/200 + 0.01 = 6.41
        // across and 720/120 + 0.01 = 6.01 down.
        float scaleX = (float)Screen.width / 200.0f + 0.01f;

        float scaleY = (float)Screen.height / 120.0f + 0.01f;

        blood.scale = new Vector3(
            scaleX,
            scaleY,
            1);
        blood.pixelsFromTopLeft(-2, -2);

        // The sprite is only destroyed after this wait; if the coroutine is stopped early, the
        // overlay stays on screen.
        yield return new WaitForSeconds(1.5f);

        blood.destroy();
    }

    //**********************QUEST-BUTTON*************************

    public IEnumerator FlashQuestButton()
    {
        // The loop runs until other code sets flashQuestTB to false, which it checks once per
        // cycle, so stopping takes effect after the current wait.
        flashQuestTB = true;
        while (flashQuestTB)
        {
            // The button only blinks while it exists and is not selected. Otherwise the loop just
            // polls every 0.4 s, so it resumes blinking by itself once the button is deselected.
            if (questTB != null && !questTB.selected)
            {
                questTB.setSpriteImage("mix/quest_blink.png");
                // While blinking, one cycle is 0.4 s showing the blink image and 0.4 s showing the
                // normal icon, 0.8 s in all.
                yield return new WaitForSeconds(0.4f);
                questTB.setSpriteImage("mix/quest_icon.png");
            }
            yield return new WaitForSeconds(0.4f);
        }
    }

    //***********************************************************

    public void DeactivateSpecialAttackButton(float seconds)
    {
        // Wraps the private coroutine so callers outside this class can start the lockout without
        // needing StartCoroutine.
        StartCoroutine(DeactivateCombatButton(seconds));
    }

    /// <summary>
    /// Lockouts are not cancelled or merged, so with overlapping calls the first one to finish sets
    /// combatBEnabled back to true, even while a later call is still waiting.
    /// </summary>
    private IEnumerator DeactivateCombatButton(float seconds)
    {
        combatBEnabled = false;
        yield return new WaitForSeconds(seconds);
        combatBEnabled = true;
        // Deselects the combat toggle when the lockout ends, so its selected state does not stay
        // on from before.
        combatSwitcherTB.selected = false;
    }

    //**********************DIALOG*******************************

    public IEnumerator ShowDialog(List<KeyValuePair<String, String>> dialogList, GameObject npc)
    {

        // next asks the loop to rebuild the avatar and text, and run keeps the dialog open. Both
        // start true so the first line is drawn on the first pass.
        bool next = true;

        bool run = true;

        UISprite avatarSprite = null;

        UITextInstance textDialog = null;

        // Index into dialogList; only the tap handler advances it. An empty dialogList makes the
        // first dialogList[0] read throw.
        int dialogCounter = 0;

        // Combat and movement controls are hidden and menu buttons are disabled for the whole
        // dialog; the block after the loop restores them.
        attackB.hidden = true;
        combatSwitcherTB.hidden = true;
        weaponSwitcherB.hidden = true;
        joystick.hidden = true;
        backPackSB.disabled = true;
        heroStatsSB.disabled = true;
        mainMenuTB.disabled = true;
        questTB.disabled = true;
        mapTB.disabled = true;
        coinsBackPack.disabled = true;
        gemsBackPack.disabled = true;

        //BACKGROUND
        UIButton backgroundB = UIButton.create(this.uiMix2, "dialog/background.png", "dialog/background.png", 0, 0, 3);
        backgroundB.centerize();
        backgroundB.highlightedTouchOffsets = new UIEdgeOffsets(30);
        backgroundB.scale = new Vector3(
            backgroundScaleX * 4.35f,
            backgroundScaleY,
            1);
        backgroundB.touchDownSound = click;
        backgroundB.positionFromBottom(0f);
        // Each tap on the background advances one line. A tap on the last line ends the dialog
        // instead, so a three-line list closes on the third tap (0→1, 1→2, then run = false).
        backgroundB.onTouchUpInside += (UIButton obj) =>
        {
            if (dialogCounter < dialogList.Count - 1)
            {
                next = true;
                dialogCounter++;
            }
            else
            {
                run = false;
            }
        };
        mecController.ResetNpcHead();
        // The loop only yields in the else branch. After building a line it loops once more
        // without waiting, then polls every 0.2 s for the tap handler to set next or clear run.
        while (run)
        {
            //LOADING TEXT AND NPC SPRITE
            if (next)
            {
                // Removes the previous line's avatar and text before new ones are created, so only
                // one pair is ever on screen.
                if (avatarSprite != null && textDialog != null)
                {
                    avatarSprite.destroy();
                    textDialog.destroy();
                }

                // The entry's Key names the speaker and picks the avatar image, and its Value is
                // the text shown.
                switch (dialogList[dialogCounter].Key)
                {
                    // The hero portrait depends on gRecord.GetHeroType(): 1 gives the sonya image,
                    // 2 the mirlan image, and any other value the perxan image.
                    case "Hero":
                        int type = 0;
                        type = gRecord.GetHeroType();
                        if (type == 1)
                        {
                            avatarSprite = this.uiMix2.addSprite("dialog/hero_sonya.png", 0, 0, 0);
                        }
                        else
                            if (type == 2)
                            {
                                avatarSprite = this.uiMix2.addSprite("dialog/hero_mirlan.png", 0, 0, 0);
                            }
                            else
                            {
                                avatarSprite = this.uiMix2.addSprite("dialog/hero_perxan.png", 0, 0, 0);
                            }
                        break;
                    case "General":
                        avatarSprite = this.uiMix2.addSprite("dialog/General.png", 0, 0, 0);
                        break;
                    case "Kovac":

                        avatarSprite = this.uiMix2.addSprite("dialog/Kovac.png", 0, 0, 0);
                        break;
                    case "Villager":
                        avatarSprite = this.uiMix2.addSprite("dialog/Villager.png", 0, 0, 0);
                        break;
                    case "Vendor":
                        avatarSprite = this.uiMix2.addSprite("dialog/Vendor.png", 0, 0, 0);
                        break;
                    case "Medical":
                        avatarSprite = this.uiMix2.addSprite("dialog/Seljanka2.png", 0, 0, 0);
                        break;
                    case "Mirtor":
                        avatarSprite = this.uiMix2.addSprite("dialog/Mirtor.png", 0, 0, 0);
                        break;
                    case "Seljanka":
                        avatarSprite = this.uiMix2.addSprite("dialog/Seljanka.png", 0, 0, 0);
                        break;
                    case "Seljanin2":
                        avatarSprite = this.uiMix2.addSprite("dialog/Villager.png", 0, 0, 0);
                        break;

                    case "Footman":
                        avatarSprite = this.uiMix2.addSprite("dialog/Footman.png", 0, 0, 0);
                        break;

                    case "Seljanka2":
                        avatarSprite = this.uiMix2.addSprite("dialog/Seljanka2.png", 0, 0, 0);
                        break;

                    case "Ogre":
                        avatarSprite = this.uiMix2.addSprite("dialog/ogra.png", 0, 0, 0);
                        break;
                    case "Captain":
                        avatarSprite = this.uiMix2.addSprite("dialog/captain.png", 0, 0, 0);
                        break;
                    case "Ork":
                        avatarSprite = this.uiMix2.addSprite("dialog/orc.png", 0, 0, 0);
                        break;
                    case "OrkGeneral":
                        avatarSprite = this.uiMix2.addSprite("dialog/orcgeneral.png", 0, 0, 0);
                        break;
                    case "Seljanin3":
                        avatarSprite = this.uiMix2.addSprite("dialog/seljanin3.png", 0, 0, 0);
                        break;
                    case "Seljanin4":
                        avatarSprite = this.uiMix2.addSprite("dialog/seljanin4.png", 0, 0, 0);
                        break;
                    case "DwarfNpc":
                        avatarSprite = this.uiMix2.addSprite("dialog/dwarf_npc.png", 0, 0, 0);
                        break;

                    case "DwarfNpcTunel":
                        avatarSprite = this.uiMix2.addSprite("dialog/dwarf_npc_tunel.png", 0, 0, 0);
                        break;

                    case "Prisoner":
                        avatarSprite = this.uiMix2.addSprite("dialog/prisoner.png", 0, 0, 0);
                        break;

                    // An unknown speaker key falls back to the same hero-type choice as "Hero", so
                    // every key produces an avatar and the centerize call below never sees null.
                    default:
                        int a = 0;
                        a = gRecord.GetHeroType();
                        if (a == 1)
                        {
                            avatarSprite = this.uiMix2.addSprite("dialog/hero_sonya.png", 0, 0, 0);
                        }
                        else
                            if (a == 2)
                            {
                                avatarSprite = this.uiMix2.addSprite("dialog/hero_mirlan.png", 0, 0, 0);
                            }
                            else
                            {
                                avatarSprite = this.uiMix2.addSprite("dialog/hero_perxan.png", 0, 0, 0);
                            }
                        break;
                }

                avatarSprite.centerize();
                avatarSprite.scale = new Vector3(
                    backgroundScaleX,
                    backgroundScaleY,
                    1);
                avatarSprite.positionFromBottomLeft(0, 0);

                // Wraps the text at 80% of the background's touch width, using character wrapping
                // only for this instance. Wrapping is set back to OneLine right after, because
                // textAugusta is shared with other HUD text.
                textAugusta.lineWrapWidth = backgroundB.touchFrame.width * 0.8f;
                textAugusta.wrapMode = UITextLineWrapMode.WrapChars;

                textDialog = this.textAugusta.addTextInstance(dialogList[dialogCounter].Value, 0f, 0f, textScaleSize * backgroundScaleY * 1.5f, 0, Color.black, UITextAlignMode.Center,
                    UITextVerticalAlignMode.Middle);
                // Parenting to the background keeps the text centred on the dialog box whatever
                // its scale.
                textDialog.parentUIObject = backgroundB;
                textDialog.positionFromCenter(0f, 0f);
                textAugusta.wrapMode = UITextLineWrapMode.OneLine;

                next = false;
            }
            else
            {
                yield return new WaitForSeconds(0.2f);
            }
        }
        // Destroys the last line's avatar and text once the final tap ends the loop.
        if (avatarSprite != null && textDialog != null)
        {
            avatarSprite.destroy();
            textDialog.destroy();
        }

        backgroundB.destroy();
        attackB.hidden = false;
        combatSwitcherTB.hidden = false;
        // The weapon switcher only reappears if it was enabled, so a dialog never shows a switcher
        // the player does not have.
        if (weaponSwitcherEnabled)
            weaponSwitcherB.hidden = false;
        joystick.hidden = false;
        backPackSB.disabled = false;
        heroStatsSB.disabled = false;
        mainMenuTB.disabled = false;
        questTB.disabled = false;
        mapTB.disabled = false;
        coinsBackPack.disabled = false;
        gemsBackPack.disabled = false;
        mecController.TalkWithNPC(false);

        // On level 1 the NPC's GameObject name picks a follow-up action after the dialog closes; a
        // null npc skips every reaction.
        if (lvlNum == 1 && npc != null)
        {
            switch (npc.name)
            {
                case "Kovac":
                    npc.animation.CrossFade("Idle kovanje");
                    npc.animation.wrapMode = WrapMode.Loop;
                    break;
                case "SkeletonGeneral-NPC":
                    // The spell animation is only played while quest 2 is active, and ClampForever
                    // holds it on its last frame.
                    if (this.quest.IsActivateQuest(2))
                    {
                        npc.animation.Play("GeneralNPC-magija");
                        npc.animation["GeneralNPC-magija"].wrapMode = WrapMode.ClampForever;
                    }
                    break;
                case "Shrine":
                    // Spawns the camera prefab at the position and rotation given by its own
                    // OldGateCameraScript.
                    GameObject cameraOldGate = (GameObject)Resources.Load("Extra/CameraOldGate");
                    OldGateCameraScript oldGateCamScript = cameraOldGate.GetComponent<OldGateCameraScript>();
                    GameObject oldCamGO = (GameObject)Instantiate(cameraOldGate, oldGateCamScript.GetPos(), oldGateCamScript.GetRot());                    
                    break;
            }
        }

        if (lvlNum == 10 && npc != null)
        {
            switch (npc.name)
            {
                case "Prisoner":
                    // On level 10, talking to "Prisoner" spawns a rock-view camera at the
                    // "PositionOfCamera" object and parents it there, then hides the HUD, which
                    // this method does not restore.
                    GameObject rockCameraPosition = GameObject.Find("PositionOfCamera");
                    GameObject cameraRock = (GameObject)Resources.Load("Extra/nivo10/Camera10ShowRocks");
                    GameObject oldCamGO = (GameObject)Instantiate(cameraRock, rockCameraPosition.transform.position, rockCameraPosition.transform.rotation);
                    oldCamGO.transform.parent = rockCameraPosition.transform;
                                        
                    HideHud();
                    break;
            }
        }
    }

    /// <summary>
    /// Short helper that returns the localized text for a key from LanguageManager.
    /// </summary>
    private string LM(string key)
    {

        return LanguageManager.Instance.GetTextValue(key);
    }

    /// <summary>
    /// An empty string is returned as is. Any other text is parsed as XML, and the inner text of
    /// the first &lt;string&gt; element is returned. Malformed XML makes LoadXml throw.
    /// </summary>
    private string GetStringForResponse(string text)
    {
        if (text != string.Empty)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the document does not fetch any external DTD or entity it
            // references.
            doc.XmlResolver = null;
            doc.LoadXml(text);
            string result = doc.GetElementsByTagName("string")[0].InnerText;
            return result;
        }
        return text;
    }


    private void MarketFortumo(String fromWhere, UIObject background)
    {
        // Opened from gameplay, the page pauses the game, clears the backpack and stats views,
        // adds allScreen to rectholder, hides the HUD and resets the backpack button state. From
        // any other place, only the page itself is built.
        if (fromWhere == "InGame")
        {
            Pause(true);

            ClearBackPackSCV("All");
            ClearStats();

            rectholder.AddRect(allScreen);

            HideHud();

            backPackSB.state = 0;
        }
        // Every element of this page is added to this new list, so it must exist before the first
        // Add below.
        marketPageElementsS = new System.Collections.ArrayList();

        FlurryManager.logEvent("FortumoMarket");

        //back background
        UISprite bckgStore = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        bckgStore.positionFromCenter(0.04f, 0);

        bckgStore.scale = new Vector3(
            backgroundScaleX,
            backgroundScaleY,
            1);

        marketPageElementsS.Add(bckgStore);

        //head text
        UITextInstance MarketTxt = textAugusta.addTextInstance(LM("w_market"), 0f, 0f, TScaleSizeWindow * backgroundScaleY,
            0, Color.black, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        MarketTxt.parentUIObject = bckgStore;
        MarketTxt.positionFromTop(0.01f);
        marketPageElementsS.Add(MarketTxt);

        //In-Game button
        UIButton InAppBtn = UIButton.create(this.uiMix2, "fortumo/in_app.png", "fortumo/in_app_sel.png", 0, 0, 1);
        InAppBtn.highlightedTouchOffsets = new UIEdgeOffsets(30);
        InAppBtn.parentUIObject = bckgStore;

        InAppBtn.scale = new Vector3(
            backgroundScaleX,
            backgroundScaleY,
            1f);

        InAppBtn.positionFromTopLeft(0.33f, 0.05f);
        marketPageElementsS.Add(InAppBtn);
        InAppBtn.touchDownSound = click;
        // Clears this page and any notification before opening the in-app page. It passes
        // fromWhere and background through so that page knows where it was opened from.
        InAppBtn.onTouchUpInside += (UIButton obj) =>
        {
            FlurryManager.logEvent("FortumoMarket_InApp");

            // Looks up ReturnFromBilling on the "gSaveObj" scene object at tap time, not when the
            // page is built.
            ReturnFromBilling gSave2 = GameObject.Find("gSaveObj").GetComponent<ReturnFromBilling>();

            ClearMarketFortumo(fromWhere);
            ClearNotificationForIcons();

            FortumoInAppMarket(fromWhere, background, gSave2);

        };

        //info button
        UIButton BackBtn = UIButton.create(this.uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        BackBtn.highlightedTouchOffsets = new UIEdgeOffsets(30);
        // Despite its name, this button shows the info notification. It is parented to the in-app
        // button, so positionFromLeft(1.5f) places it relative to that button, not to the window.
        BackBtn.parentUIObject = InAppBtn;

        BackBtn.scale = new Vector3(
            backgroundScaleX,
            backgroundScaleY,
            1f);

        BackBtn.positionFromLeft(1.5f);
        marketPageElementsS.Add(BackBtn);
        BackBtn.touchDownSound = click;
        BackBtn.onTouchUpInside += (UIButton obj) =>
        {
            // Any notification already showing is cleared first, because NotificationForFortumo
            // overwrites the notificationB field.
            ClearNotificationForIcons();
            NotificationForFortumo(LM("premium_sms_info"));
        };

        UITextInstance BackBtnTxt = textAugusta.addTextInstance(LM("btn_fortumo_info"),
            0f, 0f, TScaleSizeButton * backgroundScaleY,
            0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);

        BackBtnTxt.parentUIObject = BackBtn;
        BackBtnTxt.positionFromCenter(0, 0);
        marketPageElementsS.Add(BackBtnTxt);


        //back button
        UIButton AccBtn = UIButton.create(this.uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        AccBtn.highlightedTouchOffsets = new UIEdgeOffsets(30);
        AccBtn.scale = new Vector3(
            backgroundScaleX,
            backgroundScaleY,
            1);

        AccBtn.parentUIObject = bckgStore;
        AccBtn.positionFromBottom(0.05f);
        marketPageElementsS.Add(AccBtn);
        AccBtn.touchDownSound = click;
        AccBtn.onTouchUpInside += (UIButton obj) =>
        {

            ClearMarketFortumo(fromWhere);
            ClearNotificationForIcons();

            // Back goes to FortumoInGame when opened from gameplay. Otherwise it returns to the
            // "main" hero page, but only if a background was given; with a null background the
            // page is just cleared.
            if (fromWhere == "InGame")
            {
                FortumoInGame();
            }
            else
            {
                if (background != null)
                {
                    this.ChooseHeroPageButtons("main", background);
                }
            }
        };

        UITextInstance AccTxt = textAugusta.addTextInstance(LM("btn_back"),
            0f, 0f, TScaleSizeButtonSmall * backgroundScaleY,
            0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);

        AccTxt.parentUIObject = AccBtn;
        AccTxt.positionFromCenter(0, 0);
        marketPageElementsS.Add(AccTxt);

    }

    /// <summary>
    /// Builds a tappable pop-up with the message centred on it; tapping it anywhere calls
    /// ClearNotificationForIcons.
    /// </summary>
    private void NotificationForFortumo(string message)
    {
        notificationB = UIButton.create(uiMix2, "mix/explanation.png", "mix/explanation.png", 0, 0, 0);
        notificationB.centerize();
        notificationB.positionFromTop(0.16f, 0.35f);
        notificationB.scale = new Vector3(
            backgroundScaleX,
            backgroundScaleY,
            1);
        notificationB.touchDownSound = click;
        // The text is added to children so it belongs to the button, which lets it be handled
        // together with the button when the notification is cleared.
        notificationB.children = new ArrayList();

        notificationB.onTouchUpInside += (UIButton obj) =>
        {
            ClearNotificationForIcons();

        };

        // Wraps at 90% of the pop-up's touch width, then sets textAugusta back to OneLine after
        // adding the text so other HUD text is not affected.
        textAugusta.lineWrapWidth = notificationB.touchFrame.width * 0.9f;
        textAugusta.wrapMode = UITextLineWrapMode.WrapChars;
        textNotification = textAugusta.addTextInstance(message, 0, 0,
            textScaleSize * backgroundScaleY,
            0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        textNotification.parentUIObject = notificationB;
        textNotification.positionFromCenter(0, 0);
        ((ArrayList)notificationB.children).Add(textNotification);
        textAugusta.wrapMode = UITextLineWrapMode.OneLine;
    }

}
