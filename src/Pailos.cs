/*
 * Sets up the Pailos weapon's name, shield rule, price and stat arrays when Unity wakes the
 * component.
 */
using UnityEngine;
public class Pailos : Weapon
{
    public Pailos()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "Pailos";
      CanUseShield = false;
      Price =  CollectableConsts.WEAPON_PAILOS;
      // Only TP depends on constants.PAID; TP_ST and WM are the same in both branches.
      if (!constants.PAID)
      {
       TP = new int [2] {2, 9};
       TP_ST = new int [2]{18, 2};
       WM = new int [2]{-1, -3 };
      }
      else
      {
       TP = new int [2] {1, 5};
       TP_ST = new int [2]{18, 2};
       WM = new int [2]{-1, -3 };
      }
    }
}
