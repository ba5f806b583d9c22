/*
 * Sets up the AternaLongSword weapon's name, shield rule, price and stat arrays when Unity wakes
 * the component.
 */
using UnityEngine;
public class AternaLongSword : Weapon
{
    public AternaLongSword()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "AternaLongSword";
      CanUseShield = false;
      Price =  CollectableConsts.WEAPON_ATERNALONGSWORD;

      // TP_ST and WM are the same in both branches; only TP depends on constants.PAID.
      if (!constants.PAID)
      {
       TP = new int [2]{3, 8};
       TP_ST = new int [2]{19, 1};
       WM = new int [2]{-1, -2 };
      }
      else
      {
       TP = new int [2]{1, 3};
       TP_ST = new int [2]{19, 1};
       WM = new int [2]{-1, -2 };
      }
    }
}
