/*
 * Deals Storm damage to a single enemy found by name in WhatEnemy. RunSkill and StopSkill only
 * toggle the flag; no mana is paid here.
 */
using UnityEngine;

public class Storm : SkillBasic
{
    public float timeTrial1 = 3.1f;

    public int stormDamage = 120;

    public void SetUp()
    {
        this.id = 8;
        this.nameOfSkill = "Storm";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.STORM_MANA_COST;
        this.price = SkillsConstants.STORM;
    }

    public void WhatEnemy(string enmyName)
    {
        // SetUp runs on every call, as this class has no Start.
        this.SetUp();
        // A name that matches no object does nothing.
        if (GameObject.Find(enmyName) != null)
        {
            GameObject gameObject = GameObject.Find(enmyName);
            gameObject.transform.GetComponent<UnitStat>().DamageFromThunderbolt(this.stormDamage);
        }
    }

    public void RunSkill()
    {
        this.skillInProgress = true;
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }
}
