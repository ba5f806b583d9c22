// Magic: skills unlocked (as a scroll does, Skills.UnlockSkill), put on the quick bar through the backpack's magic
// tab and cast by a tap on their quick-bar button (HeroInit.CastSpell): the controller's Magic state, whose haloHand
// curve rises and falls (the cast), then BattleIdle.
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MagicTests : GameTest
    {
        GameObject hero;
        UnitStatHero stat;

        // A new game with the skills unlocked and the named ones (quick-bar sprites) on the quick bar.
        void Start(params string[] quick)
        {
            hero = NewGame();
            stat = hero.GetComponent<UnitStatHero>();
            Skills skills = Camera.main.GetComponent<Skills>();
            for (int id = 1; id <= 10; id++)
                skills.UnlockSkill(id);
            Tap("mix/pelrerel_frame.png");
            Tap("side_icon/magic.png");
            foreach (string s in quick)
            {
                Tap("magic/active/" + s + ".png");
                Tap("Equip");
            }
            Tap("mix/pelrerel_frame_sel.png");
        }

        // Taps the quick-bar button; true when the hero went into the cast (CharState 20), which then plays through.
        bool Cast(string sprite)
        {
            Tap("magic/active/" + sprite + ".png", 0.1f);
            bool cast = hero.GetComponent<Animator>().GetInteger("CharState") == 20;
            Host.Game.Wait(1.4f);
            return cast;
        }

        // An orc near the hero once it has noticed him (it is then in his list of enemies) and come to fight.
        GameObject Orc(float z)
        {
            GameObject e = Host.Prefabs.Enemy(0, hero.transform.position + new Vector3(0, 0, z));
            Assert.True(WaitFor(() => hero.GetComponent<HeroInit>().GetListOfEnemies().Contains(e), 3f));
            Host.Game.Wait(2f);
            return e;
        }

        static int Health(GameObject enemy) { return enemy.GetComponent<UnitStat>().GetVitalityPoints(); }

        [Fact]
        public void SelfSkillsPayAndApply()
        {
            Start("irdion_blessing", "devine_touch", "yars_path");
            stat.RegenerateHealth(-100);   // hurt, as enemies would
            int health = stat.GetVitalityPoints(), mana = stat.GetAstralPoints(), armour = stat.GetArmorRating();

            Assert.True(Cast("irdion_blessing"));
            Assert.Equal(armour + 15, stat.GetArmorRating());
            Assert.Equal(mana - 5, stat.GetAstralPoints());

            Assert.True(Cast("devine_touch"));
            Assert.Equal(health + 80, stat.GetVitalityPoints());
            Assert.Equal(mana - 35, stat.GetAstralPoints());

            Assert.True(Cast("yars_path"));
            Assert.Equal(health + 35, stat.GetVitalityPoints());
            Assert.Equal(mana - 15, stat.GetAstralPoints());
            Assert.Equal(100 * (mana - 15) / stat.GetMaxAstralPoints(), LevelHud().MagicBarValue);

            Host.Game.Wait(10.5f);   // the blessing lasts 10 s
            Assert.Equal(armour, stat.GetArmorRating());
            Assert.Null(GameObject.Find("IrdionBlessing(Clone)"));
        }

        [Fact]
        public void ProjectilesAndThunderboltHurtTheTarget()
        {
            Start("frost_bolt", "yars_wrath", "tunderbolt");
            GameObject orc = Orc(6);
            int mana = stat.GetAstralPoints();

            int before = Health(orc);
            Assert.True(Cast("frost_bolt"));
            Assert.True(WaitFor(() => Health(orc) < before, 3f), "the frost bolt did not reach the orc");
            Assert.False(orc.GetComponent<OrcInit>().enabled);   // frozen
            Assert.Equal(mana - 35, stat.GetAstralPoints());

            before = Health(orc);
            Assert.True(Cast("yars_wrath"));
            Assert.True(WaitFor(() => Health(orc) < before - 40, 3f), "Yars' wrath did not hit");

            before = Health(orc);
            Assert.True(Cast("tunderbolt"));
            Assert.Equal(before - 20, Health(orc));
            Assert.Equal(mana - 70, stat.GetAstralPoints());

            Host.Game.Wait(8f);   // the freeze wears off
            Assert.True(orc.GetComponent<OrcInit>().enabled);
        }

        [Fact]
        public void HammerAndParalysisKill()
        {
            Start("stone", "paralysis_stiff");
            GameObject first = Orc(6);
            GameObject second = Orc(-6);
            int mana = stat.GetAstralPoints();

            Assert.True(Cast("stone"));
            Assert.True(WaitFor(() => first.GetComponent<UnitStat>().UnitIsDead(), 2f), "the hammer did not kill");
            Assert.False(second.GetComponent<UnitStat>().UnitIsDead());
            Assert.Equal(mana - 60 - stat.GetMaxAstralPoints() / 4, stat.GetAstralPoints());   // its cost and a quarter

            Host.Game.Wait(0.5f);
            Assert.True(Cast("paralysis_stiff"));
            Assert.True(second.GetComponent<UnitStat>().UnitIsDead());
        }

        [Fact]
        public void StormHitsEveryEnemyInTheList()
        {
            Start("storm");
            GameObject a = Orc(6), b = Orc(-6);
            int ha = Health(a), hb = Health(b), mana = stat.GetAstralPoints();

            Assert.True(Cast("storm"));
            Assert.Equal(ha - 120, Health(a));
            Assert.Equal(hb - 120, Health(b));
            Assert.Equal(mana - 55, stat.GetAstralPoints());
        }

        [Fact]
        public void YarsWillSummonsACasterFor40Seconds()
        {
            Start("yars_will");
            GameObject orc = Orc(6);
            int mana = stat.GetAstralPoints();

            Assert.True(Cast("yars_will"));
            GameObject will = GameObject.Find("YarsWill(Clone)");
            Assert.NotNull(will);
            Assert.Equal(mana - 20, stat.GetAstralPoints());

            // The spirit's two clips, picked at random, send their events: a bolt that flies to the orc (Fire1), the
            // wind that strikes it at once (Fire2).
            int before = Health(orc);
            bool bolt = false, wind = false;
            Assert.True(WaitFor(() =>
            {
                bolt |= GameObject.Find("YarsWillSpell(Clone)") != null;
                wind |= GameObject.Find("YarsWillWind(Clone)") != null;
                return bolt && wind;
            }, 10f), "the spirit did not cast both");
            Assert.True(Health(orc) < before);

            Host.Game.Wait(40f);
            Assert.Null(GameObject.Find("YarsWill(Clone)"));
        }

        [Fact]
        public void NothingIsCastWithoutTargetOrManaOrDuringACast()
        {
            Start("tunderbolt", "devine_touch", "yars_path");
            int mana = stat.GetAstralPoints(), health = stat.GetVitalityPoints();

            Assert.True(Cast("tunderbolt"));   // no enemy near: no target
            Assert.Equal(mana, stat.GetAstralPoints());
            Assert.Null(GameObject.Find("Thunderbolt(Clone)"));

            Tap("magic/active/devine_touch.png", 0.1f);
            Assert.True(Cast("yars_path"));    // tapped while Devine Touch is being cast: ignored
            Assert.Equal(mana - 30, stat.GetAstralPoints());
            Assert.Equal(health, stat.GetVitalityPoints());

            stat.RegenerateMana(20 - stat.GetAstralPoints());   // spent down to 20
            stat.RegenerateHealth(40 - stat.GetVitalityPoints());
            Assert.True(Cast("devine_touch"));  // costs 30
            Assert.True(Cast("yars_path"));     // costs 45 health
            Assert.Equal(20, stat.GetAstralPoints());
            Assert.Equal(40, stat.GetVitalityPoints());
            Assert.Null(GameObject.Find("YarsPath(Clone)"));
        }
    }
}
