/*
 * Sets the ReinforcedWoodenShield's name, attack and parry modifiers, armor rating and price when
 * Unity wakes the component.
 */
using UnityEngine;
public class ReinforcedWoodenShield : Shield
{
    public ReinforcedWoodenShield()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "ReinforcedWoodenShield";
      AT_WM = -1;
      PA_WM = 3;
      ArmorRating = 3;
      Price = CollectableConsts.SHIELD_REINFORCEDWOODENSHIELD;
    }
}
