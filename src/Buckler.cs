/*
 * Sets the Buckler's name, attack and parry modifiers, armor rating and price when Unity wakes the
 * component.
 */
using UnityEngine;
public class Buckler : Shield
{
    public Buckler()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "Buckler";
      AT_WM = -2;
      PA_WM = 1;
      ArmorRating = 1;
      Price = CollectableConsts.SHIELD_BUCKLER;
    }
}
