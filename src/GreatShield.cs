/*
 * Sets the GreatShield's name, attack and parry modifiers, armor rating and price when Unity wakes
 * the component.
 */
using UnityEngine;
public class GreatShield : Shield
{
    public GreatShield()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "GreatShield";
      AT_WM = -2;
      PA_WM = 5;
      ArmorRating = 2;
      Price = CollectableConsts.SHIELD_GREATSHIELD;
    }
}
