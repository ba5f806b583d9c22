/*
 * Sets the WoodenShield's name, attack and parry modifiers, armor rating and price when Unity
 * wakes the component.
 */
using UnityEngine;
public class WoodenShield : Shield
{
    public WoodenShield()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "WoodenShield";
      AT_WM = -1;
      PA_WM = 3;
      ArmorRating = 2;
      Price = CollectableConsts.SHIELD_WOODENSHIELD;
    }
}
