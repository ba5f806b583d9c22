/*
 * Runs the DevineTouch skill. RunSkill pays mana, applies the hero's DevineTouchEffect and starts
 * a countdown. About timeTrial1 seconds later, Update deactivates the skill through the camera's
 * Skills component and destroys this object.
 */
using System;

using UnityEngine;

public class DevineTouch: SkillBasic
{
    private float delayTime;

    private float timeActive;

    private bool onlyOnce;

    private Skills skill;

    public float timeTrial1 = 1.5f;

    /// <summary>
    /// Update overwrites this with Time.time before every check, so the starting 3 is never read.
    /// </summary>
    private float damageTimer = 3f;

    public void SetUp()
    {
        this.id = 2;
        this.nameOfSkill = "DevineTouch";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.DEVINETOUCH_MANA_COST;
        this.price = SkillsConstants.DEVINETOUCH;
        this.canBuy = false;
    }

    public void RunSkill()
    {
        this.PayWithMana();
        HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().DevineTouchEffect();
        this.skillInProgress = true;
    }

    private void Start()
    {
        this.SetUp();
        this.skill = Camera.main.GetComponent<Skills>();
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }
    
    private void Update()
    {
        this.damageTimer = Time.time;
        // Counts only after RunSkill. The first check passes at once and arms the delay, and the
        // second ends the skill. For example, with 1.5 and a first tick at t=10, the skill ends on
        // the first frame after t=11.5.
        if (this.skillInProgress && this.SkillTimeTrial())
        {
            if (this.onlyOnce)
            {
                this.skill.ActivateSkill(this.id, false);
                UnityEngine.Object.Destroy(base.gameObject);
            }
            else
            {
                this.onlyOnce = true;
            }
        }
    }
    
    /// <summary>
    /// Passes once the current time exceeds delayTime, then pushes delayTime timeTrial1 ahead.
    /// Because delayTime starts at 0, the first call passes.
    /// </summary>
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
