/*
 * Sets up the ParalysisStiffAsStone skill data and marks it in progress as soon as it starts.
 * RunSkill only pays mana, and StopSkill clears the flag.
 */
using UnityEngine;

public class ParalysisStiffAsStone: SkillBasic
{
    public float timeTrial1 = 5.5f;

    private GameObject okamenjivanje;

    private void Start()
    {
        this.SetUp();
        // In progress from Start, without waiting for RunSkill.
        this.skillInProgress = true;
    }

    public void SetUp()
    {
        this.id = 6;
        this.nameOfSkill = "ParalysisStiffAsStone";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.PARALYSIS_STIFF_AS_STONE_MANA_COST;
        this.price = SkillsConstants.PARALYSIS_STIFF_AS_STONE;
    }

    public void RunSkill()
    {
        this.PayWithMana();
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }
}
