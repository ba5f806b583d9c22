/*
 * Short thunderbolt strike. Start deals thunderDamage to the first enemy in the hero's enemy list
 * and marks the skill in progress. Each Update moves the Target child onto that enemy's
 * MagicTargetPoint, or back onto this object when the list is empty. Update also runs the two-tick
 * countdown that deactivates the skill and destroys the object.
 */
using System;
using System.Collections;

using UnityEngine;

public class Thunderbolt : SkillBasic
{
    /// <summary>
    /// With 0.1, the object lives about a tenth of a second past its first Update.
    /// </summary>
    public float timeTrial1 = 0.1f;

    public int thunderDamage = 20;

    private float damageTimer;

    private float delayTime;

    private float timeActive;

    private bool onlyOnce;

    private Transform emitter;

    private Transform target;

    private GameObject enemy;

    private GameObject hero;

    public void SetUp()
    {
        this.id = 9;
        this.nameOfSkill = "Thunderbolt";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.THUNDERBOLT_MANA_COST;
        this.price = SkillsConstants.THUNDERBOLT;
    }

    private void Start()
    {
        this.emitter = base.transform.FindChild("Emitter");
        this.target = base.transform.FindChild("Target");
        this.SetUp();
        this.hero = HelpFunctions.ReturnHeroFromGSave();
        ArrayList listOfEnemies = this.hero.GetComponent<HeroInit>().GetListOfEnemies();
        // An empty list leaves the skill running without dealing damage.
        if (listOfEnemies.Count > 0)
        {
            this.enemy = (GameObject)listOfEnemies[0];
            this.enemy.transform.GetComponent<UnitStat>().DamageFromThunderbolt(this.thunderDamage);
        }
        this.skillInProgress = true;
    }

    public void RunSkill()
    {
        this.PayWithMana();
        this.skillInProgress = true;
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }

    private void Update()
    {
        ArrayList listOfEnemies = this.hero.GetComponent<HeroInit>().GetListOfEnemies();
        if (listOfEnemies.Count > 0)
        {
            // Always the first entry, so the target follows whatever order the list holds.
            this.enemy = (GameObject)listOfEnemies[0];
            Transform transform = this.enemy.transform.FindChild("MagicTargetPoint");
            this.target.position = transform.position;
        }
        else
        {
            this.target.position = base.transform.position;
        }
        this.damageTimer = Time.time;
        // Example: a first tick at t=5.00 sets delayTime to 5.10, and the first frame after 5.10
        // ends the skill.
        if (this.skillInProgress && this.SkillTimeTrial())
        {
            if (this.onlyOnce)
            {
                // Cleared before the object is destroyed.
                this.onlyOnce = false;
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
