// Experience and stat points: experience from kills and rewards fills the HUD bar and raises the level
// (HeroExperience); the stats page (Hud.SetupStats) shows ranking, points, score and attributes, and its + buttons
// spend the points.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StatsTests : GameTest
    {
        static readonly int firstLevel = ExperienceConstants.LEVEL1_EXP * ExperienceConstants.PERCENT_EXP / 100;

        // The centre height of a shown label.
        static float Row(string label)
        {
            Rect r;
            Assert.True(Host.Game.Find(label, out r), "not shown: " + label);
            return r.y + r.height / 2;
        }

        // The text shown next to a label on its row of the stats page (its value).
        static string Value(string label)
        {
            float y = Row(label);
            Rect l;
            Host.Game.Find(label, out l);
            KeyValuePair<string, Rect> best = new KeyValuePair<string, Rect>(null, new Rect(1e6f, 0, 0, 0));
            foreach (KeyValuePair<string, Rect> e in Host.Game.ScreenItems())
                if (!e.Key.EndsWith(".png") && Math.Abs(e.Value.y + e.Value.height / 2 - y) < 10 && e.Value.x > l.xMax && e.Value.x < best.Value.x)
                    best = e;
            return best.Key;
        }

        // Taps the + button on an attribute's row.
        static void Plus(string label)
        {
            float y = Row(label);
            foreach (KeyValuePair<string, Rect> e in Host.Game.ScreenItems())
                if (e.Key == "stats/plus.png" && e.Value.y <= y && y < e.Value.yMax)
                {
                    Host.Game.Tap(e.Value.center.x, e.Value.center.y);
                    Host.Game.Wait(0.2f);
                    return;
                }
            Assert.Fail("no + on the row of " + label);
        }

        [Fact]
        public void ExperienceRaisesTheLevelAndGivesPoints()
        {
            GameObject hero = NewGame();
            UnitStatHero stat = hero.GetComponent<UnitStatHero>();
            GameObject orc = Host.Prefabs.Enemy(0, hero.transform.position + new Vector3(0, 0, 6));
            Host.Game.Wait(0.5f);
            orc.GetComponent<UnitStat>().KillInstantly();   // as a spell kills: the orc gives its experience
            Assert.Equal(ExperienceConstants.ORK_RATNIK_EXP, stat.experiencePoints);
            Assert.Equal(100 * ExperienceConstants.ORK_RATNIK_EXP / firstLevel, LevelHud().VitalityBarValue);
            Assert.Equal(0, stat.experienceLevel);

            stat.RegenerateExperience(firstLevel - ExperienceConstants.ORK_RATNIK_EXP);   // a quest's reward
            Assert.Equal(1, stat.experienceLevel);
            Assert.Equal(0, LevelHud().VitalityBarValue);
            Assert.True(Shown("Level up! You have new points to spend on the stats page."));
            FieldInfo rank = typeof(HeroController).GetField("oneHandAnim", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(AnimConstants.ONE_HAND_RANK_1, rank.GetValue(hero.GetComponent<HeroController>()));

            Tap("mix/bar.png");   // the stats page from the HUD
            Assert.True(Shown("Level: 1"));
            Assert.True(Shown("Points: 4"));   // 2 of a new hero, 2 for the level
            Assert.Equal(stat.GetScore(), Value("Score"));
        }

        [Fact]
        public void PlusButtonsSpendPointsOnAttributes()
        {
            GameObject hero = NewGame();
            UnitStatHero stat = hero.GetComponent<UnitStatHero>();
            hero.GetComponent<UnitStatHero>().RegenerateExperience(firstLevel);   // 4 points
            int strength = stat.GetStrength(), dexterity = stat.GetDexterity(), vitality = stat.GetVitality(), astral = stat.GetAstralEnergy();
            int attack = stat.GetAttack(), health = stat.GetMaxVitalityPoints(), mana = stat.GetMaxAstralPoints();
            double hit = stat.GetChanceToHit();

            Tap("side_icon/otvaranje_menija.png");   // the stats page from the in-game menu
            Tap("Stats");
            Assert.Equal(strength.ToString(), Value("Strength"));
            Assert.Equal(attack.ToString(), Value("Attack"));
            Plus("Strength");
            Plus("Dexterity");
            Plus("Vitality");
            Plus("Astral energy");
            Assert.True(Shown("Points: 0"));
            Assert.Equal((strength + 1).ToString(), Value("Strength"));
            Assert.Equal((dexterity + 1).ToString(), Value("Dexterity"));
            Assert.Equal((vitality + 1).ToString(), Value("Vitality"));
            Assert.Equal((astral + 1).ToString(), Value("Astral energy"));
            Plus("Strength");   // no points left: nothing
            Assert.Equal((strength + 1).ToString(), Value("Strength"));
            Assert.Equal(0, hero.GetComponent<HeroInit>().CheckGP());

            Assert.Equal(attack + 1, stat.GetAttack());
            Assert.Equal(hit + 2.5, stat.GetChanceToHit());
            Assert.Equal(health + 8, stat.GetMaxVitalityPoints());
            Assert.Equal(mana + 8, stat.GetMaxAstralPoints());
            Tap("mix/bar_sel.png");   // closed and opened again: the derived values follow
            Tap("mix/bar.png");
            Assert.Equal((attack + 1).ToString(), Value("Attack"));
            Assert.Equal(((int)(hit + 2.5)).ToString(), Value("Chance to hit"));
        }
    }
}
