/*
 * Temporary armor buff: Start adds ArmorIncrease to the hero's armor, and StopSkill subtracts the
 * same amount. Once RunSkill marks the skill in progress, Update runs a timeTrial1 countdown from
 * its first tick, then deactivates the skill through Skills and destroys the object.
 */
using System;

using UnityEngine;

public class IrdionBlessing: SkillBasic
{
    public float timeTrial1 = 10f;

    /// <summary>
    /// Added in Start and removed in StopSkill. Changing it between those calls leaves the armor
    /// off by the difference.
    /// </summary>
    public int ArmorIncrease = 15;

    private float damageTimer = 3f;

    private float delayTime;

    private float timeActive;

    private bool onlyOnce;

    private GameObject mainCamera;

    private GameObject hero;

    public void SetUp()
    {
        this.id = 1;
        this.nameOfSkill = "IrdionBlessing";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.IRDIONBLESSING_MANA_COST;
        this.price = SkillsConstants.IRDIONBLESSING;
        this.canBuy = false;
    }

    public void RunSkill()
    {
        this.PayWithMana();
        this.skillInProgress = true;
    }

    private void Start()
    {
        this.SetUp();
        this.hero = HelpFunctions.ReturnHeroFromGSave();
        this.hero.GetComponent<UnitStatHero>().SkillSetArmorRating(this.ArmorIncrease);
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
        // Fetches the hero again instead of reusing the cached field.
        this.hero = HelpFunctions.ReturnHeroFromGSave();
        this.hero.GetComponent<UnitStatHero>().SkillSetArmorRating(-this.ArmorIncrease);
    }

    private void Update()
    {
        // Spins at 300 degrees per second around the vertical axis, even before RunSkill.
        base.transform.Rotate(Vector3.up * Time.deltaTime * 300f);
        this.damageTimer = Time.time;
        // Two-tick countdown. With 10 seconds and a first tick at t=2, the object is destroyed on
        // the first frame after t=12.
        if (this.skillInProgress && this.SkillTimeTrial())
        {
            if (this.onlyOnce)
            {
                Camera.main.GetComponent<Skills>().ActivateSkill(this.id, false);
                UnityEngine.Object.Destroy(base.gameObject);
            }
            else
            {
                this.onlyOnce = true;
            }
        }
    }

    private bool SkillTimeTrial()
    {
        if (this.damageTimer > this.delayTime)
        {
            this.delayTime = Time.time + this.timeTrial1;
            return true;
        }
        return false;
    }
}
