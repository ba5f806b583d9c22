/*
 * Sets the ThorwalianShield's name, attack and parry modifiers, armor rating and price when Unity
 * wakes the component.
 */
using UnityEngine;
public class ThorwalianShield : Shield
{
    public ThorwalianShield()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "ThorwalianShield";
      AT_WM = -1;
      PA_WM = 3;
      ArmorRating = 2;
      Price = CollectableConsts.SHIELD_THORWALIANSHIELD;
    }

}
