/*
 * Sets up the WoodcutterAx weapon, with CanUseShield true, plus its price and stat arrays, when
 * Unity wakes the component.
 */
using UnityEngine;
public class WoodcutterAx : Weapon
{
    public WoodcutterAx()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "WoodcutterAx";
      CanUseShield = true;
      Price =  CollectableConsts.WEAPON_WOODCUTER_AX;

      // Both branches assign identical arrays, so constants.PAID does not change this weapon's
      // stats.
      if (!constants.PAID)
      {
       TP = new int [2] {2, 2};
       TP_ST = new int [2]{15, 1};
       WM = new int [2]{-1, -1};
      }
      else
      {
       TP = new int [2] {2, 2};
       TP_ST = new int [2]{15, 1};
       WM = new int [2]{-1, -1};
      }
    }
}
