/*
 * Base component for weapons. Subclasses fill Name, Price, the shield flag and the TP, TP_ST and
 * WM arrays, and these methods derive a damage range from the dice values. The stats are then
 * pushed to PlaseOfCollControlers.weaponLoader or to the sibling CurCollect component. Load is the
 * entry point for the loader and calls the setters in a fixed order.
 */
using System;
using UnityEngine;

public class Weapon : MonoBehaviour
{
    /// <summary>
    /// Name of the weapon
    /// </summary>
    public string Name;

    /// <summary>
    /// Price of the weapon
    /// </summary>
    public int Price;

    /// <summary>
    /// Damage range.
    /// </summary>
    public int[] HP = new int[2];

    /// <summary>
    /// Damage according to the 1d6 dice system: element 0 is the number of dice, 1 is the bonus
    /// </summary>
    public int[] TP;

    /// <summary>
    /// Special damage values according to the 1d6 dice system
    /// </summary>
    public int[] TP_ST;

    /// <summary>
    /// Contains Attack and Parade modifiers related to enemies
    /// Element 0 is Attack, 1 is Parade
    /// </summary>
    public int[] WM;

    /// <summary>
    /// Defines the weapon if it can use a shield
    /// </summary>
    public bool CanUseShield;

    private int[] d;

    // Pricing 
    public int GetPrice()
    {
        return this.Price;
    }

    public void SetNameTOCurCollect()
    {
        this.transform.GetComponent<CurCollect>().SetName(this.Name);
    }

    public void SetTypeTOCurCollect()
    {
        this.transform.GetComponent<CurCollect>().SetType("Weapon");
    }

    public void LoadToCurCollect()
    {
        this.SetNameTOCurCollect();
        this.SetTypeTOCurCollect();
    }

    // Load stats and send them to loader
    public void Load()
    {
        // This runs before the setters, which all reach the loader through
        // PlaseOfCollControlers.weaponLoader. SetHitPoints must come before SetHP so that the
        // loader gets the freshly computed range.
        PlaseOfCollControlers.SetPositionOfWeaponLoaders();
        this.SetName();
        this.SetHitPoints();
        this.SetTP_ST();
        this.SetShield();
        this.SetHP();
        this.SetWM();
    }

    // Function for simulating throw of the dice
    private int Dice()
    {
        // The int overload of Random.Range excludes its upper bound, so this yields 1 to 6.
        int number = UnityEngine.Random.Range(1, 7);
        return number;
    }

    public int[] GetTP_ST()
    {
        return this.TP_ST;
    }

    public void SetHitPoints()
    {
        int num = 0;
        int num2 = 0;
        int num3 = this.TP[0];
        num = num3 + this.TP[1];
        // The minimum is every die showing 1 and the maximum every die showing 6, each plus the
        // bonus: TP {4,6} gives HP {10,30}.
        num2 = num3 * 6 + this.TP[1];
        this.HP[0] = num;
        this.HP[1] = num2;
    }

    public int[] GetHitPoints()
    {
        return this.HP;
    }

    /// <summary>
    /// Uses the same formula as SetHitPoints but only formats the result, leaving HP untouched; TP
    /// {1,5} returns "6-11".
    /// </summary>
    public string GetHitPointsFotInventory()
    {
        int num = 0;
        int num2 = 0;
        int num3 = this.TP[0];
        num = num3 + this.TP[1];
        num2 = num3 * 6 + this.TP[1];
        return num + "-" + num2;
    }

    public bool GetCanUseShield()
    {
        return this.CanUseShield;
    }

    public int GetAttackModifier()
    {
        return this.WM[0];
    }

    public int GetParryModifier()
    {
        return this.WM[1];
    }

    public void SetTP_ST()
    {
        // Sends a fresh two-element copy of TP_ST, so the loader never holds this weapon's own
        // array; SetWM does the same for WM.
        int[] weaponTP = new int[]
        {
            this.TP_ST[0],
            this.TP_ST[1]
        };
        PlaseOfCollControlers.weaponLoader.SetWeaponTP_ST(weaponTP);
    }

    public void SetWM()
    {
        int[] weaponWM = new int[]
        {
            this.WM[0],
            this.WM[1]
        };
        PlaseOfCollControlers.weaponLoader.SetWeaponWM(weaponWM);
    }

    public void SetShield()
    {
        PlaseOfCollControlers.weaponLoader.SetWeaponShield(this.CanUseShield);
    }

    public void SetHP()
    {
        // Unlike SetTP_ST and SetWM, this passes the HP array itself.
        PlaseOfCollControlers.weaponLoader.SetWeaponHP(this.HP);
    }

    public void SetName()
    {
        PlaseOfCollControlers.weaponLoader.SetWeaponName(this.Name);
    }

    public string GetName()
    {
        return this.Name;
    }

    /// <summary>
    /// Raises only the upper bound, then resends. A later SetHitPoints recomputes HP from TP and
    /// drops the bonus.
    /// </summary>
    public void AddExtraHP(int extraHp)
    {
        this.HP[1] = extraHp + this.HP[1];
        this.SetHP();
    }

    public void IncreacePrice(int addPrice)
    {
        this.Price += addPrice;
    }
}
