/*
 * Fills the backpack scroll list with one touch button for each weapon whose Enabled flag is set,
 * after refreshing inventory state through UpdateInventory. Each weapon block builds two parallel
 * five-entry image path arrays, creates a UIStateButton from them, and gives it the shared
 * round-button scale. It then attaches a CurentCollected record tagged with the Weapon type as
 * userData, picks state 0 or 2 from the matching Purchased flag, and subscribes the shared
 * OnTouchUpInsideInventory handler. A button whose Enabled flag is false stays null, and the later
 * null checks skip it. The non-null buttons are passed to backPackSVL.addChild, then the children
 * list is cleared and refilled in a fixed order, each child gets the click sound, and the list is
 * shown and scrolled.
 */
using UnityEngine;

public partial class Hud : MonoBehaviour
{
    /// <summary>
    /// Reads many Hud fields that must already be set when it runs: uiMix1, backPackSVL, click, the
    /// three round-button scale fields, and every Enabled and Purchased flag. Each call creates a
    /// fresh set of buttons and records. Because the children list is cleared and refilled near the
    /// end, the list afterwards holds only the buttons made by the latest call, in the fixed order
    /// given there.
    /// </summary>
    private void SetupHudWeapons()
    {
        // One string shared as typeOfItem by every CurentCollected made below, so every record
        // from this method carries Weapon as its type; changing this value retags all of them at
        // once.
        string wtype = "Weapon";

        // Each button local starts as null and is assigned only inside its weapon's Enabled block.
        // A disabled weapon therefore leaves its local null, and the null checks near the end keep
        // that weapon out of backPackSVL entirely.
        UIStateButton AeternaBtn = null;
        UIStateButton ArcherSwordBtn = null;
        UIStateButton BarbairanAxBtn = null;
        UIStateButton BastardSwordBtn = null;
        UIStateButton BroadSwordBtn = null;
        UIStateButton ClaymoreBtn = null;
        UIStateButton ConfederateBtn = null;
        UIStateButton DusanSilniBtn = null;
        UIStateButton DwarfmallerBtn = null;
        UIStateButton GladiousBtn = null;
        UIStateButton Great_swordBtn = null;
        UIStateButton GruufhaiBtn = null;
        UIStateButton HandAndAHalfSwordBtn = null;
        UIStateButton KnightSwordBtn = null;
        UIStateButton MaceBtn = null;
        UIStateButton MalletBtn = null;
        UIStateButton Mor_macilBtn = null;
        UIStateButton NightwindBtn = null;
        UIStateButton OlujskicarBtn = null;
        UIStateButton OrcnoseBtn = null;
        UIStateButton PailosBtn = null;
        UIStateButton RondracombBtn = null;
        UIStateButton Runed_ironBtn = null;
        UIStateButton SpecBarbariabBtn = null;
        UIStateButton SpecDwarfmallerBtn = null;
        UIStateButton SpecGruufhaiBtn = null;
        UIStateButton SpecMalletBtn = null;
        UIStateButton SpecOrknoseBtn = null;
        UIStateButton SpecPailosBtn = null;
        UIStateButton SpecWarHammerBtn = null;
        UIStateButton SwordBtn = null;
        UIStateButton TuzakknifeBtn = null;
        UIStateButton WarHammerBtn = null;
        UIStateButton WoodcutteraxBtn = null;
        UIStateButton ZmijskicarBtn = null;

        // Runs before any Enabled or Purchased flag is read, so the values checked in the blocks
        // below are the ones in place after this call returns.
        UpdateInventory();
        // Every weapon block below repeats this shape. A false Enabled flag skips the whole block,
        // so for that weapon no arrays, button, record or handler subscription are made.
        if(aeternaEnabled){
        // Paths for the five positions of the normal look. Position 0 is the active image, 1 the
        // active _sel image, 2 the passive _de image, and 3 and 4 are both the passive _de_sel
        // image.
        string[] newstatesL1_aeterna = {"weapon/active/aeterna.png",
            "weapon/active/aeterna_sel.png",
            "weapon/passive/aeterna_de.png",
            "weapon/passive/aeterna_de_sel.png",
            "weapon/passive/aeterna_de_sel.png"};
        // Parallel array for the selected look. It differs from the array above only at positions
        // 0 and 2, which become their _sel variants: aeterna.png becomes aeterna_sel.png, and
        // aeterna_de.png becomes aeterna_de_sel.png. Positions 1, 3 and 4 match.
        string[] selectedstatesL1_aeterna = {"weapon/active/aeterna_sel.png",
            "weapon/active/aeterna_sel.png",
            "weapon/passive/aeterna_de_sel.png",
            "weapon/passive/aeterna_de_sel.png",
            "weapon/passive/aeterna_de_sel.png"};
        // Between weapons only the two path arrays change. uiMix1 and the trailing 0, 0, 0 are
        // passed the same way for every button made in this method.
        AeternaBtn = UIStateButton.create(uiMix1, newstatesL1_aeterna, selectedstatesL1_aeterna, 0, 0, 0);
        // All weapon buttons take their scale from the same three roundButtonsScale fields, so a
        // change to those fields affects every weapon button built after it.
        AeternaBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        // rollOverState and specialB are set to false on every weapon button here, so no weapon
        // button differs from another in these two settings.
        AeternaBtn.rollOverState = false;
        AeternaBtn.specialB = false;

        // nameOfItem and CollectPerabName are string literals set by hand and are not derived from
        // the image stem. Here the record is named AternaLongSword while the images use the stem
        // aeterna, so renaming the image files leaves the record unchanged.
        CurentCollected AternaLongSword = new CurentCollected();
        AternaLongSword.nameOfItem = "AternaLongSword";
        AternaLongSword.CollectPerabName = "AternaLongSword";
        AternaLongSword.typeOfItem = wtype;
        AeternaBtn.userData = AternaLongSword;
        // State 0 and state 2 are the array positions that hold the active image and the passive
        // _de image. A purchased weapon starts on position 0, aeterna.png; otherwise it starts on
        // position 2, aeterna_de.png.
        if(aeternaPurchased){
            AeternaBtn.state = 0;
        } else {
            AeternaBtn.state = 2;
        }
        // Every weapon button subscribes the same OnTouchUpInsideInventory handler. The
        // CurentCollected stored in userData is therefore the only per-weapon record attached to
        // each button.
        AeternaBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Same shape as the Aeterna block, with the stem archersword in all ten paths. Here
        // nameOfItem and CollectPerabName are both ArcherSword.
        if(archerswordEnabled){
        string[] newstatesL1_archersword = {"weapon/active/archersword.png",
            "weapon/active/archersword_sel.png",
            "weapon/passive/archersword_de.png",
            "weapon/passive/archersword_de_sel.png",
            "weapon/passive/archersword_de_sel.png"};
        string[] selectedstatesL1_archersword = {"weapon/active/archersword_sel.png",
            "weapon/active/archersword_sel.png",
            "weapon/passive/archersword_de_sel.png",
            "weapon/passive/archersword_de_sel.png",
            "weapon/passive/archersword_de_sel.png"};
        ArcherSwordBtn = UIStateButton.create(uiMix1, newstatesL1_archersword, selectedstatesL1_archersword, 0, 0, 0);
        ArcherSwordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        ArcherSwordBtn.rollOverState = false;
        ArcherSwordBtn.specialB = false;

        CurentCollected ArcherSword = new CurentCollected();
        ArcherSword.nameOfItem = "ArcherSword";
        ArcherSword.CollectPerabName = "ArcherSword";
        ArcherSword.typeOfItem = wtype;
        ArcherSwordBtn.userData = ArcherSword;
        // When archerswordPurchased is false, the button starts on position 2, archersword_de.png,
        // whose entry in the selected array is archersword_de_sel.png.
        if(archerswordPurchased){
            ArcherSwordBtn.state = 0;
        } else {
            ArcherSwordBtn.state = 2;
        }
        ArcherSwordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }
        
        // The button local is spelled BarbairanAxBtn, and the record strings read BarbarianAx.
        // Only the strings stored in the record travel with the button as userData; the local name
        // stays inside this method.
        if(barbarianaxEnabled){
        string[] newstatesL1_barbarianax = {"weapon/active/barbarianax.png",
            "weapon/active/barbarianax_sel.png",
            "weapon/passive/barbarianax_de.png",
            "weapon/passive/barbarianax_de_sel.png",
            "weapon/passive/barbarianax_de_sel.png"};
        string[] selectedstatesL1_barbarianax = {"weapon/active/barbarianax_sel.png",
            "weapon/active/barbarianax_sel.png",
            "weapon/passive/barbarianax_de_sel.png",
            "weapon/passive/barbarianax_de_sel.png",
            "weapon/passive/barbarianax_de_sel.png"};
        BarbairanAxBtn = UIStateButton.create(uiMix1, newstatesL1_barbarianax, selectedstatesL1_barbarianax, 0, 0, 0);
        BarbairanAxBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        BarbairanAxBtn.rollOverState = false;
        BarbairanAxBtn.specialB = false;

        CurentCollected BarbairanAx = new CurentCollected();
        // BarbarianAx is also the CollectPerabName of the SpecBarbarianAx record further down. Two
        // records therefore share this value, and they differ in nameOfItem.
        BarbairanAx.nameOfItem = "BarbarianAx";
        BarbairanAx.CollectPerabName = "BarbarianAx";
        BarbairanAx.typeOfItem = wtype;
        BarbairanAxBtn.userData = BarbairanAx;
        if(barbarianaxPurchased){
            BarbairanAxBtn.state = 0;
        } else {
            BarbairanAxBtn.state = 2;
        }
        BarbairanAxBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // This block builds its button before the BroadSword block, yet near the end BroadSwordBtn
        // is added ahead of BastardSwordBtn. Creation order here does not decide the list order.
        if(bastardEnabled){
        string[] newstatesL1_bastard = {"weapon/active/bastard.png",
            "weapon/active/bastard_sel.png",
            "weapon/passive/bastard_de.png",
            "weapon/passive/bastard_de_sel.png",
            "weapon/passive/bastard_de_sel.png"};
        string[] selectedstatesL1_bastard = {"weapon/active/bastard_sel.png",
            "weapon/active/bastard_sel.png",
            "weapon/passive/bastard_de_sel.png",
            "weapon/passive/bastard_de_sel.png",
            "weapon/passive/bastard_de_sel.png"};
        BastardSwordBtn = UIStateButton.create(uiMix1, newstatesL1_bastard, selectedstatesL1_bastard, 0, 0, 0);
        BastardSwordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        BastardSwordBtn.rollOverState = false;
        BastardSwordBtn.specialB = false;

        CurentCollected BastardSword = new CurentCollected();
        BastardSword.nameOfItem = "BastardSword";
        BastardSword.CollectPerabName = "BastardSword";
        BastardSword.typeOfItem = wtype;
        BastardSwordBtn.userData = BastardSword;
        // Purchased with bastard as stem: true gives position 0, bastard.png; false gives position
        // 2, bastard_de.png.
        if(bastardPurchased){
            BastardSwordBtn.state = 0;
        } else {
            BastardSwordBtn.state = 2;
        }
        BastardSwordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Gated by broadswordEnabled and broadswordPurchased. Each weapon reads only its own pair
        // of flags, so setting one weapon's flags has no effect on any other block.
        if(broadswordEnabled){
        string[] newstatesL1_broadsword = {"weapon/active/broadsword.png",
            "weapon/active/broadsword_sel.png",
            "weapon/passive/broadsword_de.png",
            "weapon/passive/broadsword_de_sel.png",
            "weapon/passive/broadsword_de_sel.png"};
        string[] selectedstatesL1_broadsword = {"weapon/active/broadsword_sel.png",
            "weapon/active/broadsword_sel.png",
            "weapon/passive/broadsword_de_sel.png",
            "weapon/passive/broadsword_de_sel.png",
            "weapon/passive/broadsword_de_sel.png"};
        BroadSwordBtn = UIStateButton.create(uiMix1, newstatesL1_broadsword, selectedstatesL1_broadsword, 0, 0, 0);
        BroadSwordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        BroadSwordBtn.rollOverState = false;
        BroadSwordBtn.specialB = false;

        CurentCollected BroadSword = new CurentCollected();
        BroadSword.nameOfItem = "BroadSword";
        BroadSword.CollectPerabName = "BroadSword";
        BroadSword.typeOfItem = wtype;
        BroadSwordBtn.userData = BroadSword;
        if(broadswordPurchased){
            BroadSwordBtn.state = 0;
        } else {
            BroadSwordBtn.state = 2;
        }
        BroadSwordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The image paths use the stem claymore, and the button local is ClaymoreBtn.
        if(claymoreEnabled){
        string[] newstatesL1_claymore = {"weapon/active/claymore.png",
            "weapon/active/claymore_sel.png",
            "weapon/passive/claymore_de.png",
            "weapon/passive/claymore_de_sel.png",
            "weapon/passive/claymore_de_sel.png"};
        string[] selectedstatesL1_claymore = {"weapon/active/claymore_sel.png",
            "weapon/active/claymore_sel.png",
            "weapon/passive/claymore_de_sel.png",
            "weapon/passive/claymore_de_sel.png",
            "weapon/passive/claymore_de_sel.png"};
        ClaymoreBtn = UIStateButton.create(uiMix1, newstatesL1_claymore, selectedstatesL1_claymore, 0, 0, 0);
        ClaymoreBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        ClaymoreBtn.rollOverState = false;
        ClaymoreBtn.specialB = false;

        // The record carries Clymore in both string fields, not the claymore spelling used by the
        // image paths.
        CurentCollected Clymore = new CurentCollected();
        Clymore.nameOfItem = "Clymore";
        Clymore.CollectPerabName = "Clymore";
        Clymore.typeOfItem = wtype;
        ClaymoreBtn.userData = Clymore;
        if(claymorePurchased){
            ClaymoreBtn.state = 0;
        } else {
            ClaymoreBtn.state = 2;
        }
        ClaymoreBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Confederate uses one string for both record fields and the stem confederate in every
        // image path.
        if(confederateEnabled){
        string[] newstatesL1_confederate = {"weapon/active/confederate.png",
            "weapon/active/confederate_sel.png",
            "weapon/passive/confederate_de.png",
            "weapon/passive/confederate_de_sel.png",
            "weapon/passive/confederate_de_sel.png"};
        string[] selectedstatesL1_confederate = {"weapon/active/confederate_sel.png",
            "weapon/active/confederate_sel.png",
            "weapon/passive/confederate_de_sel.png",
            "weapon/passive/confederate_de_sel.png",
            "weapon/passive/confederate_de_sel.png"};
        ConfederateBtn = UIStateButton.create(uiMix1, newstatesL1_confederate, selectedstatesL1_confederate, 0, 0, 0);
        ConfederateBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        ConfederateBtn.rollOverState = false;
        ConfederateBtn.specialB = false;

        CurentCollected Confederate = new CurentCollected();
        Confederate.nameOfItem = "Confederate";
        Confederate.CollectPerabName = "Confederate";
        Confederate.typeOfItem = wtype;
        ConfederateBtn.userData = Confederate;
        if(confederatePurchased){
            ConfederateBtn.state = 0;
        } else {
            ConfederateBtn.state = 2;
        }
        ConfederateBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The stem dusan_silni keeps its underscore in all ten image paths. The record strings
        // drop the underscore and give DusanSilni.
        if(dusan_silniEnabled){
        string[] newstatesL1_dusan_silni = {"weapon/active/dusan_silni.png",
            "weapon/active/dusan_silni_sel.png",
            "weapon/passive/dusan_silni_de.png",
            "weapon/passive/dusan_silni_de_sel.png",
            "weapon/passive/dusan_silni_de_sel.png"};
        string[] selectedstatesL1_dusan_silni = {"weapon/active/dusan_silni_sel.png",
            "weapon/active/dusan_silni_sel.png",
            "weapon/passive/dusan_silni_de_sel.png",
            "weapon/passive/dusan_silni_de_sel.png",
            "weapon/passive/dusan_silni_de_sel.png"};
        DusanSilniBtn = UIStateButton.create(uiMix1, newstatesL1_dusan_silni, selectedstatesL1_dusan_silni, 0, 0, 0);
        DusanSilniBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        DusanSilniBtn.rollOverState = false;
        DusanSilniBtn.specialB = false;

        CurentCollected DusanSilni = new CurentCollected();
        DusanSilni.nameOfItem = "DusanSilni";
        DusanSilni.CollectPerabName = "DusanSilni";
        DusanSilni.typeOfItem = wtype;
        DusanSilniBtn.userData = DusanSilni;
        if(dusan_silniPurchased){
            DusanSilniBtn.state = 0;
        } else {
            DusanSilniBtn.state = 2;
        }
        DusanSilniBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Dwarfmaller is also the CollectPerabName of the SpecDwarfmaller record below, so both
        // buttons carry that value in their records.
        if(dwarfmallerEnabled){
        string[] newstatesL1_dwarfmaller = {"weapon/active/dwarfmaller.png",
            "weapon/active/dwarfmaller_sel.png",
            "weapon/passive/dwarfmaller_de.png",
            "weapon/passive/dwarfmaller_de_sel.png",
            "weapon/passive/dwarfmaller_de_sel.png"};
        string[] selectedstatesL1_dwarfmaller = {"weapon/active/dwarfmaller_sel.png",
            "weapon/active/dwarfmaller_sel.png",
            "weapon/passive/dwarfmaller_de_sel.png",
            "weapon/passive/dwarfmaller_de_sel.png",
            "weapon/passive/dwarfmaller_de_sel.png"};
        DwarfmallerBtn = UIStateButton.create(uiMix1, newstatesL1_dwarfmaller, selectedstatesL1_dwarfmaller, 0, 0, 0);
        DwarfmallerBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        DwarfmallerBtn.rollOverState = false;
        DwarfmallerBtn.specialB = false;

        CurentCollected Dwarfmaller = new CurentCollected();
        Dwarfmaller.nameOfItem = "Dwarfmaller";
        Dwarfmaller.CollectPerabName = "Dwarfmaller";
        Dwarfmaller.typeOfItem = wtype;
        DwarfmallerBtn.userData = Dwarfmaller;
        // Purchased with dwarfmaller as stem: true gives position 0, dwarfmaller.png; false gives
        // position 2, dwarfmaller_de.png.
        if(dwarfmallerPurchased){
            DwarfmallerBtn.state = 0;
        } else {
            DwarfmallerBtn.state = 2;
        }
        DwarfmallerBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The images use the stem gladious and the local is GladiousBtn, while both record strings
        // are Gladius.
        if(gladiousEnabled){
        string[] newstatesL1_gladious = {"weapon/active/gladious.png",
            "weapon/active/gladious_sel.png",
            "weapon/passive/gladious_de.png",
            "weapon/passive/gladious_de_sel.png",
            "weapon/passive/gladious_de_sel.png"};
        string[] selectedstatesL1_gladious = {"weapon/active/gladious_sel.png",
            "weapon/active/gladious_sel.png",
            "weapon/passive/gladious_de_sel.png",
            "weapon/passive/gladious_de_sel.png",
            "weapon/passive/gladious_de_sel.png"};
        GladiousBtn = UIStateButton.create(uiMix1, newstatesL1_gladious, selectedstatesL1_gladious, 0, 0, 0);
        GladiousBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        GladiousBtn.rollOverState = false;
        GladiousBtn.specialB = false;

        CurentCollected Gladius = new CurentCollected();
        Gladius.nameOfItem = "Gladius";
        Gladius.CollectPerabName = "Gladius";
        Gladius.typeOfItem = wtype;
        GladiousBtn.userData = Gladius;
        if(gladiousPurchased){
            GladiousBtn.state = 0;
        } else {
            GladiousBtn.state = 2;
        }
        GladiousBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The stem great_sword keeps its underscore in the paths. Both record strings are
        // GreatSword, without it.
        if(great_swordEnabled){
        string[] newstatesL1_great_sword = {"weapon/active/great_sword.png",
            "weapon/active/great_sword_sel.png",
            "weapon/passive/great_sword_de.png",
            "weapon/passive/great_sword_de_sel.png",
            "weapon/passive/great_sword_de_sel.png"};
        string[] selectedstatesL1_great_sword = {"weapon/active/great_sword_sel.png",
            "weapon/active/great_sword_sel.png",
            "weapon/passive/great_sword_de_sel.png",
            "weapon/passive/great_sword_de_sel.png",
            "weapon/passive/great_sword_de_sel.png"};
        Great_swordBtn = UIStateButton.create(uiMix1, newstatesL1_great_sword, selectedstatesL1_great_sword, 0, 0, 0);
        Great_swordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        Great_swordBtn.rollOverState = false;
        Great_swordBtn.specialB = false;

        CurentCollected GreatSword = new CurentCollected();
        GreatSword.nameOfItem = "GreatSword";
        GreatSword.CollectPerabName = "GreatSword";
        GreatSword.typeOfItem = wtype;
        Great_swordBtn.userData = GreatSword;
        if(great_swordPurchased){
            Great_swordBtn.state = 0;
        } else {
            Great_swordBtn.state = 2;
        }
        Great_swordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Gruufhai is shared as CollectPerabName with the SpecGruufhai record below, and
        // nameOfItem stays Gruufhai here.
        if(gruufhaiEnabled){
        string[] newstatesL1_gruufhai = {"weapon/active/gruufhai.png",
            "weapon/active/gruufhai_sel.png",
            "weapon/passive/gruufhai_de.png",
            "weapon/passive/gruufhai_de_sel.png",
            "weapon/passive/gruufhai_de_sel.png"};
        string[] selectedstatesL1_gruufhai = {"weapon/active/gruufhai_sel.png",
            "weapon/active/gruufhai_sel.png",
            "weapon/passive/gruufhai_de_sel.png",
            "weapon/passive/gruufhai_de_sel.png",
            "weapon/passive/gruufhai_de_sel.png"};
        GruufhaiBtn = UIStateButton.create(uiMix1, newstatesL1_gruufhai, selectedstatesL1_gruufhai, 0, 0, 0);
        GruufhaiBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        GruufhaiBtn.rollOverState = false;
        GruufhaiBtn.specialB = false;

        CurentCollected Gruufhai = new CurentCollected();
        Gruufhai.nameOfItem = "Gruufhai";
        Gruufhai.CollectPerabName = "Gruufhai";
        Gruufhai.typeOfItem = wtype;
        GruufhaiBtn.userData = Gruufhai;
        if(gruufhaiPurchased){
            GruufhaiBtn.state = 0;
        } else {
            GruufhaiBtn.state = 2;
        }
        GruufhaiBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The stem handandahalfsword is all lowercase in the ten paths of the two arrays. The
        // record strings use the mixed-case form HandAndAHalfSword.
        if(handandahalfswordEnabled){
        string[] newstatesL1_handandahalfsword = {"weapon/active/handandahalfsword.png",
            "weapon/active/handandahalfsword_sel.png",
            "weapon/passive/handandahalfsword_de.png",
            "weapon/passive/handandahalfsword_de_sel.png",
            "weapon/passive/handandahalfsword_de_sel.png"};
        string[] selectedstatesL1_handandahalfsword = {"weapon/active/handandahalfsword_sel.png",
            "weapon/active/handandahalfsword_sel.png",
            "weapon/passive/handandahalfsword_de_sel.png",
            "weapon/passive/handandahalfsword_de_sel.png",
            "weapon/passive/handandahalfsword_de_sel.png"};
        HandAndAHalfSwordBtn = UIStateButton.create(uiMix1, newstatesL1_handandahalfsword, selectedstatesL1_handandahalfsword, 0, 0, 0);
        HandAndAHalfSwordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        HandAndAHalfSwordBtn.rollOverState = false;
        HandAndAHalfSwordBtn.specialB = false;

        CurentCollected HandAndAHalfSword = new CurentCollected();
        HandAndAHalfSword.nameOfItem = "HandAndAHalfSword";
        HandAndAHalfSword.CollectPerabName = "HandAndAHalfSword";
        HandAndAHalfSword.typeOfItem = wtype;
        HandAndAHalfSwordBtn.userData = HandAndAHalfSword;
       if(handandahalfswordPurchased){
            HandAndAHalfSwordBtn.state = 0;
        } else {
            HandAndAHalfSwordBtn.state = 2;
        }
        HandAndAHalfSwordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // KnightSword uses one string for both record fields. Its images use the lowercase stem
        // knightsword.
        if(knightswordEnabled){
        string[] newstatesL1_knightsword = {"weapon/active/knightsword.png",
            "weapon/active/knightsword_sel.png",
            "weapon/passive/knightsword_de.png",
            "weapon/passive/knightsword_de_sel.png",
            "weapon/passive/knightsword_de_sel.png"};
        string[] selectedstatesL1_knightsword = {"weapon/active/knightsword_sel.png",
            "weapon/active/knightsword_sel.png",
            "weapon/passive/knightsword_de_sel.png",
            "weapon/passive/knightsword_de_sel.png",
            "weapon/passive/knightsword_de_sel.png"};
        KnightSwordBtn = UIStateButton.create(uiMix1, newstatesL1_knightsword, selectedstatesL1_knightsword, 0, 0, 0);
        KnightSwordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        KnightSwordBtn.rollOverState = false;
        KnightSwordBtn.specialB = false;

        CurentCollected KnightSword = new CurentCollected();
        KnightSword.nameOfItem = "KnightSword";
        KnightSword.CollectPerabName = "KnightSword";
        KnightSword.typeOfItem = wtype;
        KnightSwordBtn.userData = KnightSword;
        if(knightswordPurchased){
            KnightSwordBtn.state = 0;
        } else {
            KnightSwordBtn.state = 2;
        }
        KnightSwordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Mace follows the same shape. Its starting state comes from macePurchased, which is read
        // after UpdateInventory has run at the top of the method.
        if(maceEnabled){
        string[] newstatesL1_mace = {"weapon/active/mace.png",
            "weapon/active/mace_sel.png",
            "weapon/passive/mace_de.png",
            "weapon/passive/mace_de_sel.png",
            "weapon/passive/mace_de_sel.png"};
        string[] selectedstatesL1_mace = {"weapon/active/mace_sel.png",
            "weapon/active/mace_sel.png",
            "weapon/passive/mace_de_sel.png",
            "weapon/passive/mace_de_sel.png",
            "weapon/passive/mace_de_sel.png"};
        MaceBtn = UIStateButton.create(uiMix1, newstatesL1_mace, selectedstatesL1_mace, 0, 0, 0);
        MaceBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        MaceBtn.rollOverState = false;
        MaceBtn.specialB = false;

        CurentCollected Mace = new CurentCollected();
        Mace.nameOfItem = "Mace";
        Mace.CollectPerabName = "Mace";
        Mace.typeOfItem = wtype;
        MaceBtn.userData = Mace;
       if(macePurchased){
            MaceBtn.state = 0;
        } else {
            MaceBtn.state = 2;
        }
        MaceBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Mallet is shared as CollectPerabName with the SpecMallet record below.
        if(malletEnabled){
        string[] newstatesL1_mallet = {"weapon/active/mallet.png",
            "weapon/active/mallet_sel.png",
            "weapon/passive/mallet_de.png",
            "weapon/passive/mallet_de_sel.png",
            "weapon/passive/mallet_de_sel.png"};
        string[] selectedstatesL1_mallet = {"weapon/active/mallet_sel.png",
            "weapon/active/mallet_sel.png",
            "weapon/passive/mallet_de_sel.png",
            "weapon/passive/mallet_de_sel.png",
            "weapon/passive/mallet_de_sel.png"};
        MalletBtn = UIStateButton.create(uiMix1, newstatesL1_mallet, selectedstatesL1_mallet, 0, 0, 0);
        MalletBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        MalletBtn.rollOverState = false;
        MalletBtn.specialB = false;

        CurentCollected Mallet = new CurentCollected();
        Mallet.nameOfItem = "Mallet";
        Mallet.CollectPerabName = "Mallet";
        Mallet.typeOfItem = wtype;
        MalletBtn.userData = Mallet;
        if(malletPurchased){
            MalletBtn.state = 0;
        } else {
            MalletBtn.state = 2;
        }
        MalletBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The images use mor_macil with an underscore. The record strings are Mormacil, with no
        // underscore and with the second word in lowercase.
        if(mor_macilEnabled){
        string[] newstatesL1_mor_macil = {"weapon/active/mor_macil.png",
            "weapon/active/mor_macil_sel.png",
            "weapon/passive/mor_macil_de.png",
            "weapon/passive/mor_macil_de_sel.png",
            "weapon/passive/mor_macil_de_sel.png"};
        string[] selectedstatesL1_mor_macil = {"weapon/active/mor_macil_sel.png",
            "weapon/active/mor_macil_sel.png",
            "weapon/passive/mor_macil_de_sel.png",
            "weapon/passive/mor_macil_de_sel.png",
            "weapon/passive/mor_macil_de_sel.png"};
        Mor_macilBtn = UIStateButton.create(uiMix1, newstatesL1_mor_macil, selectedstatesL1_mor_macil, 0, 0, 0);
        Mor_macilBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        Mor_macilBtn.rollOverState = false;
        Mor_macilBtn.specialB = false;

        CurentCollected Mormacil = new CurentCollected();
        Mormacil.nameOfItem = "Mormacil";
        Mormacil.CollectPerabName = "Mormacil";
        Mormacil.typeOfItem = wtype;
        Mor_macilBtn.userData = Mormacil;
        if(mor_macilPurchased){
            Mor_macilBtn.state = 0;
        } else {
            Mor_macilBtn.state = 2;
        }
        Mor_macilBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Nightwind keeps one string in both record fields. In the final list its button comes
        // right after Mor_macilBtn.
        if(nightwindEnabled){
        string[] newstatesL1_nightwind = {"weapon/active/nightwind.png",
            "weapon/active/nightwind_sel.png",
            "weapon/passive/nightwind_de.png",
            "weapon/passive/nightwind_de_sel.png",
            "weapon/passive/nightwind_de_sel.png"};
        string[] selectedstatesL1_nightwind = {"weapon/active/nightwind_sel.png",
            "weapon/active/nightwind_sel.png",
            "weapon/passive/nightwind_de_sel.png",
            "weapon/passive/nightwind_de_sel.png",
            "weapon/passive/nightwind_de_sel.png"};
        NightwindBtn = UIStateButton.create(uiMix1, newstatesL1_nightwind, selectedstatesL1_nightwind, 0, 0, 0);
        NightwindBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        NightwindBtn.rollOverState = false;
        NightwindBtn.specialB = false;

        CurentCollected Nightwind = new CurentCollected();
        Nightwind.nameOfItem = "Nightwind";
        Nightwind.CollectPerabName = "Nightwind";
        Nightwind.typeOfItem = wtype;
        NightwindBtn.userData = Nightwind;
        if(nightwindPurchased){
            NightwindBtn.state = 0;
        } else {
            NightwindBtn.state = 2;
        }
        NightwindBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The images use the stem olujskicar, and the button local is OlujskicarBtn.
        if(olujskicarEnabled){
        string[] newstatesL1_olujskicar = {"weapon/active/olujskicar.png",
            "weapon/active/olujskicar_sel.png",
            "weapon/passive/olujskicar_de.png",
            "weapon/passive/olujskicar_de_sel.png",
            "weapon/passive/olujskicar_de_sel.png"};
        string[] selectedstatesL1_olujskicar = {"weapon/active/olujskicar_sel.png",
            "weapon/active/olujskicar_sel.png",
            "weapon/passive/olujskicar_de_sel.png",
            "weapon/passive/olujskicar_de_sel.png",
            "weapon/passive/olujskicar_de_sel.png"};
        OlujskicarBtn = UIStateButton.create(uiMix1, newstatesL1_olujskicar, selectedstatesL1_olujskicar, 0, 0, 0);
        OlujskicarBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        OlujskicarBtn.rollOverState = false;
        OlujskicarBtn.specialB = false;

        // Both record strings are OrlujskiCar, spelled with an r after the O, so the item name and
        // the image stem differ here.
        CurentCollected OrlujskiCar = new CurentCollected();
        OrlujskiCar.nameOfItem = "OrlujskiCar";
        OrlujskiCar.CollectPerabName = "OrlujskiCar";
        OrlujskiCar.typeOfItem = wtype;
        OlujskicarBtn.userData = OrlujskiCar;
        if(olujskicarPurchased){
            OlujskicarBtn.state = 0;
        } else {
            OlujskicarBtn.state = 2;
        }
        OlujskicarBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The images use orcnose, and both record strings are Orknose. Orknose is also the
        // CollectPerabName of the SpecOrknose record below.
        if(orcnoseEnabled){
        string[] newstatesL1_orcnose = {"weapon/active/orcnose.png",
            "weapon/active/orcnose_sel.png",
            "weapon/passive/orcnose_de.png",
            "weapon/passive/orcnose_de_sel.png",
            "weapon/passive/orcnose_de_sel.png"};
        string[] selectedstatesL1_orcnose = {"weapon/active/orcnose_sel.png",
            "weapon/active/orcnose_sel.png",
            "weapon/passive/orcnose_de_sel.png",
            "weapon/passive/orcnose_de_sel.png",
            "weapon/passive/orcnose_de_sel.png"};
        OrcnoseBtn = UIStateButton.create(uiMix1, newstatesL1_orcnose, selectedstatesL1_orcnose, 0, 0, 0);
        OrcnoseBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        OrcnoseBtn.rollOverState = false;
        OrcnoseBtn.specialB = false;

        CurentCollected Orknose = new CurentCollected();
        Orknose.nameOfItem = "Orknose";
        Orknose.CollectPerabName = "Orknose";
        Orknose.typeOfItem = wtype;
        OrcnoseBtn.userData = Orknose;
        if(orcnosePurchased){
            OrcnoseBtn.state = 0;
        } else {
            OrcnoseBtn.state = 2;
        }
        OrcnoseBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Pailos is shared as CollectPerabName with the SpecPailos record below.
        if(pailosEnabled){
        string[] newstatesL1_pailos = {"weapon/active/pailos.png",
            "weapon/active/pailos_sel.png",
            "weapon/passive/pailos_de.png",
            "weapon/passive/pailos_de_sel.png",
            "weapon/passive/pailos_de_sel.png"};
        string[] selectedstatesL1_pailos = {"weapon/active/pailos_sel.png",
            "weapon/active/pailos_sel.png",
            "weapon/passive/pailos_de_sel.png",
            "weapon/passive/pailos_de_sel.png",
            "weapon/passive/pailos_de_sel.png"};
        PailosBtn = UIStateButton.create(uiMix1, newstatesL1_pailos, selectedstatesL1_pailos, 0, 0, 0);
        PailosBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        PailosBtn.rollOverState = false;
        PailosBtn.specialB = false;

        CurentCollected Pailos = new CurentCollected();
        Pailos.nameOfItem = "Pailos";
        Pailos.CollectPerabName = "Pailos";
        Pailos.typeOfItem = wtype;
        PailosBtn.userData = Pailos;
        if(pailosPurchased){
            PailosBtn.state = 0;
        } else {
            PailosBtn.state = 2;
        }
        PailosBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Rondracomb has matching stem and record strings, apart from the capital first letter in
        // the record.
        if(rondracombEnabled){
        string[] newstatesL1_rondracomb = {"weapon/active/rondracomb.png",
            "weapon/active/rondracomb_sel.png",
            "weapon/passive/rondracomb_de.png",
            "weapon/passive/rondracomb_de_sel.png",
            "weapon/passive/rondracomb_de_sel.png"};
        string[] selectedstatesL1_rondracomb = {"weapon/active/rondracomb_sel.png",
            "weapon/active/rondracomb_sel.png",
            "weapon/passive/rondracomb_de_sel.png",
            "weapon/passive/rondracomb_de_sel.png",
            "weapon/passive/rondracomb_de_sel.png"};
        RondracombBtn = UIStateButton.create(uiMix1, newstatesL1_rondracomb, selectedstatesL1_rondracomb, 0, 0, 0);
        RondracombBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        RondracombBtn.rollOverState = false;
        RondracombBtn.specialB = false;

        CurentCollected Rondracomb = new CurentCollected();
        Rondracomb.nameOfItem = "Rondracomb";
        Rondracomb.CollectPerabName = "Rondracomb";
        Rondracomb.typeOfItem = wtype;
        RondracombBtn.userData = Rondracomb;
        if(rondracombPurchased){
            RondracombBtn.state = 0;
        } else {
            RondracombBtn.state = 2;
        }
        RondracombBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The stem runed_iron keeps its underscore in the paths. Both record strings are
        // RunedIron.
        if(runed_ironEnabled){
        string[] newstatesL1_runed_iron = {"weapon/active/runed_iron.png",
            "weapon/active/runed_iron_sel.png",
            "weapon/passive/runed_iron_de.png",
            "weapon/passive/runed_iron_de_sel.png",
            "weapon/passive/runed_iron_de_sel.png"};
        string[] selectedstatesL1_runed_iron = {"weapon/active/runed_iron_sel.png",
            "weapon/active/runed_iron_sel.png",
            "weapon/passive/runed_iron_de_sel.png",
            "weapon/passive/runed_iron_de_sel.png",
            "weapon/passive/runed_iron_de_sel.png"};
        Runed_ironBtn = UIStateButton.create(uiMix1, newstatesL1_runed_iron, selectedstatesL1_runed_iron, 0, 0, 0);
        Runed_ironBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        Runed_ironBtn.rollOverState = false;
        Runed_ironBtn.specialB = false;

        CurentCollected RunedIron = new CurentCollected();
        RunedIron.nameOfItem = "RunedIron";
        RunedIron.CollectPerabName = "RunedIron";
        RunedIron.typeOfItem = wtype;
        Runed_ironBtn.userData = RunedIron;
        if(runed_ironPurchased){
            Runed_ironBtn.state = 0;
        } else {
            Runed_ironBtn.state = 2;
        }
        Runed_ironBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // First of the blocks whose nameOfItem starts with Spec. From here through the
        // SpecWarHammer block, each CollectPerabName repeats the value used by a plain weapon
        // record instead of the Spec name.
        if(specbarbarianaxEnabled){
        string[] newstatesL1_specbarbarianax = {"weapon/active/specbarbarianax.png",
            "weapon/active/specbarbarianax_sel.png",
            "weapon/passive/specbarbarianax_de.png",
            "weapon/passive/specbarbarianax_de_sel.png",
            "weapon/passive/specbarbarianax_de_sel.png"};
        string[] selectedstatesL1_specbarbarianax = {"weapon/active/specbarbarianax_sel.png",
            "weapon/active/specbarbarianax_sel.png",
            "weapon/passive/specbarbarianax_de_sel.png",
            "weapon/passive/specbarbarianax_de_sel.png",
            "weapon/passive/specbarbarianax_de_sel.png"};
        SpecBarbariabBtn = UIStateButton.create(uiMix1, newstatesL1_specbarbarianax, selectedstatesL1_specbarbarianax, 0, 0, 0);
        SpecBarbariabBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecBarbariabBtn.rollOverState = false;
        SpecBarbariabBtn.specialB = false;

        CurentCollected SpecBarbarianAx = new CurentCollected();
        SpecBarbarianAx.nameOfItem = "SpecBarbarianAx";
        // CollectPerabName is BarbarianAx, the same value as in the BarbairanAx record, while
        // nameOfItem is SpecBarbarianAx. The two records match in CollectPerabName and typeOfItem
        // and differ only in nameOfItem.
        SpecBarbarianAx.CollectPerabName = "BarbarianAx";
        SpecBarbarianAx.typeOfItem = wtype;
        SpecBarbariabBtn.userData = SpecBarbarianAx;
        if(specbarbarianaxPurchased){
            SpecBarbariabBtn.state = 0;
        } else {
            SpecBarbariabBtn.state = 2;
        }
        SpecBarbariabBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The images use the stem specdwarfmaller. CollectPerabName is Dwarfmaller, matching the
        // plain Dwarfmaller record, and nameOfItem is SpecDwarfmaller.
        if(specdwarfmallerEnabled){
        string[] newstatesL1_specdwarfmaller = {"weapon/active/specdwarfmaller.png",
            "weapon/active/specdwarfmaller_sel.png",
            "weapon/passive/specdwarfmaller_de.png",
            "weapon/passive/specdwarfmaller_de_sel.png",
            "weapon/passive/specdwarfmaller_de_sel.png"};
        string[] selectedstatesL1_specdwarfmaller = {"weapon/active/specdwarfmaller_sel.png",
            "weapon/active/specdwarfmaller_sel.png",
            "weapon/passive/specdwarfmaller_de_sel.png",
            "weapon/passive/specdwarfmaller_de_sel.png",
            "weapon/passive/specdwarfmaller_de_sel.png"};
        SpecDwarfmallerBtn = UIStateButton.create(uiMix1, newstatesL1_specdwarfmaller, selectedstatesL1_specdwarfmaller, 0, 0, 0);
        SpecDwarfmallerBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecDwarfmallerBtn.rollOverState = false;
        SpecDwarfmallerBtn.specialB = false;
        
        CurentCollected SpecDwarfmaller = new CurentCollected();
        SpecDwarfmaller.nameOfItem = "SpecDwarfmaller";
        SpecDwarfmaller.CollectPerabName = "Dwarfmaller";
        SpecDwarfmaller.typeOfItem = wtype;
        SpecDwarfmallerBtn.userData = SpecDwarfmaller;
        // Purchased with specdwarfmaller as stem: true gives position 0, specdwarfmaller.png;
        // false gives position 2, specdwarfmaller_de.png.
        if(specdwarfmallerPurchased){
            SpecDwarfmallerBtn.state = 0;
        } else {
            SpecDwarfmallerBtn.state = 2;
        }
        SpecDwarfmallerBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // CollectPerabName is Gruufhai, matching the plain Gruufhai record, and nameOfItem is
        // SpecGruufhai.
        if(specgruufhaiEnabled){
        string[] newstatesL1_specgruufhai = {"weapon/active/specgruufhai.png",
            "weapon/active/specgruufhai_sel.png",
            "weapon/passive/specgruufhai_de.png",
            "weapon/passive/specgruufhai_de_sel.png",
            "weapon/passive/specgruufhai_de_sel.png"};
        string[] selectedstatesL1_specgruufhai = {"weapon/active/specgruufhai_sel.png",
            "weapon/active/specgruufhai_sel.png",
            "weapon/passive/specgruufhai_de_sel.png",
            "weapon/passive/specgruufhai_de_sel.png",
            "weapon/passive/specgruufhai_de_sel.png"};
        SpecGruufhaiBtn = UIStateButton.create(uiMix1, newstatesL1_specgruufhai, selectedstatesL1_specgruufhai, 0, 0, 0);
        SpecGruufhaiBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecGruufhaiBtn.rollOverState = false;
        SpecGruufhaiBtn.specialB = false;
        
        CurentCollected SpecGruufhai = new CurentCollected();
        SpecGruufhai.nameOfItem = "SpecGruufhai";
        SpecGruufhai.CollectPerabName = "Gruufhai";
        SpecGruufhai.typeOfItem = wtype;
        SpecGruufhaiBtn.userData = SpecGruufhai;
        if(specgruufhaiPurchased){
            SpecGruufhaiBtn.state = 0;
        } else {
            SpecGruufhaiBtn.state = 2;
        }
        SpecGruufhaiBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // CollectPerabName is Mallet, matching the plain Mallet record, and nameOfItem is
        // SpecMallet.
        if(specmalletEnabled){
        string[] newstatesL1_specmallet = {"weapon/active/specmallet.png",
            "weapon/active/specmallet_sel.png",
            "weapon/passive/specmallet_de.png",
            "weapon/passive/specmallet_de_sel.png",
            "weapon/passive/specmallet_de_sel.png"};
        string[] selectedstatesL1_specmallet = {"weapon/active/specmallet_sel.png",
            "weapon/active/specmallet_sel.png",
            "weapon/passive/specmallet_de_sel.png",
            "weapon/passive/specmallet_de_sel.png",
            "weapon/passive/specmallet_de_sel.png"};
        SpecMalletBtn = UIStateButton.create(uiMix1, newstatesL1_specmallet, selectedstatesL1_specmallet, 0, 0, 0);
        SpecMalletBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecMalletBtn.rollOverState = false;
        SpecMalletBtn.specialB = false;

        CurentCollected SpecMallet = new CurentCollected();
        SpecMallet.nameOfItem = "SpecMallet";
        SpecMallet.CollectPerabName = "Mallet";
        SpecMallet.typeOfItem = wtype;
        SpecMalletBtn.userData = SpecMallet;
        if(specmalletPurchased){
            SpecMalletBtn.state = 0;
        } else {
            SpecMalletBtn.state = 2;
        }
        SpecMalletBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // The arrays are named with specorknose, but their paths use specorcnose. The record has
        // nameOfItem SpecOrknose and CollectPerabName Orknose, matching the plain Orknose record.
        if(specorcnoseEnabled){
        string[] newstatesL1_specorknose = {"weapon/active/specorcnose.png",
            "weapon/active/specorcnose_sel.png",
            "weapon/passive/specorcnose_de.png",
            "weapon/passive/specorcnose_de_sel.png",
            "weapon/passive/specorcnose_de_sel.png"};
        string[] selectedstatesL1_specorknose = {"weapon/active/specorcnose_sel.png",
            "weapon/active/specorcnose_sel.png",
            "weapon/passive/specorcnose_de_sel.png",
            "weapon/passive/specorcnose_de_sel.png",
            "weapon/passive/specorcnose_de_sel.png"};
        SpecOrknoseBtn = UIStateButton.create(uiMix1, newstatesL1_specorknose, selectedstatesL1_specorknose, 0, 0, 0);
        SpecOrknoseBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecOrknoseBtn.rollOverState = false;
        SpecOrknoseBtn.specialB = false;

        CurentCollected SpecOrknose = new CurentCollected();
        SpecOrknose.nameOfItem = "SpecOrknose";
        SpecOrknose.CollectPerabName = "Orknose";
        SpecOrknose.typeOfItem = wtype;
        SpecOrknoseBtn.userData = SpecOrknose;
        if(specorcnosePurchased){
            SpecOrknoseBtn.state = 0;
        } else {
            SpecOrknoseBtn.state = 2;
        }
        SpecOrknoseBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // CollectPerabName is Pailos, matching the plain Pailos record, and nameOfItem is
        // SpecPailos.
        if(specpailosEnabled){
        string[] newstatesL1_specpailos = {"weapon/active/specpailos.png",
            "weapon/active/specpailos_sel.png",
            "weapon/passive/specpailos_de.png",
            "weapon/passive/specpailos_de_sel.png",
            "weapon/passive/specpailos_de_sel.png"};
        string[] selectedstatesL1_specpailos = {"weapon/active/specpailos_sel.png",
            "weapon/active/specpailos_sel.png",
            "weapon/passive/specpailos_de_sel.png",
            "weapon/passive/specpailos_de_sel.png",
            "weapon/passive/specpailos_de_sel.png"};
        SpecPailosBtn = UIStateButton.create(uiMix1, newstatesL1_specpailos, selectedstatesL1_specpailos, 0, 0, 0);
        SpecPailosBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecPailosBtn.rollOverState = false;
        SpecPailosBtn.specialB = false;

        CurentCollected SpecPailos = new CurentCollected();
        SpecPailos.nameOfItem = "SpecPailos";
        SpecPailos.CollectPerabName = "Pailos";
        SpecPailos.typeOfItem = wtype;
        SpecPailosBtn.userData = SpecPailos;
        if(specpailosPurchased){
            SpecPailosBtn.state = 0;
        } else {
            SpecPailosBtn.state = 2;
        }
        SpecPailosBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // CollectPerabName is WarHammer, the same value as the plain WarHammer record built two
        // blocks later, and nameOfItem is SpecWarHammer.
        if(specwarhammerEnabled){
        string[] newstatesL1_specwarhammer = {"weapon/active/specwarhammer.png",
            "weapon/active/specwarhammer_sel.png",
            "weapon/passive/specwarhammer_de.png",
            "weapon/passive/specwarhammer_de_sel.png",
            "weapon/passive/specwarhammer_de_sel.png"};
        string[] selectedstatesL1_specwarhammer = {"weapon/active/specwarhammer_sel.png",
            "weapon/active/specwarhammer_sel.png",
            "weapon/passive/specwarhammer_de_sel.png",
            "weapon/passive/specwarhammer_de_sel.png",
            "weapon/passive/specwarhammer_de_sel.png"};
        SpecWarHammerBtn = UIStateButton.create(uiMix1, newstatesL1_specwarhammer, selectedstatesL1_specwarhammer, 0, 0, 0);
        SpecWarHammerBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SpecWarHammerBtn.rollOverState = false;
        SpecWarHammerBtn.specialB = false;
        
        CurentCollected SpecWarHammer = new CurentCollected();
        SpecWarHammer.nameOfItem = "SpecWarHammer";
        SpecWarHammer.CollectPerabName = "WarHammer";
        SpecWarHammer.typeOfItem = wtype;
        SpecWarHammerBtn.userData = SpecWarHammer;
        if(specwarhammerPurchased){
            SpecWarHammerBtn.state = 0;
        } else {
            SpecWarHammerBtn.state = 2;
        }
        SpecWarHammerBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Gated by swordEnabled, with images under the stem sword and the button local SwordBtn.
        // Both record strings are Satara.
        if(swordEnabled){
        string[] newstatesL1_sword = {"weapon/active/sword.png",
            "weapon/active/sword_sel.png",
            "weapon/passive/sword_de.png",
            "weapon/passive/sword_de_sel.png",
            "weapon/passive/sword_de_sel.png"};
        string[] selectedstatesL1_sword = {"weapon/active/sword_sel.png",
            "weapon/active/sword_sel.png",
            "weapon/passive/sword_de_sel.png",
            "weapon/passive/sword_de_sel.png",
            "weapon/passive/sword_de_sel.png"};
        SwordBtn = UIStateButton.create(uiMix1, newstatesL1_sword, selectedstatesL1_sword, 0, 0, 0);
        SwordBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        SwordBtn.rollOverState = false;
        SwordBtn.specialB = false;

        CurentCollected Satara = new CurentCollected();
        Satara.nameOfItem = "Satara";
        Satara.CollectPerabName = "Satara";
        Satara.typeOfItem = wtype;
        SwordBtn.userData = Satara;
       if(swordPurchased){
            SwordBtn.state = 0;
        } else {
            SwordBtn.state = 2;
        }
        SwordBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Tuzakknife uses one string for both record fields. In the final list its button follows
        // SwordBtn.
        if(tuzakknifeEnabled){
        string[] newstatesL1_tuzakknife = {"weapon/active/tuzakknife.png",
            "weapon/active/tuzakknife_sel.png",
            "weapon/passive/tuzakknife_de.png",
            "weapon/passive/tuzakknife_de_sel.png",
            "weapon/passive/tuzakknife_de_sel.png"};
        string[] selectedstatesL1_tuzakknife = {"weapon/active/tuzakknife_sel.png",
            "weapon/active/tuzakknife_sel.png",
            "weapon/passive/tuzakknife_de_sel.png",
            "weapon/passive/tuzakknife_de_sel.png",
            "weapon/passive/tuzakknife_de_sel.png"};
        TuzakknifeBtn = UIStateButton.create(uiMix1, newstatesL1_tuzakknife, selectedstatesL1_tuzakknife, 0, 0, 0);
        TuzakknifeBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        TuzakknifeBtn.rollOverState = false;
        TuzakknifeBtn.specialB = false;
        
        CurentCollected Tuzakknife = new CurentCollected();
        Tuzakknife.nameOfItem = "Tuzakknife";
        Tuzakknife.CollectPerabName = "Tuzakknife";
        Tuzakknife.typeOfItem = wtype;
        TuzakknifeBtn.userData = Tuzakknife;
       if(tuzakknifePurchased){
            TuzakknifeBtn.state = 0;
        } else {
            TuzakknifeBtn.state = 2;
        }
        TuzakknifeBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // WarHammer is the plain record whose CollectPerabName matches that of SpecWarHammer
        // above.
        if(warhammerEnabled){
        string[] newstatesL1_warhammer = {"weapon/active/warhammer.png",
            "weapon/active/warhammer_sel.png",
            "weapon/passive/warhammer_de.png",
            "weapon/passive/warhammer_de_sel.png",
            "weapon/passive/warhammer_de_sel.png"};
        string[] selectedstatesL1_warhammer = {"weapon/active/warhammer_sel.png",
            "weapon/active/warhammer_sel.png",
            "weapon/passive/warhammer_de_sel.png",
            "weapon/passive/warhammer_de_sel.png",
            "weapon/passive/warhammer_de_sel.png"};
        WarHammerBtn = UIStateButton.create(uiMix1, newstatesL1_warhammer, selectedstatesL1_warhammer, 0, 0, 0);
        WarHammerBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        WarHammerBtn.rollOverState = false;
        WarHammerBtn.specialB = false;
        
        CurentCollected WarHammer = new CurentCollected();
        WarHammer.nameOfItem = "WarHammer";
        WarHammer.CollectPerabName = "WarHammer";
        WarHammer.typeOfItem = wtype;
        WarHammerBtn.userData = WarHammer;
        if(warhammerPurchased){
            WarHammerBtn.state = 0;
        } else {
            WarHammerBtn.state = 2;
        }
        WarHammerBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // WoodcutterAx uses one string for both record fields, and its image stem woodcutterax is
        // lowercase.
        if(woodcutteraxEnabled){
        string[] newstatesL1_woodcutterax = {"weapon/active/woodcutterax.png",
            "weapon/active/woodcutterax_sel.png",
            "weapon/passive/woodcutterax_de.png",
            "weapon/passive/woodcutterax_de_sel.png",
            "weapon/passive/woodcutterax_de_sel.png"};
        string[] selectedstatesL1_woodcutterax = {"weapon/active/woodcutterax_sel.png",
            "weapon/active/woodcutterax_sel.png",
            "weapon/passive/woodcutterax_de_sel.png",
            "weapon/passive/woodcutterax_de_sel.png",
            "weapon/passive/woodcutterax_de_sel.png"};
        WoodcutteraxBtn = UIStateButton.create(uiMix1, newstatesL1_woodcutterax, selectedstatesL1_woodcutterax, 0, 0, 0);
        WoodcutteraxBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        WoodcutteraxBtn.rollOverState = false;
        WoodcutteraxBtn.specialB = false;

        CurentCollected WoodcutterAx = new CurentCollected();
        WoodcutterAx.nameOfItem = "WoodcutterAx";
        WoodcutterAx.CollectPerabName = "WoodcutterAx";
        WoodcutterAx.typeOfItem = wtype;
        WoodcutteraxBtn.userData = WoodcutterAx;
        if(woodcutteraxPurchased){
            WoodcutteraxBtn.state = 0;
        } else {
            WoodcutteraxBtn.state = 2;
        }
        WoodcutteraxBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Last weapon block. The images use zmijskicar, while both record strings are ZmijskiCar.
        if(zmijskicarEnabled){
        string[] newstatesL1_zmijskicar = {"weapon/active/zmijskicar.png",
            "weapon/active/zmijskicar_sel.png",
            "weapon/passive/zmijskicar_de.png",
            "weapon/passive/zmijskicar_de_sel.png",
            "weapon/passive/zmijskicar_de_sel.png"};
        string[] selectedstatesL1_zmijskicar = {"weapon/active/zmijskicar_sel.png",
            "weapon/active/zmijskicar_sel.png",
            "weapon/passive/zmijskicar_de_sel.png",
            "weapon/passive/zmijskicar_de_sel.png",
            "weapon/passive/zmijskicar_de_sel.png"};
        ZmijskicarBtn = UIStateButton.create(uiMix1, newstatesL1_zmijskicar, selectedstatesL1_zmijskicar, 0, 0, 0);
        ZmijskicarBtn.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
        ZmijskicarBtn.rollOverState = false;
        ZmijskicarBtn.specialB = false;

        CurentCollected ZmijskiCar = new CurentCollected();
        ZmijskiCar.nameOfItem = "ZmijskiCar";
        ZmijskiCar.CollectPerabName = "ZmijskiCar";
        ZmijskiCar.typeOfItem = wtype;
        ZmijskicarBtn.userData = ZmijskiCar;
        if(zmijskicarPurchased){
            ZmijskicarBtn.state = 0;
        } else {
            ZmijskicarBtn.state = 2;
        }
        ZmijskicarBtn.onTouchUpInside += OnTouchUpInsideInventory;
        }

        // Passes each non-null button to backPackSVL.addChild. The null check is what keeps
        // disabled weapons out, since their locals never left null.
        if(AeternaBtn != null)
        backPackSVL.addChild(AeternaBtn);
        if(ArcherSwordBtn != null)
        backPackSVL.addChild(ArcherSwordBtn);
        if(BarbairanAxBtn != null)
        backPackSVL.addChild(BarbairanAxBtn);
        // BroadSwordBtn goes in before BastardSwordBtn here, the reverse of the creation order
        // above. The refill below keeps this same order.
        if(BroadSwordBtn != null)
        backPackSVL.addChild(BroadSwordBtn);
        if(BastardSwordBtn != null)
        backPackSVL.addChild(BastardSwordBtn);
        if(ClaymoreBtn != null)
        backPackSVL.addChild(ClaymoreBtn);
        if(ConfederateBtn != null)
        backPackSVL.addChild(ConfederateBtn);
        if(DusanSilniBtn != null)
        backPackSVL.addChild(DusanSilniBtn);
        if(DwarfmallerBtn != null)
        backPackSVL.addChild(DwarfmallerBtn);
        if(GladiousBtn != null)
        backPackSVL.addChild(GladiousBtn);
        if(Great_swordBtn != null)
        backPackSVL.addChild(Great_swordBtn);
        if(GruufhaiBtn != null)
        backPackSVL.addChild(GruufhaiBtn);
        if(HandAndAHalfSwordBtn != null)
        backPackSVL.addChild(HandAndAHalfSwordBtn);
        if(KnightSwordBtn != null)
        backPackSVL.addChild(KnightSwordBtn);
        if(MaceBtn != null)
        backPackSVL.addChild(MaceBtn);
        if(MalletBtn != null)
        backPackSVL.addChild(MalletBtn);
        if(Mor_macilBtn != null)
        backPackSVL.addChild(Mor_macilBtn);
        if(NightwindBtn != null)
        backPackSVL.addChild(NightwindBtn);
        if(OlujskicarBtn != null)
        backPackSVL.addChild(OlujskicarBtn);
        if(OrcnoseBtn != null)
        backPackSVL.addChild(OrcnoseBtn);
        if(PailosBtn != null)
        backPackSVL.addChild(PailosBtn);
        if(RondracombBtn != null)
        backPackSVL.addChild(RondracombBtn);
        if(Runed_ironBtn != null)
        backPackSVL.addChild(Runed_ironBtn);
        if(SpecBarbariabBtn != null)
        backPackSVL.addChild(SpecBarbariabBtn);
        if(SpecDwarfmallerBtn != null)
        backPackSVL.addChild(SpecDwarfmallerBtn);
        if(SpecGruufhaiBtn != null)
        backPackSVL.addChild(SpecGruufhaiBtn);
        if(SpecMalletBtn != null)
        backPackSVL.addChild(SpecMalletBtn);
        if(SpecOrknoseBtn != null)
        backPackSVL.addChild(SpecOrknoseBtn);
        if(SpecPailosBtn != null)
        backPackSVL.addChild(SpecPailosBtn);
        if(SpecWarHammerBtn != null)
        backPackSVL.addChild(SpecWarHammerBtn);
        if(SwordBtn != null)
        backPackSVL.addChild(SwordBtn);
        if(TuzakknifeBtn != null)
        backPackSVL.addChild(TuzakknifeBtn);
        if(WarHammerBtn != null)
        backPackSVL.addChild(WarHammerBtn);
        if(WoodcutteraxBtn != null)
        backPackSVL.addChild(WoodcutteraxBtn);
        if(ZmijskicarBtn != null)
        backPackSVL.addChild(ZmijskicarBtn);

        // Empties children after the addChild calls. This drops every entry, including any left
        // from an earlier run of this method. The Add calls below refill the list, so afterwards
        // it holds exactly the non-null buttons of this run.
        backPackSVL.children.Clear();

        // Same sequence and null checks as the addChild calls. The list runs from AeternaBtn to
        // ZmijskicarBtn, skipping null buttons, with BroadSwordBtn before BastardSwordBtn. If no
        // weapon is enabled, the list stays empty.
        if(AeternaBtn != null)
        backPackSVL.children.Add(AeternaBtn);
        if(ArcherSwordBtn != null)
        backPackSVL.children.Add(ArcherSwordBtn);
        if(BarbairanAxBtn != null)
        backPackSVL.children.Add(BarbairanAxBtn);
        // Position of BroadSwordBtn in the refilled list; moving this pair of lines changes where
        // the broadsword sits relative to the bastard sword.
        if(BroadSwordBtn != null)
        backPackSVL.children.Add(BroadSwordBtn);
        if(BastardSwordBtn != null)
        backPackSVL.children.Add(BastardSwordBtn);
        if(ClaymoreBtn != null)
        backPackSVL.children.Add(ClaymoreBtn);
        if(ConfederateBtn != null)
        backPackSVL.children.Add(ConfederateBtn);
        if(DusanSilniBtn != null)
        backPackSVL.children.Add(DusanSilniBtn);
        if(DwarfmallerBtn != null)
        backPackSVL.children.Add(DwarfmallerBtn);
        if(GladiousBtn != null)
        backPackSVL.children.Add(GladiousBtn);
        if(Great_swordBtn != null)
        backPackSVL.children.Add(Great_swordBtn);
        if(GruufhaiBtn != null)
        backPackSVL.children.Add(GruufhaiBtn);
        if(HandAndAHalfSwordBtn != null)
        backPackSVL.children.Add(HandAndAHalfSwordBtn);
        if(KnightSwordBtn != null)
        backPackSVL.children.Add(KnightSwordBtn);
        if(MaceBtn != null)
        backPackSVL.children.Add(MaceBtn);
        if(MalletBtn != null)
        backPackSVL.children.Add(MalletBtn);
        if(Mor_macilBtn != null)
        backPackSVL.children.Add(Mor_macilBtn);
        if(NightwindBtn != null)
        backPackSVL.children.Add(NightwindBtn);
        if(OlujskicarBtn != null)
        backPackSVL.children.Add(OlujskicarBtn);
        if(OrcnoseBtn != null)
        backPackSVL.children.Add(OrcnoseBtn);
        if(PailosBtn != null)
        backPackSVL.children.Add(PailosBtn);
        if(RondracombBtn != null)
        backPackSVL.children.Add(RondracombBtn);
        if(Runed_ironBtn != null)
        backPackSVL.children.Add(Runed_ironBtn);
        if(SpecBarbariabBtn != null)
        backPackSVL.children.Add(SpecBarbariabBtn);
        if(SpecDwarfmallerBtn != null)
        backPackSVL.children.Add(SpecDwarfmallerBtn);
        if(SpecGruufhaiBtn != null)
        backPackSVL.children.Add(SpecGruufhaiBtn);
        if(SpecMalletBtn != null)
        backPackSVL.children.Add(SpecMalletBtn);
        if(SpecOrknoseBtn != null)
        backPackSVL.children.Add(SpecOrknoseBtn);
        if(SpecPailosBtn != null)
        backPackSVL.children.Add(SpecPailosBtn);
        if(SpecWarHammerBtn != null)
        backPackSVL.children.Add(SpecWarHammerBtn);
        if(SwordBtn != null)
        backPackSVL.children.Add(SwordBtn);
        if(TuzakknifeBtn != null)
        backPackSVL.children.Add(TuzakknifeBtn);
        if(WarHammerBtn != null)
        backPackSVL.children.Add(WarHammerBtn);
        if(WoodcutteraxBtn != null)
        backPackSVL.children.Add(WoodcutteraxBtn);
        if(ZmijskicarBtn != null)
        backPackSVL.children.Add(ZmijskicarBtn);
    
        // foreach casts each entry to UIStateButton. After the refill every entry is one of this
        // method's buttons, so each one gets the shared click sound as its touchDownSound.
        foreach(UIStateButton btn in backPackSVL.children)
        {
            if(btn != null)
            btn.touchDownSound = click;
        }

        // Shown only after the list has been refilled and every button has its sound.
        backPackSVL.hidden = false;
        // Called with 0 only after the rebuild and the hidden change, so it acts on the new set of
        // buttons rather than on whatever the list held before.
        backPackSVL.scrollTo(0, false);
        // Last step of the method; it runs after the scroll call, on the list as rebuilt, shown
        // and scrolled.
        backPackSVL.justALittleNudge();
    }
}
