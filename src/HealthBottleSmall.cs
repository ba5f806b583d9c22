/*
 * Sets up the small health bottle's name, quantity and price when Unity wakes the component.
 */
using UnityEngine;
public class HealthBottleSmall : Bottle
{
    public HealthBottleSmall()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "HealthBottleSmall";
      quantityOf = SkillsConstants.HEALTH_BOTTLE_SMALL_QUANTITY;

      // constants.PAID picks the _PAID price constant; quantityOf does not depend on it.
      if (!constants.PAID)
       Price = SkillsConstants.HEALTH_BOTTLE_SMALL;
      else
       Price = SkillsConstants.HEALTH_BOTTLE_SMALL_PAID;
    }
}
