/*
 * Holds the IrdionHammer skill data, set in Start. RunSkill pays mana and marks the skill in
 * progress, StopSkill clears the flag, and there is no timer or effect here.
 */
using UnityEngine;

public class IrdionHammer : SkillBasic
{
    public float timeTrial1 = 3.8f;

    public void SetUp()
    {
        this.id = 4;
        this.nameOfSkill = "IrdionHammer";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.IRDIONHAMMER_MANA_COST;
        this.price = SkillsConstants.IRDIONHAMMER;
    }

    private void Start()
    {
        this.SetUp();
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
}
