/*
 * Builds a table of how much experience each level needs, then turns a running experience total
 * into a level index and a percent of progress within that level. Awake fills the table before
 * Start syncs the level from the hero's stored points. Both percent methods walk the table the
 * same way. When the level found differs from the cached one, they push it to UnitStatHero and
 * HeroController. ExperiencePerCent also awards GP and shows a notification.
 */
using UnityEngine;
using System.Collections;

public class HeroExperience : MonoBehaviour {
    /// <summary>
    /// Experience size of each level in order. After SetList the entries add up to exactly
    /// GAME_EXP.
    /// </summary>
    ArrayList levelExpList;
    int experienceLevel;
	void Awake () {
        levelExpList = new ArrayList();
        SetList();
	}
	void Start () {
        LoadExperiencePerCent(GameObject.FindGameObjectWithTag("Hero").GetComponent<UnitStatHero>().experiencePoints);
	}
    /// <summary>
    /// Advances the experienceLevel field itself as it walks, counting on from its current value
    /// rather than from zero. Returns 0 when the position is past the whole table.
    /// </summary>
    int ExperienceLevel(int position) {
        int levelTotSum = 0;
        foreach (int x in levelExpList) {
            levelTotSum += x;
            if(levelTotSum > position) {
                return experienceLevel;
            }
            experienceLevel++;
        }
        return 0;
    }
    public int ExperienceLevel() {
        return experienceLevel;
    }
    /// <summary>
    /// With a table of [100, 150] and position 130, the first sum of 100 is not above 130, so the
    /// walk moves to level 1. There the sum is 250, giving (130 - 100) / 150 = 20 percent. Because
    /// the test is strict, exactly 100 counts as level 1 at 0 percent.
    /// </summary>
    public int LoadExperiencePerCent(int position) {
        int preLevelSum = 0;
        int levelTotSum = 0;
        float ExperiencePerCent = 0;
        int newExperienceLevel = 0;
        foreach (int x in levelExpList) {
            levelTotSum += x;
            if(levelTotSum > position) {
                int localPosition = position - preLevelSum;
                ExperiencePerCent = 100.0f * ((((float)localPosition)/(float)x));
                // Acting only on a change keeps repeated calls at the same level from resetting
                // the animation rank.
                if(newExperienceLevel!=experienceLevel) {
                    experienceLevel = newExperienceLevel;
                    transform.GetComponent<UnitStatHero>().experienceLevel = newExperienceLevel;
                    transform.GetComponent<HeroController>().SetAnimRank(newExperienceLevel);
                }
                return (int)ExperiencePerCent;
            }
            preLevelSum = levelTotSum;
            newExperienceLevel++;
        }
        return 0;
    }
    /// <summary>
    /// Walks the table like LoadExperiencePerCent, but here a level change also grants GP and
    /// raises a notification. Start uses the Load version instead.
    /// </summary>
    public int ExperiencePerCent(int position) {
        int preLevelSum = 0;
        int levelTotSum = 0;
        float ExperiencePerCent = 0;
        int newExperienceLevel = 0;
        foreach (int x in levelExpList) {
            levelTotSum += x;
            if(levelTotSum > position) {
                int localPosition = position - preLevelSum;
                ExperiencePerCent = 100.0f * ((((float)localPosition)/(float)x));
                if(newExperienceLevel!=experienceLevel) {
                    experienceLevel = newExperienceLevel;
                    transform.GetComponent<UnitStatHero>().experienceLevel = newExperienceLevel;
                    transform.GetComponent<HeroController>().SetAnimRank(newExperienceLevel);
                    transform.GetComponent<HeroInit>().SetNextLevelGP(ExperienceConstants.NEXT_LEVEL_GP);
                    Camera.main.transform.GetComponent<Hud>().Notification(LanguageManager.Instance.GetTextValue("GP"), 3f);
                }
                return (int)ExperiencePerCent;
            }
            preLevelSum = levelTotSum;
            newExperienceLevel++;
        }
        return 0;
    }
    /// <summary>
    /// The first eight entries scale level constants by PERCENT_EXP percent, using integer
    /// division. The loop stops once the running total reaches GAME_EXP.
    /// </summary>
    void SetList () {
        int currentLevel = 0;
        int levelNumer = 0;
        int baseLevel = 0;
        while(currentLevel < ExperienceConstants.GAME_EXP) {
            if(levelNumer == 0) {
                baseLevel = ExperienceConstants.LEVEL1_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 1) {
                baseLevel = ExperienceConstants.LEVEL2_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 2) {
               baseLevel = ExperienceConstants.LEVEL3_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 3) {
                baseLevel = ExperienceConstants.LEVEL4_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 4) {
                baseLevel =  ExperienceConstants.LEVEL6_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 5) {
                baseLevel = ExperienceConstants.LEVEL7_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 6) {
                baseLevel = ExperienceConstants.LEVEL8_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            if(levelNumer == 7) {
                baseLevel = ExperienceConstants.LEVEL9_EXP * ExperienceConstants.PERCENT_EXP/100;
            }
            // baseLevel still holds the previous entry, so each later level is 10 percent larger
            // and truncated, for example 1000, then 1100, then 1210.
            if(levelNumer > 7) {
                baseLevel = (int)(baseLevel * 1.1);
            }
            levelExpList.Add(baseLevel);
            currentLevel +=  baseLevel;
            levelNumer++;
        }
        // Replaces the last entry with the remainder so the total equals GAME_EXP. If GAME_EXP is
        // 5000 and the earlier entries sum to 4500, the last becomes 500. This needs at least one
        // entry in the list.
        levelExpList[levelExpList.Count - 1] = ExperienceConstants.GAME_EXP - currentLevel+baseLevel;
    }
}
