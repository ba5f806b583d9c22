/*
 * Trades health for mana. Start takes YARSPATH_VITALITY_COST from the hero's health and adds
 * manaIncrease to its mana. Once RunSkill marks the skill in progress, Update keeps the object on
 * the hero. It ends the skill timeTrial1 seconds after the first tick by deactivating it through
 * Skills and destroying the object.
 */
using System;

using UnityEngine;

public class YarsPath: SkillBasic
{
    public float timeTrial1 = 5f;

    /// <summary>
    /// Mana granted once, in Start.
    /// </summary>
    private int manaIncrease = 20;

    private float damageTimer = 3f;

    private float delayTime;

    private float timeActive;

    private bool onlyOnce;

    private GameObject hero;

    private UnitStatHero uStat;

    public void SetUp()
    {
        this.id = 7;
        this.nameOfSkill = "YarsPath";
        this.timeTrial = this.timeTrial1;
        // This field holds the vitality cost. It is paid from health in Start, not through
        // PayWithMana.
        this.manaCost = SkillsConstants.YARSPATH_VITALITY_COST;
        this.price = SkillsConstants.YARSPATH;
        this.canBuy = false;
    }

    public void RunSkill()
    {
        this.skillInProgress = true;
    }

    private void Start()
    {
        this.hero = HelpFunctions.ReturnHeroFromGSave();
        this.uStat = this.hero.GetComponent<UnitStatHero>();
        this.SetUp();
        // A negative amount, so this lowers health.
        this.uStat.RegenerateHealth(-SkillsConstants.YARSPATH_VITALITY_COST);
        this.uStat.RegenerateMana(this.manaIncrease);
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }

    private void Update()
    {
        this.damageTimer = Time.time;
        if (this.skillInProgress)
        {
            // Copies the hero's position every frame instead of being parented to it.
            base.transform.position = this.hero.transform.position;
            if (this.SkillTimeTrial())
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
