/*
 * Gathers the stats of one inventory item into plain fields, so other code can read them without
 * knowing the item's concrete component class. There are two ways to fill the fields.
 * SetComponentValues reads item components that already sit on this GameObject, chosen by the
 * public Name and Type strings. SetComponentValuesForGUI adds a temporary item component chosen by
 * its two arguments, reads it and destroys it again. In both paths the item's SetUp runs before
 * any of its getters are read, and the item category decides which fields are written. The getters
 * afterwards return whatever the last matched branch left behind.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


/// <summary>
/// One instance holds the values of one item at a time. A fill only overwrites the fields that
/// belong to the matched category, so fields of the other categories keep their defaults or values
/// from an earlier fill. Weapon and bow branches share the two-slot WM array, so after a bow fill
/// the weapon modifier getters return the bow's modifiers.
/// </summary>
public class CurCollect : MonoBehaviour
{
    /// <summary>
    /// Key compared case-sensitively with the case labels in SetComponentValues. It must equal the
    /// item component's class name exactly, such as "BroadSword", or no branch runs and no field
    /// changes. SetComponentValuesForGUI neither reads nor updates it.
    /// </summary>
    public string Name;
    /// <summary>
    /// Category tested before Name in SetComponentValues. Only the exact strings "Weapon",
    /// "Shield", "Armor", "Bow" and "Other" select a branch; any other value, including null,
    /// leaves every stat field as it was.
    /// </summary>
    public string Type;
    /// <summary>
    /// Written by every matched branch, usually from the item's GetPrice. In the GUI path a few
    /// Spec weapons compute it differently (see those entries). GetPrice returns this value
    /// unchanged.
    /// </summary>
    public int Price;
    /// <summary>
    /// Display text from GetHitPointsFotInventory. Only weapon branches write it, so it stays null
    /// until a weapon has been loaded. For Spec weapons it is read from the Spec component rather
    /// than from the base weapon component.
    /// </summary>
    private string TP;
    /// <summary>
    /// Integer array returned by the weapon's GetTP_ST, written only by weapon branches. GetTP_ST
    /// below formats its first two entries, so any array stored here needs at least two elements.
    /// </summary>
    private int[] TP_ST;
    /// <summary>
    /// Slot 0 holds the attack modifier and slot 1 the parry or defence modifier. Weapon branches
    /// fill both slots from GetAttackModifier and GetParryModifier, and bow branches fill them from
    /// GetBowAttackModifier and GetBowDefenceModifier, so whichever kind was loaded last wins. Both
    /// slots read 0 until the first fill.
    /// </summary>
    private int[] WM = new int[2];
    /// <summary>
    /// Shield attack modifier, written only by shield branches. It is kept apart from WM, so
    /// loading a shield does not overwrite a weapon's modifiers.
    /// </summary>
    private int ShieldAT_WM;
    /// <summary>
    /// Shield parry modifier, filled next to ShieldAT_WM from the shield's GetParryModifier.
    /// </summary>
    private int ShieldPA_WM;
    /// <summary>
    /// Written only by shield branches from GetShieldArmorRating; it stays 0 for other items on a
    /// fresh instance.
    /// </summary>
    private int ShieldArmorRating;
    /// <summary>
    /// Body armor value, written only by the Armor branches.
    /// </summary>
    private int ArmorRating;
    /// <summary>
    /// Amount carried by an "Other" item such as a health or mana bottle, copied from its
    /// GetQuantityOf.
    /// </summary>
    private int quantityOf;
    /// <summary>
    /// Integer bow category from GetBowType, written only by bow branches; this class does not
    /// interpret its values.
    /// </summary>
    private int bowType;
    /// <summary>
    /// Bow attack value from GetBowAttack, kept apart from the bow modifiers stored in WM.
    /// </summary>
    private int bowAttack;
    /// <summary>
    /// Starts true, and only weapon branches overwrite it. For shields, armor, bows and other items
    /// it therefore stays true, unless an earlier weapon fill on the same instance set it false.
    /// </summary>
    private bool CanUseShield = true;

    static Dictionary<string, int> wa;
    static Dictionary<string, int> wb;
    static Dictionary<string, int> wd;
    static Dictionary<string, int> we;
    static Dictionary<string, int> wf;
    static Dictionary<string, int> wg;
    static Dictionary<string, int> wh;
    static Dictionary<string, int> wi;
    static Dictionary<string, int> wj;
    static Dictionary<string, int> wk;

    /// <summary>
    /// Reads the stats from item components already attached to this GameObject, so Name and Type
    /// must be set beforehand. Each matched branch finds the component by class with GetComponent,
    /// calls SetUp, and then copies the getter results into this object's fields. Nothing is added
    /// or destroyed here; the item components stay on the object. If the object lacks the class
    /// named by Name, GetComponent returns null and the SetUp call on it fails.
    /// </summary>
    public void SetComponentValues()//for prehabs
    {
        // Type is checked before Name, so a valid Name under the wrong Type matches nothing. For
        // example, Name "Buckler" with Type "Weapon" reaches the weapon default and leaves every
        // field unchanged.
        if (Type == "Weapon")
        {
            // Plain entries read one component. Spec entries read two: the Spec component and the
            // base weapon of the matching class, and both must be present on this GameObject.
            switch (Name)
            {
                // Plain weapon pattern: SetUp first, then TP, TP_ST, both WM slots, CanUseShield
                // and Price are copied from the same component in that order.
                case "BarbarianAx": BarbarianAx t_BarbarianAx = transform.GetComponent<BarbarianAx>(); t_BarbarianAx.SetUp(); TP = t_BarbarianAx.GetHitPointsFotInventory(); TP_ST = t_BarbarianAx.GetTP_ST(); WM[0] = t_BarbarianAx.GetAttackModifier(); WM[1] = t_BarbarianAx.GetParryModifier(); CanUseShield = t_BarbarianAx.GetCanUseShield(); Price = t_BarbarianAx.GetPrice(); break;
                // Spec weapon pattern: the base BarbarianAx is set up, then AddExtraHP receives
                // the Spec component's addExtraHP, and only after that are the base's getters
                // read. The displayed TP comes from the Spec component, while TP_ST, modifiers,
                // shield flag and price come from the base component.
                case "SpecBarbarianAx": SpecBarbarianAx t_SpecBarbarianAx = transform.GetComponent<SpecBarbarianAx>(); BarbarianAx t_BarbarianAx_SpecBarbarianAx = transform.GetComponent<BarbarianAx>(); t_BarbarianAx_SpecBarbarianAx.SetUp(); t_BarbarianAx_SpecBarbarianAx.AddExtraHP(t_SpecBarbarianAx.addExtraHP); TP = t_SpecBarbarianAx.GetHitPointsFotInventory(); TP_ST = t_BarbarianAx_SpecBarbarianAx.GetTP_ST(); WM[0] = t_BarbarianAx_SpecBarbarianAx.GetAttackModifier(); WM[1] = t_BarbarianAx_SpecBarbarianAx.GetParryModifier(); CanUseShield = t_BarbarianAx_SpecBarbarianAx.GetCanUseShield(); Price = t_BarbarianAx_SpecBarbarianAx.GetPrice(); break;
                case "Dwarfmaller": Dwarfmaller t_Dwarfmaller = transform.GetComponent<Dwarfmaller>(); t_Dwarfmaller.SetUp(); TP = t_Dwarfmaller.GetHitPointsFotInventory(); TP_ST = t_Dwarfmaller.GetTP_ST(); WM[0] = t_Dwarfmaller.GetAttackModifier(); WM[1] = t_Dwarfmaller.GetParryModifier(); CanUseShield = t_Dwarfmaller.GetCanUseShield(); Price = t_Dwarfmaller.GetPrice(); break;
                case "SpecDwarfmaller": SpecDwarfmaller t_SpecDwarfmaller = transform.GetComponent<SpecDwarfmaller>(); Dwarfmaller Dwarfmaller_t_SpecDwarfmaller = transform.GetComponent<Dwarfmaller>(); Dwarfmaller_t_SpecDwarfmaller.SetUp(); TP = t_SpecDwarfmaller.GetHitPointsFotInventory(); Dwarfmaller_t_SpecDwarfmaller.AddExtraHP(t_SpecDwarfmaller.addExtraHP); TP_ST = Dwarfmaller_t_SpecDwarfmaller.GetTP_ST(); WM[0] = Dwarfmaller_t_SpecDwarfmaller.GetAttackModifier(); WM[1] = Dwarfmaller_t_SpecDwarfmaller.GetParryModifier(); CanUseShield = Dwarfmaller_t_SpecDwarfmaller.GetCanUseShield(); Price = Dwarfmaller_t_SpecDwarfmaller.GetPrice(); break;
                case "SpecGruufhai": SpecGruufhai t_SpecGruufhai = transform.GetComponent<SpecGruufhai>(); Gruufhai Gruufhai_t_SpecGruufhai = transform.GetComponent<Gruufhai>(); Gruufhai_t_SpecGruufhai.SetUp(); Gruufhai_t_SpecGruufhai.AddExtraHP(t_SpecGruufhai.addExtraHP); TP = t_SpecGruufhai.GetHitPointsFotInventory(); TP_ST = Gruufhai_t_SpecGruufhai.GetTP_ST(); WM[0] = Gruufhai_t_SpecGruufhai.GetAttackModifier(); WM[1] = Gruufhai_t_SpecGruufhai.GetParryModifier(); CanUseShield = Gruufhai_t_SpecGruufhai.GetCanUseShield(); Price = Gruufhai_t_SpecGruufhai.GetPrice(); break;
                // A string switch matches each label exactly, so the order of the Spec and plain
                // entries in this list has no effect on which one is chosen.
                case "Gruufhai": Gruufhai t_Gruufhai = transform.GetComponent<Gruufhai>(); t_Gruufhai.SetUp(); TP = t_Gruufhai.GetHitPointsFotInventory(); TP_ST = t_Gruufhai.GetTP_ST(); WM[0] = t_Gruufhai.GetAttackModifier(); WM[1] = t_Gruufhai.GetParryModifier(); CanUseShield = t_Gruufhai.GetCanUseShield(); Price = t_Gruufhai.GetPrice(); break;
                // In this path the SpecMallet price is just the base Mallet's GetPrice; addPrice
                // is not read.
                case "SpecMallet": SpecMallet t_SpecMallet = transform.GetComponent<SpecMallet>(); Mallet Mallet_t_SpecMallet = transform.GetComponent<Mallet>(); Mallet_t_SpecMallet.SetUp(); Mallet_t_SpecMallet.AddExtraHP(t_SpecMallet.addExtraHP); TP = t_SpecMallet.GetHitPointsFotInventory(); TP_ST = Mallet_t_SpecMallet.GetTP_ST(); WM[0] = Mallet_t_SpecMallet.GetAttackModifier(); WM[1] = Mallet_t_SpecMallet.GetParryModifier(); CanUseShield = Mallet_t_SpecMallet.GetCanUseShield(); Price = Mallet_t_SpecMallet.GetPrice(); break;
                case "Mallet": Mallet t_Mallet = transform.GetComponent<Mallet>(); t_Mallet.SetUp(); TP = t_Mallet.GetHitPointsFotInventory(); TP_ST = t_Mallet.GetTP_ST(); WM[0] = t_Mallet.GetAttackModifier(); WM[1] = t_Mallet.GetParryModifier(); CanUseShield = t_Mallet.GetCanUseShield(); Price = t_Mallet.GetPrice(); break;
                case "SpecOrknose": SpecOrknose t_SpecOrknose = transform.GetComponent<SpecOrknose>(); Orknose Orknose_t_SpecOrknose = transform.GetComponent<Orknose>(); Orknose_t_SpecOrknose.SetUp(); Orknose_t_SpecOrknose.AddExtraHP(t_SpecOrknose.addExtraHP); TP = t_SpecOrknose.GetHitPointsFotInventory(); TP_ST = Orknose_t_SpecOrknose.GetTP_ST(); WM[0] = Orknose_t_SpecOrknose.GetAttackModifier(); WM[1] = Orknose_t_SpecOrknose.GetParryModifier(); CanUseShield = Orknose_t_SpecOrknose.GetCanUseShield(); Price = Orknose_t_SpecOrknose.GetPrice(); break;
                case "Orknose": Orknose t_Orknose = transform.GetComponent<Orknose>(); t_Orknose.SetUp(); TP = t_Orknose.GetHitPointsFotInventory(); TP_ST = t_Orknose.GetTP_ST(); WM[0] = t_Orknose.GetAttackModifier(); WM[1] = t_Orknose.GetParryModifier(); CanUseShield = t_Orknose.GetCanUseShield(); Price = t_Orknose.GetPrice(); break;
                // The SpecPailos price here is taken from the base Pailos component's GetPrice.
                case "SpecPailos": SpecPailos t_SpecPailos = transform.GetComponent<SpecPailos>(); Pailos Pailos_t_SpecPailos = transform.GetComponent<Pailos>(); Pailos_t_SpecPailos.SetUp(); Pailos_t_SpecPailos.AddExtraHP(t_SpecPailos.addExtraHP); TP = t_SpecPailos.GetHitPointsFotInventory(); TP_ST = Pailos_t_SpecPailos.GetTP_ST(); WM[0] = Pailos_t_SpecPailos.GetAttackModifier(); WM[1] = Pailos_t_SpecPailos.GetParryModifier(); CanUseShield = Pailos_t_SpecPailos.GetCanUseShield(); Price = Pailos_t_SpecPailos.GetPrice(); break;
                case "Pailos": Pailos t_Pailos = transform.GetComponent<Pailos>(); t_Pailos.SetUp(); TP = t_Pailos.GetHitPointsFotInventory(); TP_ST = t_Pailos.GetTP_ST(); WM[0] = t_Pailos.GetAttackModifier(); WM[1] = t_Pailos.GetParryModifier(); CanUseShield = t_Pailos.GetCanUseShield(); Price = t_Pailos.GetPrice(); break;
                // SpecWarHammer follows the Spec pattern; Price is the base WarHammer's GetPrice,
                // with no addition.
                case "SpecWarHammer": SpecWarHammer t_SpecWarHammer = transform.GetComponent<SpecWarHammer>(); WarHammer t_WarHammer_SpecWarHammer = transform.GetComponent<WarHammer>(); t_WarHammer_SpecWarHammer.SetUp(); t_WarHammer_SpecWarHammer.AddExtraHP(t_SpecWarHammer.addExtraHP); TP = t_SpecWarHammer.GetHitPointsFotInventory(); TP_ST = t_WarHammer_SpecWarHammer.GetTP_ST(); WM[0] = t_WarHammer_SpecWarHammer.GetAttackModifier(); WM[1] = t_WarHammer_SpecWarHammer.GetParryModifier(); CanUseShield = t_WarHammer_SpecWarHammer.GetCanUseShield(); Price = t_WarHammer_SpecWarHammer.GetPrice(); break;
                case "WarHammer": WarHammer t_WarHammer = transform.GetComponent<WarHammer>(); t_WarHammer.SetUp(); TP = t_WarHammer.GetHitPointsFotInventory(); TP_ST = t_WarHammer.GetTP_ST(); WM[0] = t_WarHammer.GetAttackModifier(); WM[1] = t_WarHammer.GetParryModifier(); CanUseShield = t_WarHammer.GetCanUseShield(); Price = t_WarHammer.GetPrice(); break;
                case "Satara": Satara t_Satara = transform.GetComponent<Satara>(); t_Satara.SetUp(); TP = t_Satara.GetHitPointsFotInventory(); TP_ST = t_Satara.GetTP_ST(); WM[1] = t_Satara.GetParryModifier(); CanUseShield = t_Satara.GetCanUseShield(); Price = t_Satara.GetPrice(); break;
                case "BroadSword": BroadSword t_BroadSword = transform.GetComponent<BroadSword>(); t_BroadSword.SetUp(); TP = t_BroadSword.GetHitPointsFotInventory(); TP_ST = t_BroadSword.GetTP_ST(); WM[0] = t_BroadSword.GetAttackModifier(); WM[1] = t_BroadSword.GetParryModifier(); CanUseShield = t_BroadSword.GetCanUseShield(); Price = t_BroadSword.GetPrice(); break;
                case "KnightSword": KnightSword t_KnightSword = transform.GetComponent<KnightSword>(); t_KnightSword.SetUp(); TP = t_KnightSword.GetHitPointsFotInventory(); TP_ST = t_KnightSword.GetTP_ST(); WM[0] = t_KnightSword.GetAttackModifier(); WM[1] = t_KnightSword.GetParryModifier(); CanUseShield = t_KnightSword.GetCanUseShield(); Price = t_KnightSword.GetPrice(); break;
                case "HandAndAHalfSword": HandAndAHalfSword t_HandAndAHalfSword = transform.GetComponent<HandAndAHalfSword>(); t_HandAndAHalfSword.SetUp(); TP = t_HandAndAHalfSword.GetHitPointsFotInventory(); TP_ST = t_HandAndAHalfSword.GetTP_ST(); WM[0] = t_HandAndAHalfSword.GetAttackModifier(); WM[1] = t_HandAndAHalfSword.GetParryModifier(); CanUseShield = t_HandAndAHalfSword.GetCanUseShield(); Price = t_HandAndAHalfSword.GetPrice(); break;
                case "BastardSword": BastardSword t_BastardSword = transform.GetComponent<BastardSword>(); t_BastardSword.SetUp(); TP = t_BastardSword.GetHitPointsFotInventory(); TP_ST = t_BastardSword.GetTP_ST(); WM[0] = t_BastardSword.GetAttackModifier(); WM[1] = t_BastardSword.GetParryModifier(); CanUseShield = t_BastardSword.GetCanUseShield(); Price = t_BastardSword.GetPrice(); break;
                case "Nightwind": Nightwind t_Nightwind = transform.GetComponent<Nightwind>(); t_Nightwind.SetUp(); TP = t_Nightwind.GetHitPointsFotInventory(); TP_ST = t_Nightwind.GetTP_ST(); WM[0] = t_Nightwind.GetAttackModifier(); WM[1] = t_Nightwind.GetParryModifier(); CanUseShield = t_Nightwind.GetCanUseShield(); Price = t_Nightwind.GetPrice(); break;
                case "Rondracomb": Rondracomb t_Rondracomb = transform.GetComponent<Rondracomb>(); t_Rondracomb.SetUp(); TP = t_Rondracomb.GetHitPointsFotInventory(); TP_ST = t_Rondracomb.GetTP_ST(); WM[0] = t_Rondracomb.GetAttackModifier(); WM[1] = t_Rondracomb.GetParryModifier(); CanUseShield = t_Rondracomb.GetCanUseShield(); Price = t_Rondracomb.GetPrice(); break;
                case "Tuzakknife": Tuzakknife t_Tuzakknife = transform.GetComponent<Tuzakknife>(); t_Tuzakknife.SetUp(); TP = t_Tuzakknife.GetHitPointsFotInventory(); TP_ST = t_Tuzakknife.GetTP_ST(); WM[0] = t_Tuzakknife.GetAttackModifier(); WM[1] = t_Tuzakknife.GetParryModifier(); CanUseShield = t_Tuzakknife.GetCanUseShield(); Price = t_Tuzakknife.GetPrice(); break;
                case "WoodcutterAx": WoodcutterAx t_WoodcutterAx = transform.GetComponent<WoodcutterAx>(); t_WoodcutterAx.SetUp(); TP = t_WoodcutterAx.GetHitPointsFotInventory(); TP_ST = t_WoodcutterAx.GetTP_ST(); WM[0] = t_WoodcutterAx.GetAttackModifier(); WM[1] = t_WoodcutterAx.GetParryModifier(); CanUseShield = t_WoodcutterAx.GetCanUseShield(); Price = t_WoodcutterAx.GetPrice(); break;
                case "ArcherSword": ArcherSword t_ArcherSword = transform.GetComponent<ArcherSword>(); t_ArcherSword.SetUp(); TP = t_ArcherSword.GetHitPointsFotInventory(); TP_ST = t_ArcherSword.GetTP_ST(); WM[0] = t_ArcherSword.GetAttackModifier(); WM[1] = t_ArcherSword.GetParryModifier(); CanUseShield = t_ArcherSword.GetCanUseShield(); Price = t_ArcherSword.GetPrice(); break;
                case "AternaLongSword": AternaLongSword t_AternaLongSword = transform.GetComponent<AternaLongSword>(); t_AternaLongSword.SetUp(); TP = t_AternaLongSword.GetHitPointsFotInventory(); TP_ST = t_AternaLongSword.GetTP_ST(); WM[0] = t_AternaLongSword.GetAttackModifier(); WM[1] = t_AternaLongSword.GetParryModifier(); CanUseShield = t_AternaLongSword.GetCanUseShield(); Price = t_AternaLongSword.GetPrice(); break;
                case "Confederate": Confederate t_Confederate = transform.GetComponent<Confederate>(); t_Confederate.SetUp(); TP = t_Confederate.GetHitPointsFotInventory(); TP_ST = t_Confederate.GetTP_ST(); WM[0] = t_Confederate.GetAttackModifier(); WM[1] = t_Confederate.GetParryModifier(); CanUseShield = t_Confederate.GetCanUseShield(); Price = t_Confederate.GetPrice(); break;
                case "Gladius": Gladius t_Gladius = transform.GetComponent<Gladius>(); t_Gladius.SetUp(); TP = t_Gladius.GetHitPointsFotInventory(); TP_ST = t_Gladius.GetTP_ST(); WM[0] = t_Gladius.GetAttackModifier(); WM[1] = t_Gladius.GetParryModifier(); CanUseShield = t_Gladius.GetCanUseShield(); Price = t_Gladius.GetPrice(); break;
                case "Mormacil": Mormacil t_Mormacil = transform.GetComponent<Mormacil>(); t_Mormacil.SetUp(); TP = t_Mormacil.GetHitPointsFotInventory(); TP_ST = t_Mormacil.GetTP_ST(); WM[0] = t_Mormacil.GetAttackModifier(); WM[1] = t_Mormacil.GetParryModifier(); CanUseShield = t_Mormacil.GetCanUseShield(); Price = t_Mormacil.GetPrice(); break;
                case "GreatSword": GreatSword t_GreatSword = transform.GetComponent<GreatSword>(); t_GreatSword.SetUp(); TP = t_GreatSword.GetHitPointsFotInventory(); TP_ST = t_GreatSword.GetTP_ST(); WM[0] = t_GreatSword.GetAttackModifier(); WM[1] = t_GreatSword.GetParryModifier(); CanUseShield = t_GreatSword.GetCanUseShield(); Price = t_GreatSword.GetPrice(); break;
                case "RunedIron": RunedIron t_RunedIron = transform.GetComponent<RunedIron>(); t_RunedIron.SetUp(); TP = t_RunedIron.GetHitPointsFotInventory(); TP_ST = t_RunedIron.GetTP_ST(); WM[0] = t_RunedIron.GetAttackModifier(); WM[1] = t_RunedIron.GetParryModifier(); CanUseShield = t_RunedIron.GetCanUseShield(); Price = t_RunedIron.GetPrice(); break;
                case "OrlujskiCar": OrlujskiCar t_OrlujskiCar = transform.GetComponent<OrlujskiCar>(); t_OrlujskiCar.SetUp(); TP = t_OrlujskiCar.GetHitPointsFotInventory(); TP_ST = t_OrlujskiCar.GetTP_ST(); WM[0] = t_OrlujskiCar.GetAttackModifier(); WM[1] = t_OrlujskiCar.GetParryModifier(); CanUseShield = t_OrlujskiCar.GetCanUseShield(); Price = t_OrlujskiCar.GetPrice(); break;
                case "DusanSilni": DusanSilni t_DusanSilni = transform.GetComponent<DusanSilni>(); t_DusanSilni.SetUp(); TP = t_DusanSilni.GetHitPointsFotInventory(); TP_ST = t_DusanSilni.GetTP_ST(); WM[0] = t_DusanSilni.GetAttackModifier(); WM[1] = t_DusanSilni.GetParryModifier(); CanUseShield = t_DusanSilni.GetCanUseShield(); Price = t_DusanSilni.GetPrice(); break;
                case "ZmijskiCar": ZmijskiCar t_ZmijskiCar = transform.GetComponent<ZmijskiCar>(); t_ZmijskiCar.SetUp(); TP = t_ZmijskiCar.GetHitPointsFotInventory(); TP_ST = t_ZmijskiCar.GetTP_ST(); WM[0] = t_ZmijskiCar.GetAttackModifier(); WM[1] = t_ZmijskiCar.GetParryModifier(); CanUseShield = t_ZmijskiCar.GetCanUseShield(); Price = t_ZmijskiCar.GetPrice(); break;
                case "Clymore": Clymore t_Clymore = transform.GetComponent<Clymore>(); t_Clymore.SetUp(); TP = t_Clymore.GetHitPointsFotInventory(); TP_ST = t_Clymore.GetTP_ST(); WM[0] = t_Clymore.GetAttackModifier(); WM[1] = t_Clymore.GetParryModifier(); CanUseShield = t_Clymore.GetCanUseShield(); Price = t_Clymore.GetPrice(); break;
                case "Mace": Mace t_Mace = transform.GetComponent<Mace>(); t_Mace.SetUp(); TP = t_Mace.GetHitPointsFotInventory(); TP_ST = t_Mace.GetTP_ST(); WM[0] = t_Mace.GetAttackModifier(); WM[1] = t_Mace.GetParryModifier(); CanUseShield = t_Mace.GetCanUseShield(); Price = t_Mace.GetPrice(); break;
                // An unknown weapon name breaks out without writing anything and without any error
                // or log, so a misspelt Name silently keeps the previous values.
                default: break;
            }
        }
        else if (Type == "Shield")
        {
            // Shield entries write ShieldArmorRating, both shield modifiers and Price. TP, TP_ST,
            // WM and CanUseShield are left untouched.
            switch (Name)
            {
                // SetUp runs before the three shield getters are read, just as in the weapon
                // entries.
                case "GreatShield": GreatShield t_GreatShield = transform.GetComponent<GreatShield>(); t_GreatShield.SetUp(); ShieldArmorRating = t_GreatShield.GetShieldArmorRating(); ShieldAT_WM = t_GreatShield.GetAttackModifier(); ShieldPA_WM = t_GreatShield.GetParryModifier(); Price = t_GreatShield.GetPrice(); break;
                case "ReinforcedWoodenShield": ReinforcedWoodenShield t_ReinforcedWoodenShield = transform.GetComponent<ReinforcedWoodenShield>(); t_ReinforcedWoodenShield.SetUp(); ShieldArmorRating = t_ReinforcedWoodenShield.GetShieldArmorRating(); ShieldAT_WM = t_ReinforcedWoodenShield.GetAttackModifier(); ShieldPA_WM = t_ReinforcedWoodenShield.GetParryModifier(); Price = t_ReinforcedWoodenShield.GetPrice(); break;
                case "ThorwalianShield": ThorwalianShield t_ThorwalianShield = transform.GetComponent<ThorwalianShield>(); t_ThorwalianShield.SetUp(); ShieldArmorRating = t_ThorwalianShield.GetShieldArmorRating(); ShieldAT_WM = t_ThorwalianShield.GetAttackModifier(); ShieldPA_WM = t_ThorwalianShield.GetParryModifier(); Price = t_ThorwalianShield.GetPrice(); break;
                case "WoodenShield": WoodenShield t_WoodenShield = transform.GetComponent<WoodenShield>(); t_WoodenShield.SetUp(); ShieldArmorRating = t_WoodenShield.GetShieldArmorRating(); ShieldAT_WM = t_WoodenShield.GetAttackModifier(); ShieldPA_WM = t_WoodenShield.GetParryModifier(); Price = t_WoodenShield.GetPrice(); break;
                case "Buckler": Buckler t_Buckler = transform.GetComponent<Buckler>(); t_Buckler.SetUp(); ShieldArmorRating = t_Buckler.GetShieldArmorRating(); ShieldAT_WM = t_Buckler.GetAttackModifier(); ShieldPA_WM = t_Buckler.GetParryModifier(); Price = t_Buckler.GetPrice(); break;
                default: break;
            }
        }
        else if (Type == "Armor")
        {
            // Armor entries write only ArmorRating and Price, so weapon and shield fields keep
            // whatever they held before.
            switch (Name)
            {
                // Each armor class is found by GetComponent and must be on this GameObject for the
                // call to succeed.
                case "AmazoneArmor": AmazoneArmor t_AmazoneArmor = transform.GetComponent<AmazoneArmor>(); t_AmazoneArmor.SetUp(); ArmorRating = t_AmazoneArmor.GetArmorRating(); Price = t_AmazoneArmor.GetPrice(); break;
                case "BronzeCuirass": BronzeCuirass t_BronzeCuirass = transform.GetComponent<BronzeCuirass>(); t_BronzeCuirass.SetUp(); ArmorRating = t_BronzeCuirass.GetArmorRating(); Price = t_BronzeCuirass.GetPrice(); break;
                case "ChainMailShirt": ChainMailShirt t_ChainMailShirt = transform.GetComponent<ChainMailShirt>(); t_ChainMailShirt.SetUp(); ArmorRating = t_ChainMailShirt.GetArmorRating(); Price = t_ChainMailShirt.GetPrice(); break;
                case "ChainMantle": ChainMantle t_ChainMantle = transform.GetComponent<ChainMantle>(); t_ChainMantle.SetUp(); ArmorRating = t_ChainMantle.GetArmorRating(); Price = t_ChainMantle.GetPrice(); break;
                case "MetalLeatherWhite": MetalLeatherWhite t_MetalLeatherWhite = transform.GetComponent<MetalLeatherWhite>(); t_MetalLeatherWhite.SetUp(); ArmorRating = t_MetalLeatherWhite.GetArmorRating(); Price = t_MetalLeatherWhite.GetPrice(); break;
                case "MetalBlack": MetalBlack t_MetalBlack = transform.GetComponent<MetalBlack>(); t_MetalBlack.SetUp(); ArmorRating = t_MetalBlack.GetArmorRating(); Price = t_MetalBlack.GetPrice(); break;
                default: break;
            }
        }
        else if (Type == "Bow")
        {
            // Bow entries reuse WM, so slot 0 receives the bow attack modifier and slot 1 the bow
            // defence modifier. bowType and bowAttack are stored separately for their own getters.
            switch (Name)
            {
                // After a bow fill, GetWAttackModifier and GetWDefenceModifier report this bow's
                // modifiers, not those of any weapon loaded earlier.
                case "BowOfPelrerel": BowOfPelrerel t_BowOfPelrerel = transform.GetComponent<BowOfPelrerel>(); t_BowOfPelrerel.SetUp(); WM[0] = t_BowOfPelrerel.GetBowAttackModifier(); WM[1] = t_BowOfPelrerel.GetBowDefenceModifier(); bowType = t_BowOfPelrerel.GetBowType(); bowAttack = t_BowOfPelrerel.GetBowAttack(); Price = t_BowOfPelrerel.GetPrice(); break;
                case "ForestBow": ForestBow t_ForestBow = transform.GetComponent<ForestBow>(); t_ForestBow.SetUp(); WM[0] = t_ForestBow.GetBowAttackModifier(); WM[1] = t_ForestBow.GetBowDefenceModifier(); bowType = t_ForestBow.GetBowType(); bowAttack = t_ForestBow.GetBowAttack(); Price = t_ForestBow.GetPrice(); break;
                case "GoldenBow": GoldenBow t_GoldenBow = transform.GetComponent<GoldenBow>(); t_GoldenBow.SetUp(); WM[0] = t_GoldenBow.GetBowAttackModifier(); WM[1] = t_GoldenBow.GetBowDefenceModifier(); bowType = t_GoldenBow.GetBowType(); bowAttack = t_GoldenBow.GetBowAttack(); Price = t_GoldenBow.GetPrice(); break;
                case "IceBow": IceBow t_IceBow = transform.GetComponent<IceBow>(); t_IceBow.SetUp(); WM[0] = t_IceBow.GetBowAttackModifier(); WM[1] = t_IceBow.GetBowDefenceModifier(); bowType = t_IceBow.GetBowType(); bowAttack = t_IceBow.GetBowAttack(); Price = t_IceBow.GetPrice(); break;
                case "KnightBow": KnightBow t_KnightBow = transform.GetComponent<KnightBow>(); t_KnightBow.SetUp(); WM[0] = t_KnightBow.GetBowAttackModifier(); WM[1] = t_KnightBow.GetBowDefenceModifier(); bowType = t_KnightBow.GetBowType(); bowAttack = t_KnightBow.GetBowAttack(); Price = t_KnightBow.GetPrice(); break;
                case "PesantBow": PesantBow t_PesantBow = transform.GetComponent<PesantBow>(); t_PesantBow.SetUp(); WM[0] = t_PesantBow.GetBowAttackModifier(); WM[1] = t_PesantBow.GetBowDefenceModifier(); bowType = t_PesantBow.GetBowType(); bowAttack = t_PesantBow.GetBowAttack(); Price = t_PesantBow.GetPrice(); break;
                case "ScreamingBow": ScreamingBow t_ScreamingBow = transform.GetComponent<ScreamingBow>(); t_ScreamingBow.SetUp(); WM[0] = t_ScreamingBow.GetBowAttackModifier(); WM[1] = t_ScreamingBow.GetBowDefenceModifier(); bowType = t_ScreamingBow.GetBowType(); bowAttack = t_ScreamingBow.GetBowAttack(); Price = t_ScreamingBow.GetPrice(); break;
                case "WoodenBow": WoodenBow t_WoodenBow = transform.GetComponent<WoodenBow>(); t_WoodenBow.SetUp(); WM[0] = t_WoodenBow.GetBowAttackModifier(); WM[1] = t_WoodenBow.GetBowDefenceModifier(); bowType = t_WoodenBow.GetBowType(); bowAttack = t_WoodenBow.GetBowAttack(); Price = t_WoodenBow.GetPrice(); break;
                default: break;
            }
        }
        else if (Type == "Other")
        {
            // Consumable entries write only quantityOf and Price, one entry each for large and
            // small health and mana bottles.
            switch (Name)
            {
                // As in the other categories, SetUp runs before GetQuantityOf is read.
                case "HealthBottleLarge": HealthBottleLarge t_HealthBottleLarge = transform.GetComponent<HealthBottleLarge>(); t_HealthBottleLarge.SetUp(); quantityOf = t_HealthBottleLarge.GetQuantityOf(); Price = t_HealthBottleLarge.GetPrice(); break;
                case "HealthBottleSmall": HealthBottleSmall t_HealthBottleSmall = transform.GetComponent<HealthBottleSmall>(); t_HealthBottleSmall.SetUp(); quantityOf = t_HealthBottleSmall.GetQuantityOf(); Price = t_HealthBottleSmall.GetPrice(); break;
                case "ManaBottleLarge": ManaBottleLarge t_ManaBottleLarge = transform.GetComponent<ManaBottleLarge>(); t_ManaBottleLarge.SetUp(); quantityOf = t_ManaBottleLarge.GetQuantityOf(); Price = t_ManaBottleLarge.GetPrice(); break;
                case "ManaBottleSmall": ManaBottleSmall t_ManaBottleSmall = transform.GetComponent<ManaBottleSmall>(); t_ManaBottleSmall.SetUp(); quantityOf = t_ManaBottleSmall.GetQuantityOf(); Price = t_ManaBottleSmall.GetPrice(); break;
                default: break;
            }
        }
    }

    /// <summary>
    /// Gets the same values for an item that has no component on this GameObject, keyed by the
    /// arguments instead of the Name and Type fields. Each branch adds a new component of the
    /// chosen class, calls SetUp, copies the values and passes the component to DestroyObject.
    /// Unity removes destroyed objects only after the current frame's update, so several calls in
    /// one frame add separate instances that all linger until then. Name and Type are not changed,
    /// so a later SetComponentValues call still uses the old keys.
    /// </summary>
    public void SetComponentValuesForGUI(string tName, string tType)// for gui
    {
        // Same category test as the prefab path. An unknown tType or tName adds no component and
        // leaves every field unchanged.
        if (tType == "Weapon")
        {
            // Each weapon entry reads all getters before calling DestroyObject. The copied ints,
            // string and bool remain in this object after the temporary component is gone.
            switch (tName)
            {
                // Temporary-component pattern: AddComponent, SetUp, copy the values,
                // DestroyObject. TP_ST keeps whatever array reference GetTP_ST returned.
                case "BarbarianAx": BarbarianAx t_BarbarianAx = gameObject.AddComponent<BarbarianAx>(); t_BarbarianAx.SetUp(); TP = t_BarbarianAx.GetHitPointsFotInventory(); TP_ST = t_BarbarianAx.GetTP_ST(); WM[0] = t_BarbarianAx.GetAttackModifier(); WM[1] = t_BarbarianAx.GetParryModifier(); CanUseShield = t_BarbarianAx.GetCanUseShield(); Price = t_BarbarianAx.GetPrice(); DestroyObject(t_BarbarianAx); break;
                // Spec variants add two components, the Spec class first and then its base weapon,
                // and destroy both after the values are copied. AddExtraHP on the base receives
                // the Spec component's addExtraHP after the base's SetUp.
                case "SpecBarbarianAx": SpecBarbarianAx t_SpecBarbarianAx = gameObject.AddComponent<SpecBarbarianAx>(); BarbarianAx t_BarbarianAx_SpecBarbarianAx = gameObject.AddComponent<BarbarianAx>(); t_BarbarianAx_SpecBarbarianAx.SetUp(); t_BarbarianAx_SpecBarbarianAx.AddExtraHP(t_SpecBarbarianAx.addExtraHP); TP = t_SpecBarbarianAx.GetHitPointsFotInventory(); TP_ST = t_BarbarianAx_SpecBarbarianAx.GetTP_ST(); WM[0] = t_BarbarianAx_SpecBarbarianAx.GetAttackModifier(); WM[1] = t_BarbarianAx_SpecBarbarianAx.GetParryModifier(); CanUseShield = t_BarbarianAx_SpecBarbarianAx.GetCanUseShield(); Price = t_BarbarianAx_SpecBarbarianAx.GetPrice(); DestroyObject(t_BarbarianAx_SpecBarbarianAx); DestroyObject(t_SpecBarbarianAx); break;
                case "Dwarfmaller": Dwarfmaller t_Dwarfmaller = gameObject.AddComponent<Dwarfmaller>(); t_Dwarfmaller.SetUp(); TP = t_Dwarfmaller.GetHitPointsFotInventory(); TP_ST = t_Dwarfmaller.GetTP_ST(); WM[0] = t_Dwarfmaller.GetAttackModifier(); WM[1] = t_Dwarfmaller.GetParryModifier(); CanUseShield = t_Dwarfmaller.GetCanUseShield(); Price = t_Dwarfmaller.GetPrice(); DestroyObject(t_Dwarfmaller); break;
                case "SpecDwarfmaller": SpecDwarfmaller t_SpecDwarfmaller = gameObject.AddComponent<SpecDwarfmaller>(); Dwarfmaller t_Dwarfmaller_SpecDwarfmaller = gameObject.AddComponent<Dwarfmaller>(); t_Dwarfmaller_SpecDwarfmaller.SetUp(); TP = t_SpecDwarfmaller.GetHitPointsFotInventory(); t_Dwarfmaller_SpecDwarfmaller.AddExtraHP(t_SpecDwarfmaller.addExtraHP); TP_ST = t_Dwarfmaller_SpecDwarfmaller.GetTP_ST(); WM[0] = t_Dwarfmaller_SpecDwarfmaller.GetAttackModifier(); WM[1] = t_Dwarfmaller_SpecDwarfmaller.GetParryModifier(); CanUseShield = t_Dwarfmaller_SpecDwarfmaller.GetCanUseShield(); Price = t_Dwarfmaller_SpecDwarfmaller.GetPrice(); DestroyObject(t_SpecDwarfmaller); DestroyObject(t_Dwarfmaller_SpecDwarfmaller); break;
                case "SpecGruufhai": SpecGruufhai t_SpecGruufhai = gameObject.AddComponent<SpecGruufhai>(); Gruufhai t_Gruufhai_SpecGruufhai = gameObject.AddComponent<Gruufhai>(); t_Gruufhai_SpecGruufhai.SetUp(); t_Gruufhai_SpecGruufhai.AddExtraHP(t_SpecGruufhai.addExtraHP); TP = t_SpecGruufhai.GetHitPointsFotInventory(); TP_ST = t_Gruufhai_SpecGruufhai.GetTP_ST(); WM[0] = t_Gruufhai_SpecGruufhai.GetAttackModifier(); WM[1] = t_Gruufhai_SpecGruufhai.GetParryModifier(); CanUseShield = t_Gruufhai_SpecGruufhai.GetCanUseShield(); Price = t_Gruufhai_SpecGruufhai.GetPrice(); DestroyObject(t_SpecGruufhai); DestroyObject(t_Gruufhai_SpecGruufhai); break;
                case "Gruufhai": Gruufhai t_Gruufhai = gameObject.AddComponent<Gruufhai>(); t_Gruufhai.SetUp(); TP = t_Gruufhai.GetHitPointsFotInventory(); TP_ST = t_Gruufhai.GetTP_ST(); WM[0] = t_Gruufhai.GetAttackModifier(); WM[1] = t_Gruufhai.GetParryModifier(); CanUseShield = t_Gruufhai.GetCanUseShield(); Price = t_Gruufhai.GetPrice(); DestroyObject(t_Gruufhai); break;
                // The SpecMallet price is the base Mallet's GetPrice plus the Spec component's
                // addPrice. For example, a base price of 100 and an addPrice of 50 store Price =
                // 150.
                case "SpecMallet": SpecMallet t_SpecMallet = gameObject.AddComponent<SpecMallet>(); Mallet t_Mallet_SpecMallet = gameObject.AddComponent<Mallet>(); t_Mallet_SpecMallet.SetUp(); t_Mallet_SpecMallet.AddExtraHP(t_SpecMallet.addExtraHP); TP = t_SpecMallet.GetHitPointsFotInventory(); TP_ST = t_Mallet_SpecMallet.GetTP_ST(); WM[0] = t_Mallet_SpecMallet.GetAttackModifier(); WM[1] = t_Mallet_SpecMallet.GetParryModifier(); CanUseShield = t_Mallet_SpecMallet.GetCanUseShield(); Price = t_Mallet_SpecMallet.GetPrice() + t_SpecMallet.addPrice; DestroyObject(t_SpecMallet); DestroyObject(t_Mallet_SpecMallet); break;
                case "Mallet": Mallet t_Mallet = gameObject.AddComponent<Mallet>(); t_Mallet.SetUp(); TP = t_Mallet.GetHitPointsFotInventory(); TP_ST = t_Mallet.GetTP_ST(); WM[0] = t_Mallet.GetAttackModifier(); WM[1] = t_Mallet.GetParryModifier(); CanUseShield = t_Mallet.GetCanUseShield(); Price = t_Mallet.GetPrice(); DestroyObject(t_Mallet); break;
                case "SpecOrknose": SpecOrknose t_SpecOrknose = gameObject.AddComponent<SpecOrknose>(); Orknose t_Orknose_SpecOrknose = gameObject.AddComponent<Orknose>(); t_Orknose_SpecOrknose.SetUp(); t_Orknose_SpecOrknose.AddExtraHP(t_SpecOrknose.addExtraHP); TP = t_SpecOrknose.GetHitPointsFotInventory(); TP_ST = t_Orknose_SpecOrknose.GetTP_ST(); WM[0] = t_Orknose_SpecOrknose.GetAttackModifier(); WM[1] = t_Orknose_SpecOrknose.GetParryModifier(); CanUseShield = t_Orknose_SpecOrknose.GetCanUseShield(); Price = t_Orknose_SpecOrknose.GetPrice(); DestroyObject(t_SpecOrknose); DestroyObject(t_Orknose_SpecOrknose); break;
                case "Orknose": Orknose t_Orknose = gameObject.AddComponent<Orknose>(); t_Orknose.SetUp(); TP = t_Orknose.GetHitPointsFotInventory(); TP_ST = t_Orknose.GetTP_ST(); WM[0] = t_Orknose.GetAttackModifier(); WM[1] = t_Orknose.GetParryModifier(); CanUseShield = t_Orknose.GetCanUseShield(); Price = t_Orknose.GetPrice(); DestroyObject(t_Orknose); break;
                // The SpecPailos price is the constant CollectableConsts.WEAPON_SPECPAILOS, not a
                // value from either temporary component.
                case "SpecPailos": SpecPailos t_SpecPailos = gameObject.AddComponent<SpecPailos>(); Pailos t_Pailos_SpecPailos = gameObject.AddComponent<Pailos>(); t_Pailos_SpecPailos.SetUp(); t_Pailos_SpecPailos.AddExtraHP(t_SpecPailos.addExtraHP); TP = t_SpecPailos.GetHitPointsFotInventory(); TP_ST = t_Pailos_SpecPailos.GetTP_ST(); WM[0] = t_Pailos_SpecPailos.GetAttackModifier(); WM[1] = t_Pailos_SpecPailos.GetParryModifier(); CanUseShield = t_Pailos_SpecPailos.GetCanUseShield(); Price = CollectableConsts.WEAPON_SPECPAILOS; DestroyObject(t_SpecPailos); DestroyObject(t_Pailos_SpecPailos); break;
                case "Pailos": Pailos t_Pailos = gameObject.AddComponent<Pailos>(); t_Pailos.SetUp(); TP = t_Pailos.GetHitPointsFotInventory(); TP_ST = t_Pailos.GetTP_ST(); WM[0] = t_Pailos.GetAttackModifier(); WM[1] = t_Pailos.GetParryModifier(); CanUseShield = t_Pailos.GetCanUseShield(); Price = t_Pailos.GetPrice(); DestroyObject(t_Pailos); break;
                // The SpecWarHammer price is the base WarHammer's GetPrice plus SpecWarHammer's
                // addPrice, summed in the same way as SpecMallet.
                case "SpecWarHammer": SpecWarHammer t_SpecWarHammer = gameObject.AddComponent<SpecWarHammer>(); WarHammer t_WarHammer_SpecWarHammer = gameObject.AddComponent<WarHammer>(); t_WarHammer_SpecWarHammer.SetUp(); t_WarHammer_SpecWarHammer.AddExtraHP(t_SpecWarHammer.addExtraHP); TP = t_SpecWarHammer.GetHitPointsFotInventory(); TP_ST = t_WarHammer_SpecWarHammer.GetTP_ST(); WM[0] = t_WarHammer_SpecWarHammer.GetAttackModifier(); WM[1] = t_WarHammer_SpecWarHammer.GetParryModifier(); CanUseShield = t_WarHammer_SpecWarHammer.GetCanUseShield(); Price = t_WarHammer_SpecWarHammer.GetPrice() + t_SpecWarHammer.addPrice; DestroyObject(t_SpecWarHammer); DestroyObject(t_WarHammer_SpecWarHammer); break;
                case "WarHammer": WarHammer t_WarHammer = gameObject.AddComponent<WarHammer>(); t_WarHammer.SetUp(); TP = t_WarHammer.GetHitPointsFotInventory(); TP_ST = t_WarHammer.GetTP_ST(); WM[0] = t_WarHammer.GetAttackModifier(); WM[1] = t_WarHammer.GetParryModifier(); CanUseShield = t_WarHammer.GetCanUseShield(); Price = t_WarHammer.GetPrice(); DestroyObject(t_WarHammer); break;
                case "Satara": Satara t_Satara = gameObject.AddComponent<Satara>(); t_Satara.SetUp(); TP = t_Satara.GetHitPointsFotInventory(); TP_ST = t_Satara.GetTP_ST(); WM[0] = t_Satara.GetAttackModifier(); WM[1] = t_Satara.GetParryModifier(); CanUseShield = t_Satara.GetCanUseShield(); Price = t_Satara.GetPrice(); DestroyObject(t_Satara); break;
                case "BroadSword": BroadSword t_BroadSword = gameObject.AddComponent<BroadSword>(); t_BroadSword.SetUp(); TP = t_BroadSword.GetHitPointsFotInventory(); TP_ST = t_BroadSword.GetTP_ST(); WM[0] = t_BroadSword.GetAttackModifier(); WM[1] = t_BroadSword.GetParryModifier(); CanUseShield = t_BroadSword.GetCanUseShield(); Price = t_BroadSword.GetPrice(); DestroyObject(t_BroadSword); break;
                case "KnightSword": KnightSword t_KnightSword = gameObject.AddComponent<KnightSword>(); t_KnightSword.SetUp(); TP = t_KnightSword.GetHitPointsFotInventory(); TP_ST = t_KnightSword.GetTP_ST(); WM[0] = t_KnightSword.GetAttackModifier(); WM[1] = t_KnightSword.GetParryModifier(); CanUseShield = t_KnightSword.GetCanUseShield(); Price = t_KnightSword.GetPrice(); DestroyObject(t_KnightSword); break;
                case "HandAndAHalfSword": HandAndAHalfSword t_HandAndAHalfSword = gameObject.AddComponent<HandAndAHalfSword>(); t_HandAndAHalfSword.SetUp(); TP = t_HandAndAHalfSword.GetHitPointsFotInventory(); TP_ST = t_HandAndAHalfSword.GetTP_ST(); WM[0] = t_HandAndAHalfSword.GetAttackModifier(); WM[1] = t_HandAndAHalfSword.GetParryModifier(); CanUseShield = t_HandAndAHalfSword.GetCanUseShield(); Price = t_HandAndAHalfSword.GetPrice(); DestroyObject(t_HandAndAHalfSword); break;
                case "BastardSword": BastardSword t_BastardSword = gameObject.AddComponent<BastardSword>(); t_BastardSword.SetUp(); TP = t_BastardSword.GetHitPointsFotInventory(); TP_ST = t_BastardSword.GetTP_ST(); WM[0] = t_BastardSword.GetAttackModifier(); WM[1] = t_BastardSword.GetParryModifier(); CanUseShield = t_BastardSword.GetCanUseShield(); Price = t_BastardSword.GetPrice(); DestroyObject(t_BastardSword); break;
                case "Nightwind": Nightwind t_Nightwind = gameObject.AddComponent<Nightwind>(); t_Nightwind.SetUp(); TP = t_Nightwind.GetHitPointsFotInventory(); TP_ST = t_Nightwind.GetTP_ST(); WM[0] = t_Nightwind.GetAttackModifier(); WM[1] = t_Nightwind.GetParryModifier(); CanUseShield = t_Nightwind.GetCanUseShield(); Price = t_Nightwind.GetPrice(); DestroyObject(t_Nightwind); break;
                case "Rondracomb": Rondracomb t_Rondracomb = gameObject.AddComponent<Rondracomb>(); t_Rondracomb.SetUp(); TP = t_Rondracomb.GetHitPointsFotInventory(); TP_ST = t_Rondracomb.GetTP_ST(); WM[0] = t_Rondracomb.GetAttackModifier(); WM[1] = t_Rondracomb.GetParryModifier(); CanUseShield = t_Rondracomb.GetCanUseShield(); Price = t_Rondracomb.GetPrice(); DestroyObject(t_Rondracomb); break;
                case "Tuzakknife": Tuzakknife t_Tuzakknife = gameObject.AddComponent<Tuzakknife>(); t_Tuzakknife.SetUp(); TP = t_Tuzakknife.GetHitPointsFotInventory(); TP_ST = t_Tuzakknife.GetTP_ST(); WM[0] = t_Tuzakknife.GetAttackModifier(); WM[1] = t_Tuzakknife.GetParryModifier(); CanUseShield = t_Tuzakknife.GetCanUseShield(); Price = t_Tuzakknife.GetPrice(); DestroyObject(t_Tuzakknife); break;
                case "WoodcutterAx": WoodcutterAx t_WoodcutterAx = gameObject.AddComponent<WoodcutterAx>(); t_WoodcutterAx.SetUp(); TP = t_WoodcutterAx.GetHitPointsFotInventory(); TP_ST = t_WoodcutterAx.GetTP_ST(); WM[0] = t_WoodcutterAx.GetAttackModifier(); WM[1] = t_WoodcutterAx.GetParryModifier(); CanUseShield = t_WoodcutterAx.GetCanUseShield(); Price = t_WoodcutterAx.GetPrice(); DestroyObject(t_WoodcutterAx); break;
                case "ArcherSword": ArcherSword t_ArcherSword = gameObject.AddComponent<ArcherSword>(); t_ArcherSword.SetUp(); TP = t_ArcherSword.GetHitPointsFotInventory(); TP_ST = t_ArcherSword.GetTP_ST(); WM[0] = t_ArcherSword.GetAttackModifier(); WM[1] = t_ArcherSword.GetParryModifier(); CanUseShield = t_ArcherSword.GetCanUseShield(); Price = t_ArcherSword.GetPrice(); DestroyObject(t_ArcherSword); break;
                case "AternaLongSword": AternaLongSword t_AternaLongSword = gameObject.AddComponent<AternaLongSword>(); t_AternaLongSword.SetUp(); TP = t_AternaLongSword.GetHitPointsFotInventory(); TP_ST = t_AternaLongSword.GetTP_ST(); WM[0] = t_AternaLongSword.GetAttackModifier(); WM[1] = t_AternaLongSword.GetParryModifier(); CanUseShield = t_AternaLongSword.GetCanUseShield(); Price = t_AternaLongSword.GetPrice(); DestroyObject(t_AternaLongSword); break;
                case "Confederate": Confederate t_Confederate = gameObject.AddComponent<Confederate>(); t_Confederate.SetUp(); TP = t_Confederate.GetHitPointsFotInventory(); TP_ST = t_Confederate.GetTP_ST(); WM[0] = t_Confederate.GetAttackModifier(); WM[1] = t_Confederate.GetParryModifier(); CanUseShield = t_Confederate.GetCanUseShield(); Price = t_Confederate.GetPrice(); DestroyObject(t_Confederate); break;
                case "Gladius": Gladius t_Gladius = gameObject.AddComponent<Gladius>(); t_Gladius.SetUp(); TP = t_Gladius.GetHitPointsFotInventory(); TP_ST = t_Gladius.GetTP_ST(); WM[0] = t_Gladius.GetAttackModifier(); WM[1] = t_Gladius.GetParryModifier(); CanUseShield = t_Gladius.GetCanUseShield(); Price = t_Gladius.GetPrice(); DestroyObject(t_Gladius); break;
                case "Mormacil": Mormacil t_Mormacil = gameObject.AddComponent<Mormacil>(); t_Mormacil.SetUp(); TP = t_Mormacil.GetHitPointsFotInventory(); TP_ST = t_Mormacil.GetTP_ST(); WM[0] = t_Mormacil.GetAttackModifier(); WM[1] = t_Mormacil.GetParryModifier(); CanUseShield = t_Mormacil.GetCanUseShield(); Price = t_Mormacil.GetPrice(); DestroyObject(t_Mormacil); break;
                case "GreatSword": GreatSword t_GreatSword = gameObject.AddComponent<GreatSword>(); t_GreatSword.SetUp(); TP = t_GreatSword.GetHitPointsFotInventory(); TP_ST = t_GreatSword.GetTP_ST(); WM[0] = t_GreatSword.GetAttackModifier(); WM[1] = t_GreatSword.GetParryModifier(); CanUseShield = t_GreatSword.GetCanUseShield(); Price = t_GreatSword.GetPrice(); DestroyObject(t_GreatSword); break;
                case "RunedIron": RunedIron t_RunedIron = gameObject.AddComponent<RunedIron>(); t_RunedIron.SetUp(); TP = t_RunedIron.GetHitPointsFotInventory(); TP_ST = t_RunedIron.GetTP_ST(); WM[0] = t_RunedIron.GetAttackModifier(); WM[1] = t_RunedIron.GetParryModifier(); CanUseShield = t_RunedIron.GetCanUseShield(); Price = t_RunedIron.GetPrice(); DestroyObject(t_RunedIron); break;
                case "OrlujskiCar": OrlujskiCar t_OrlujskiCar = gameObject.AddComponent<OrlujskiCar>(); t_OrlujskiCar.SetUp(); TP = t_OrlujskiCar.GetHitPointsFotInventory(); TP_ST = t_OrlujskiCar.GetTP_ST(); WM[0] = t_OrlujskiCar.GetAttackModifier(); WM[1] = t_OrlujskiCar.GetParryModifier(); CanUseShield = t_OrlujskiCar.GetCanUseShield(); Price = t_OrlujskiCar.GetPrice(); DestroyObject(t_OrlujskiCar); break;
                case "DusanSilni": DusanSilni t_DusanSilni = gameObject.AddComponent<DusanSilni>(); t_DusanSilni.SetUp(); TP = t_DusanSilni.GetHitPointsFotInventory(); TP_ST = t_DusanSilni.GetTP_ST(); WM[0] = t_DusanSilni.GetAttackModifier(); WM[1] = t_DusanSilni.GetParryModifier(); CanUseShield = t_DusanSilni.GetCanUseShield(); Price = t_DusanSilni.GetPrice(); DestroyObject(t_DusanSilni); break;
                case "ZmijskiCar": ZmijskiCar t_ZmijskiCar = gameObject.AddComponent<ZmijskiCar>(); t_ZmijskiCar.SetUp(); TP = t_ZmijskiCar.GetHitPointsFotInventory(); TP_ST = t_ZmijskiCar.GetTP_ST(); WM[0] = t_ZmijskiCar.GetAttackModifier(); WM[1] = t_ZmijskiCar.GetParryModifier(); CanUseShield = t_ZmijskiCar.GetCanUseShield(); Price = t_ZmijskiCar.GetPrice(); DestroyObject(t_ZmijskiCar); break;
                case "Clymore": Clymore t_Clymore = gameObject.AddComponent<Clymore>(); t_Clymore.SetUp(); TP = t_Clymore.GetHitPointsFotInventory(); TP_ST = t_Clymore.GetTP_ST(); WM[0] = t_Clymore.GetAttackModifier(); WM[1] = t_Clymore.GetParryModifier(); CanUseShield = t_Clymore.GetCanUseShield(); Price = t_Clymore.GetPrice(); DestroyObject(t_Clymore); break;
                case "Mace": Mace t_Mace = gameObject.AddComponent<Mace>(); t_Mace.SetUp(); TP = t_Mace.GetHitPointsFotInventory(); TP_ST = t_Mace.GetTP_ST(); WM[0] = t_Mace.GetAttackModifier(); WM[1] = t_Mace.GetParryModifier(); CanUseShield = t_Mace.GetCanUseShield(); Price = t_Mace.GetPrice(); DestroyObject(t_Mace); break;
                // An unknown weapon name adds no component, so nothing needs destroying and no
                // field changes.
                default: break;
            }
        }
        else if (tType == "Shield")
        {
            switch (tName)
            {
                // Shield entries write the same four fields as the prefab path, read from a
                // temporary component that is destroyed right after.
                case "GreatShield": GreatShield t_GreatShield = gameObject.AddComponent<GreatShield>(); t_GreatShield.SetUp(); ShieldArmorRating = t_GreatShield.GetShieldArmorRating(); ShieldAT_WM = t_GreatShield.GetAttackModifier(); ShieldPA_WM = t_GreatShield.GetParryModifier(); Price = t_GreatShield.GetPrice(); DestroyObject(t_GreatShield); break;
                case "ReinforcedWoodenShield": ReinforcedWoodenShield t_ReinforcedWoodenShield = gameObject.AddComponent<ReinforcedWoodenShield>(); t_ReinforcedWoodenShield.SetUp(); ShieldArmorRating = t_ReinforcedWoodenShield.GetShieldArmorRating(); ShieldAT_WM = t_ReinforcedWoodenShield.GetAttackModifier(); ShieldPA_WM = t_ReinforcedWoodenShield.GetParryModifier(); Price = t_ReinforcedWoodenShield.GetPrice(); DestroyObject(t_ReinforcedWoodenShield); break;
                case "ThorwalianShield": ThorwalianShield t_ThorwalianShield = gameObject.AddComponent<ThorwalianShield>(); t_ThorwalianShield.SetUp(); ShieldArmorRating = t_ThorwalianShield.GetShieldArmorRating(); ShieldAT_WM = t_ThorwalianShield.GetAttackModifier(); ShieldPA_WM = t_ThorwalianShield.GetParryModifier(); Price = t_ThorwalianShield.GetPrice(); DestroyObject(t_ThorwalianShield); break;
                case "WoodenShield": WoodenShield t_WoodenShield = gameObject.AddComponent<WoodenShield>(); t_WoodenShield.SetUp(); ShieldArmorRating = t_WoodenShield.GetShieldArmorRating(); ShieldAT_WM = t_WoodenShield.GetAttackModifier(); ShieldPA_WM = t_WoodenShield.GetParryModifier(); Price = t_WoodenShield.GetPrice(); DestroyObject(t_WoodenShield); break;
                case "Buckler": Buckler t_Buckler = gameObject.AddComponent<Buckler>(); t_Buckler.SetUp(); ShieldArmorRating = t_Buckler.GetShieldArmorRating(); ShieldAT_WM = t_Buckler.GetAttackModifier(); ShieldPA_WM = t_Buckler.GetParryModifier(); Price = t_Buckler.GetPrice(); DestroyObject(t_Buckler); break;
                default: break;
            }
        }
        else if (tType == "Armor")
        {
            switch (tName)
            {
                // Armor entries copy ArmorRating and Price before the temporary component is
                // handed to DestroyObject.
                case "AmazoneArmor": AmazoneArmor t_AmazoneArmor = gameObject.AddComponent<AmazoneArmor>(); t_AmazoneArmor.SetUp(); ArmorRating = t_AmazoneArmor.GetArmorRating(); Price = t_AmazoneArmor.GetPrice(); DestroyObject(t_AmazoneArmor); break;
                case "BronzeCuirass": BronzeCuirass t_BronzeCuirass = gameObject.AddComponent<BronzeCuirass>(); t_BronzeCuirass.SetUp(); ArmorRating = t_BronzeCuirass.GetArmorRating(); Price = t_BronzeCuirass.GetPrice(); DestroyObject(t_BronzeCuirass); break;
                case "ChainMailShirt": ChainMailShirt t_ChainMailShirt = gameObject.AddComponent<ChainMailShirt>(); t_ChainMailShirt.SetUp(); ArmorRating = t_ChainMailShirt.GetArmorRating(); Price = t_ChainMailShirt.GetPrice(); DestroyObject(t_ChainMailShirt); break;
                case "ChainMantle": ChainMantle t_ChainMantle = gameObject.AddComponent<ChainMantle>(); t_ChainMantle.SetUp(); ArmorRating = t_ChainMantle.GetArmorRating(); Price = t_ChainMantle.GetPrice(); DestroyObject(t_ChainMantle); break;
                case "MetalLeatherWhite": MetalLeatherWhite t_MetalLeatherWhite = gameObject.AddComponent<MetalLeatherWhite>(); t_MetalLeatherWhite.SetUp(); ArmorRating = t_MetalLeatherWhite.GetArmorRating(); Price = t_MetalLeatherWhite.GetPrice(); DestroyObject(t_MetalLeatherWhite); break;
                case "MetalBlack": MetalBlack t_MetalBlack = gameObject.AddComponent<MetalBlack>(); t_MetalBlack.SetUp(); ArmorRating = t_MetalBlack.GetArmorRating(); Price = t_MetalBlack.GetPrice(); DestroyObject(t_MetalBlack); break;
                default: break;
            }
        }
        else if (tType == "Bow")
        {
            switch (tName)
            {
                // Bow entries overwrite both WM slots here as well, so bow and weapon modifiers
                // never coexist in one instance.
                case "BowOfPelrerel": BowOfPelrerel t_BowOfPelrerel = gameObject.AddComponent<BowOfPelrerel>(); t_BowOfPelrerel.SetUp(); WM[0] = t_BowOfPelrerel.GetBowAttackModifier(); WM[1] = t_BowOfPelrerel.GetBowDefenceModifier(); bowType = t_BowOfPelrerel.GetBowType(); bowAttack = t_BowOfPelrerel.GetBowAttack(); Price = t_BowOfPelrerel.GetPrice(); DestroyObject(t_BowOfPelrerel); break;
                case "ForestBow": ForestBow t_ForestBow = gameObject.AddComponent<ForestBow>(); t_ForestBow.SetUp(); WM[0] = t_ForestBow.GetBowAttackModifier(); WM[1] = t_ForestBow.GetBowDefenceModifier(); bowType = t_ForestBow.GetBowType(); bowAttack = t_ForestBow.GetBowAttack(); Price = t_ForestBow.GetPrice(); DestroyObject(t_ForestBow); break;
                case "GoldenBow": GoldenBow t_GoldenBow = gameObject.AddComponent<GoldenBow>(); t_GoldenBow.SetUp(); WM[0] = t_GoldenBow.GetBowAttackModifier(); WM[1] = t_GoldenBow.GetBowDefenceModifier(); bowType = t_GoldenBow.GetBowType(); bowAttack = t_GoldenBow.GetBowAttack(); Price = t_GoldenBow.GetPrice(); DestroyObject(t_GoldenBow); break;
                case "IceBow": IceBow t_IceBow = gameObject.AddComponent<IceBow>(); t_IceBow.SetUp(); WM[0] = t_IceBow.GetBowAttackModifier(); WM[1] = t_IceBow.GetBowDefenceModifier(); bowType = t_IceBow.GetBowType(); bowAttack = t_IceBow.GetBowAttack(); Price = t_IceBow.GetPrice(); DestroyObject(t_IceBow); break;
                case "KnightBow": KnightBow t_KnightBow = gameObject.AddComponent<KnightBow>(); t_KnightBow.SetUp(); WM[0] = t_KnightBow.GetBowAttackModifier(); WM[1] = t_KnightBow.GetBowDefenceModifier(); bowType = t_KnightBow.GetBowType(); bowAttack = t_KnightBow.GetBowAttack(); Price = t_KnightBow.GetPrice(); DestroyObject(t_KnightBow); break;
                case "PesantBow": PesantBow t_PesantBow = gameObject.AddComponent<PesantBow>(); t_PesantBow.SetUp(); WM[0] = t_PesantBow.GetBowAttackModifier(); WM[1] = t_PesantBow.GetBowDefenceModifier(); bowType = t_PesantBow.GetBowType(); bowAttack = t_PesantBow.GetBowAttack(); Price = t_PesantBow.GetPrice(); DestroyObject(t_PesantBow); break;
                case "ScreamingBow": ScreamingBow t_ScreamingBow = gameObject.AddComponent<ScreamingBow>(); t_ScreamingBow.SetUp(); WM[0] = t_ScreamingBow.GetBowAttackModifier(); WM[1] = t_ScreamingBow.GetBowDefenceModifier(); bowType = t_ScreamingBow.GetBowType(); bowAttack = t_ScreamingBow.GetBowAttack(); Price = t_ScreamingBow.GetPrice(); DestroyObject(t_ScreamingBow); break;
                case "WoodenBow": WoodenBow t_WoodenBow = gameObject.AddComponent<WoodenBow>(); t_WoodenBow.SetUp(); WM[0] = t_WoodenBow.GetBowAttackModifier(); WM[1] = t_WoodenBow.GetBowDefenceModifier(); bowType = t_WoodenBow.GetBowType(); bowAttack = t_WoodenBow.GetBowAttack(); Price = t_WoodenBow.GetPrice(); DestroyObject(t_WoodenBow); break;
                default: break;
            }
        }
        else if (tType == "Other")
        {
            switch (tName)
            {
                // Consumable entries copy quantityOf and Price, then destroy the temporary bottle
                // component.
                case "HealthBottleLarge": HealthBottleLarge t_HealthBottleLarge = gameObject.AddComponent<HealthBottleLarge>(); t_HealthBottleLarge.SetUp(); quantityOf = t_HealthBottleLarge.GetQuantityOf(); Price = t_HealthBottleLarge.GetPrice(); DestroyObject(t_HealthBottleLarge); break;
                case "HealthBottleSmall": HealthBottleSmall t_HealthBottleSmall = gameObject.AddComponent<HealthBottleSmall>(); t_HealthBottleSmall.SetUp(); quantityOf = t_HealthBottleSmall.GetQuantityOf(); Price = t_HealthBottleSmall.GetPrice(); DestroyObject(t_HealthBottleSmall); break;
                case "ManaBottleLarge": ManaBottleLarge t_ManaBottleLarge = gameObject.AddComponent<ManaBottleLarge>(); t_ManaBottleLarge.SetUp(); quantityOf = t_ManaBottleLarge.GetQuantityOf(); Price = t_ManaBottleLarge.GetPrice(); DestroyObject(t_ManaBottleLarge); break;
                case "ManaBottleSmall": ManaBottleSmall t_ManaBottleSmall = gameObject.AddComponent<ManaBottleSmall>(); t_ManaBottleSmall.SetUp(); quantityOf = t_ManaBottleSmall.GetQuantityOf(); Price = t_ManaBottleSmall.GetPrice(); DestroyObject(t_ManaBottleSmall); break;
                default: break;
            }
        }
    }

    /// <summary>
    /// Changes only the key used by the next SetComponentValues call; the stored stats are not
    /// reloaded here.
    /// </summary>
    public void SetName(string NewName)
    {
        Name = NewName;
    }
    public string GetName()
    {
        return Name;
    }

    /// <summary>
    /// Like SetName, this changes only the category key; call SetComponentValues afterwards to
    /// refresh the fields.
    /// </summary>
    public void SetType(string NewType)
    {
        Type = NewType;
    }
    /// <summary>
    /// Returns the same Type field that SetType writes and SetComponentValues reads.
    /// </summary>
    public string GetCollectType()
    {
        return Type;
    }

    //Common values
    public string GetTP()
    {
        // Null until a weapon branch has run. Shield, armor, bow and other fills never set it.
        return TP;
    }
    public int GetWAttackModifier()
    {
        // Slot 0 of WM: the attack modifier of the last weapon or bow fill, or 0 before any fill.
        return WM[0];
    }
    public int GetWDefenceModifier()
    {
        // Slot 1 of WM: the parry modifier for weapons or the defence modifier for bows, whichever
        // was loaded last.
        return WM[1];
    }
    public bool GetCanUseShield()
    {
        // True unless a weapon fill stored false; non-weapon fills never change it.
        return CanUseShield;
    }
    public string GetTP_ST()
    {
        // TP_ST stays null until a weapon fill. This check turns that case into an empty string,
        // so non-weapon items show nothing instead of throwing on the indexing below.
        if (TP_ST == null)
        {
            return string.Empty;
        }
        // Formats the first two entries as a bracketed pair. For example, {1, 6} gives "( 1 , 6
        // )". Entries after index 1 are ignored, and an array with fewer than two entries throws
        // IndexOutOfRangeException here.
        string result = "( " + TP_ST[0].ToString() + " , " + TP_ST[1] + " )";
        return result;
    }

    //Shield VAlues
    public int GetShieldArmorRating()
    {
        // Written only by shield branches; 0 on an instance that has never loaded a shield.
        return ShieldArmorRating;
    }
    public int GetShieldAttackModifier()
    {
        // Returns ShieldAT_WM, which is separate from the weapon attack modifier in WM slot 0.
        return ShieldAT_WM;
    }
    public int GetShieldDefenceModifier()
    {
        // Returns ShieldPA_WM, which is separate from the weapon parry modifier in WM slot 1.
        return ShieldPA_WM;
    }

    //BOW VALUES
    public int GetBowType()
    {
        // Written only by bow branches; 0 until a bow is loaded.
        return bowType;
    }
    public int GetBowAttack()
    {
        // Bow attack value from GetBowAttack, separate from the bow attack modifier kept in WM
        // slot 0.
        return bowAttack;
    }

    public void SetCollection(int collection)
    {
    }
    public int GetCollection()
    {
        return 1;
    }

    //ARMOR RATING
    public int GetArmorRating()
    {
        // Written only by armor branches; 0 until an armor item is loaded.
        return ArmorRating;
    }

    ///other items
    public int GetQuantityOf()
    {
        // Written only by "Other" branches; 0 until a bottle item is loaded.
        return quantityOf;
    }


    public int GetPrice()
    {
        // The value stored by the last matched branch of either fill method, including the
        // computed Spec prices from the GUI path.
        return Price;
    }
}
