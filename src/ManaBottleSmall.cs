/*
 * Sets up the small mana bottle's name, quantity and price when Unity wakes the component.
 */
using UnityEngine;
public class ManaBottleSmall : Bottle
{
    public ManaBottleSmall()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "ManaBottleSmall";
      quantityOf = SkillsConstants.MANA_BOTTLE_SMALL_QUANTITY;

      // constants.PAID picks the _PAID price constant; quantityOf does not depend on it.
      if (!constants.PAID)
       Price = SkillsConstants.MANA_BOTTLE_SMALL;
      else
       Price = SkillsConstants.MANA_BOTTLE_SMALL_PAID;
    }
}
