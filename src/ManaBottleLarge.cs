/*
 * Sets up the large mana bottle's name, quantity and price when Unity wakes the component.
 */
using UnityEngine;
public class ManaBottleLarge : Bottle
{
    public ManaBottleLarge()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "ManaBottleLarge";
      quantityOf = SkillsConstants.MANA_BOTTLE_LARGE_QUANTITY;

      // constants.PAID picks the _PAID price constant; quantityOf does not depend on it.
      if (!constants.PAID)
       Price = SkillsConstants.MANA_BOTTLE_LARGE;
      else
       Price = SkillsConstants.MANA_BOTTLE_LARGE_PAID;
    }
}
