/*
 * Sets up the large health bottle's name, quantity and price when Unity wakes the component.
 */
using UnityEngine;
public class HealthBottleLarge : Bottle
{
    public HealthBottleLarge()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "HealthBottleLarge";
      quantityOf = SkillsConstants.HEALTH_BOTTLE_LARGE_QUANTITY;

      // constants.PAID picks the _PAID price constant; quantityOf does not depend on it.
      if (!constants.PAID)
       Price = SkillsConstants.HEALTH_BOTTLE_LARGE;
      else
       Price = SkillsConstants.HEALTH_BOTTLE_LARGE_PAID;
    }

}
