/*
 * Sets up the BarbarianAx weapon's name, shield rule, price and stat arrays when Unity wakes the
 * component.
 */
using UnityEngine;
public class BarbarianAx : Weapon
{
    public BarbarianAx()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "BarbarianAx";
      CanUseShield = false;
      Price =  CollectableConsts.WEAPON_BARBARIAN_AX;

      // Both branches assign identical arrays, so constants.PAID does not change this weapon's
      // stats.
      if (!constants.PAID)
      {
       TP = new int [2] {2, 4};
       TP_ST = new int [2]{15, 1};
       WM = new int [2]{1, -4};
      }
      else
      {
       TP = new int [2] {2, 4};
       TP_ST = new int [2]{15, 1};
       WM = new int [2]{1, -4};
      }
    }
}
