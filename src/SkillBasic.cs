/*
 * Holds a skill's mana cost, price, id, name and time value for subclasses to fill in. UnlockSkill
 * and LockSkill copy these into the SkillCollect component on the same object, and PayWithMana
 * charges manaCost to the object tagged Hero.
 */
using UnityEngine;

public class SkillBasic : MonoBehaviour
{
    protected int manaCost = 0;
    protected string nameOfSkill;
    protected int id = 0;
    protected float timeTrial;
    public bool unLocked = false;
    public bool skillInProgress = false;
    public bool canBuy;
    protected int price;

    public void SetAfterLoad()
    {
        // Clears the in-progress flag after loading; SkillCollect only learns of it at the next
        // UnlockSkill.
        skillInProgress = false;
    }

    public void UnlockSkill()
    {
        // Unlocking also passes skillInProgress, which LockSkill does not, so SkillCollect's
        // progress flag keeps its last value on lock.
        unLocked = true;
        transform.GetComponent<SkillCollect>().UnLock(true);
        transform.GetComponent<SkillCollect>().SetName(nameOfSkill);
        transform.GetComponent<SkillCollect>().SetId(id);
        transform.GetComponent<SkillCollect>().SetTimeTrial(timeTrial);
        transform.GetComponent<SkillCollect>().SetIsSkillInProgress(skillInProgress);
    }
    public void LockSkill()
    {
        unLocked = false;
        transform.GetComponent<SkillCollect>().UnLock(false);
        transform.GetComponent<SkillCollect>().SetName(nameOfSkill);
        transform.GetComponent<SkillCollect>().SetId(id);
        transform.GetComponent<SkillCollect>().SetTimeTrial(timeTrial);
    }

    public void SetCanBuy(bool tCanBuy)
    {
        canBuy = tCanBuy;
    }
    public int GetManaCost()
    {
        return manaCost;
    }
    public int GetPriceSkill()
    {
        return price;
    }

    public int GetId()
    {
        return id;
    }
    public string GetName()
    {
        return nameOfSkill;
    }
    public bool GetUnLocked()
    {
        return unLocked;
    }
    public float GetTimeTrial()
    {
        return timeTrial;
    }
    public bool GetIsSkillInProgress()
    {
        return skillInProgress;
    }
    public void PayWithMana()
    {
        // The cost is passed negated to RegenerateMana, so 50 mana and a cost of 20 leave 30. Any
        // check for enough mana has to happen before this call.
        GameObject.FindGameObjectWithTag("Hero").GetComponent<UnitStatHero>().RegenerateMana(-manaCost);
    }
}
