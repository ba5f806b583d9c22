/*
 * Sets up the Clymore weapon's name, shield rule, price and stat arrays when Unity wakes the
 * component.
 */
using UnityEngine;
public class Clymore : Weapon
{
    public Clymore()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "Clymore";
      CanUseShield = false;
      Price =  CollectableConsts.WEAPON_CLYMORE;

      // Only TP depends on constants.PAID; TP_ST and WM are the same in both branches.
      if (!constants.PAID)
      {
       TP = new int [2]{4, 7};
       TP_ST = new int [2]{22, 1};
       WM = new int [2]{-1, -2 };
      }
      else
      {
       TP = new int [2]{2, 3};
       TP_ST = new int [2]{22, 1};
       WM = new int [2]{-1, -2 };
      }
    }
}
