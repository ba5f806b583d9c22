/*
 * Sets up the Gruufhai weapon's name, shield rule, price and stat arrays when Unity wakes the
 * component.
 */
using UnityEngine;
public class Gruufhai : Weapon
{
    public Gruufhai()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "Gruufhai";
      CanUseShield = false;
      Price =  CollectableConsts.WEAPON_GRUUFHAI;

      // Only TP depends on constants.PAID; TP_ST and WM are the same in both branches.
      if (!constants.PAID)
      {
       TP = new int [2] {2, 6};
       TP_ST = new int [2]{14, 2};
       WM = new int [2]{1, -3};
      }
      else
      {
       TP = new int [2] {2, 2};
       TP_ST = new int [2]{14, 2};
       WM = new int [2]{1, -3};
      }
    }
}
