/*
 * Sets up the Orknose weapon, with CanUseShield true, plus its price and stat arrays, when Unity
 * wakes the component.
 */
using UnityEngine;
public class Orknose : Weapon
{
    public Orknose()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "Orknose";
      CanUseShield = true;
      Price =  CollectableConsts.WEAPON_ORKNOSE;

      // Only TP depends on constants.PAID; TP_ST and WM are the same in both branches.
      if (!constants.PAID)
      {
       TP = new int [2] {2, 5};
       TP_ST = new int [2]{12, 2};
       WM = new int [2]{0, -1 };
      }
      else
      {
       TP = new int [2] {1, 8};
       TP_ST = new int [2]{12, 2};
       WM = new int [2]{0, -1 };
      }
    }
}
