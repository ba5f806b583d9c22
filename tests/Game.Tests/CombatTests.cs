// Fights with enemies placed as the levels have them (Host.Prefabs.Enemy), played through the
// heroes' animator controller (host/HeroAnimator.cs) and the enemies' attack clips, which hit the hero.
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CombatTests : GameTest
    {
        // Attack button -> attack state -> the enemy in reach loses A + A(A - armour) * 0.05. The two-handed
        // Dwarfmaller swings a two-handed attack (Attack6).
        [Fact]
        public void AttackButtonHitsEnemyByAttackAndArmour()
        {
            GameObject hero = NewGame();
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            GameObject.Find("LoadCollectables").GetComponent<WeaponLoader>().TypeOFWeapon("Dwarfmaller", false);   // as Equip does
            GameObject orc = Prefabs.Enemy(0, new Vector3(-3, 0, -3));
            Assert.True(WaitFor(() => hero.GetComponentInChildren<HeroCollision>().CloseToFight(orc), 3f), "the orc does not come");
            UnitStat os = orc.GetComponent<UnitStat>();
            hs.SetChanceToHit(100);   // the hit roll (1..99) always succeeds
            int vp = os.VitalityPoints;
            Tap("mix/Attack_button_passive.png", 0);
            Assert.Equal(6, hero.GetComponent<Animator>().GetInteger("CharState"));
            Swing();
            Assert.Equal(Hit(vp, hs.Attack, os.ArmorRating), os.VitalityPoints);
            Assert.True(os.VitalityPoints < vp);
        }

        // The combo toggle hits every enemy in reach with round(1.2 A), without a hit roll.
        [Fact]
        public void ComboHitsEveryEnemyInReach()
        {
            GameObject hero = NewGame();
            GameObject orc = Prefabs.Enemy(0, new Vector3(-3, 0, -3)), skeleton = Prefabs.Enemy(4, new Vector3(3, 0, -3));
            HeroCollision hc = hero.GetComponentInChildren<HeroCollision>();
            Assert.True(WaitFor(() => hc.CloseToFight(orc) && hc.CloseToFight(skeleton), 3f));
            UnitStat a = orc.GetComponent<UnitStat>(), b = skeleton.GetComponent<UnitStat>();
            hero.GetComponent<UnitStatHero>().SetChanceToHit(0);   // no roll decides a combo
            int va = a.VitalityPoints, vb = b.VitalityPoints;
            Tap("side_icon/combat.png", 0);
            Assert.InRange(hero.GetComponent<Animator>().GetInteger("CharState"), 41, 43);
            Swing();
            int combo = Mathf.RoundToInt(hero.GetComponent<UnitStatHero>().Attack * 1.2f);
            Assert.Equal(Hit(va, combo, a.ArmorRating), a.VitalityPoints);
            Assert.Equal(Hit(vb, combo, b.ArmorRating), b.VitalityPoints);
        }

        // Branches: a missed roll, armour far above the attack (damage <= 0) and the dragon (id 24) leave the
        // enemy's vitality as it was.
        [Fact]
        public void MissArmourAboveAttackAndDragonDoNoMeleeDamage()
        {
            GameObject hero = NewGame();
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            GameObject orc = Prefabs.Enemy(0, new Vector3(-3, 0, -3));
            Assert.True(WaitFor(() => hero.GetComponentInChildren<HeroCollision>().CloseToFight(orc), 3f));
            UnitStat os = orc.GetComponent<UnitStat>();
            int vp = os.VitalityPoints;
            hs.SetChanceToHit(0);
            Tap("mix/Attack_button_passive.png", 0);
            Swing();
            Assert.Equal(vp, os.VitalityPoints);

            hs.SetChanceToHit(100);
            os.ArmorRating = 1000;
            Tap("mix/Attack_button_passive.png", 0);
            Swing();
            Assert.Equal(vp, os.VitalityPoints);
            UnityEngine.Object.DestroyImmediate(orc);

            // The dragon stands with its head at the hero; a tap picks it as the target.
            GameObject dragon = Prefabs.Enemy(24, new Vector3(0, 0, 4));
            Host.Game.Wait(0.5f);
            UnitStat ds = dragon.GetComponent<UnitStat>();
            int dv = ds.VitalityPoints;
            TapOn(dragon.transform.position + new Vector3(0, 3.5f, 0));
            Assert.Same(dragon, hero.GetComponent<HeroInit>().GetListOfEnemies()[0]);
            Tap("mix/Attack_button_passive.png", 0);
            Assert.True(hero.GetComponent<HeroInit>().canSlashEnemy);
            Swing();
            Assert.Equal(dv, ds.VitalityPoints);
        }

        // A bow picked up is the hero's weapon; a tap on an enemy shoots; the arrow flies into it and the
        // forest bow's poison goes on ticking.
        [Fact]
        public void BowArrowFliesIntoTappedEnemyAndPoisons()
        {
            GameObject hero = NewGame();
            UnityEngine.Object.Instantiate(Prefabs.Get("ForestBow"), new Vector3(0, 0, 0.5f), Quaternion.identity);
            Host.Game.Wait(0.3f);
            Assert.Equal("ForestBow", GameObject.Find("LoadCollectables").GetComponent<BowLoader>().GetBowName());
            Assert.True(Shown("side_icon/swap.png"));
            hero.GetComponent<UnitStatHero>().SetChanceToHit(100);
            GameObject orc = Prefabs.Enemy(0, new Vector3(-5, 0, 12));
            Host.Game.Wait(0.1f);
            UnitStat os = orc.GetComponent<UnitStat>();
            int vp = os.VitalityPoints, attack = hero.GetComponent<UnitStatHero>().QuantityOfBowAttack();
            TapOn(orc.transform.position + Vector3.up);
            Shoot();
            Assert.NotNull(GameObject.Find("aaaStrela"));
            Assert.True(WaitFor(() => os.VitalityPoints < vp, 1f), "the arrow did not hit");
            Assert.Equal(Hit(vp, attack, os.ArmorRating) - 5, os.VitalityPoints);   // the hit and the first poison tick
            Host.Game.Wait(3f);
            Assert.Equal(Hit(vp, attack, os.ArmorRating) - 4 * 5, os.VitalityPoints);

            // The swap button: the controller's SwitchWeapon puts the bow away and ends; a second swap takes it again.
            Animator a = hero.GetComponent<Animator>();
            Tap("side_icon/swap.png", 1.5f);
            Assert.False(a.GetBool("archer"));
            Assert.False(hero.GetComponent<HeroController>().animationPlaying);
            Tap("side_icon/swap.png", 1.5f);
            Assert.True(a.GetBool("archer"));
        }

        // The ice bow freezes the enemy (AI and motor off, the frost material on its body) and thaws it after
        // 4 s; the fire bow's burning takes 4 every half second for 4 s.
        [Fact]
        public void IceBowFreezesThenThawsAndFireBowBurns()
        {
            GameObject hero = NewGame();
            BowLoader bows = GameObject.Find("LoadCollectables").GetComponent<BowLoader>();
            hero.GetComponent<UnitStatHero>().SetChanceToHit(100);
            Material frost = (Material)Resources.Load("Extra/Led");
            frost.mainTexture = new Texture2D(1, 1);
            GameObject frozen = Prefabs.Enemy(0, new Vector3(5, 0, 12)), burnt = Prefabs.Enemy(0, new Vector3(-5, 0, 12));
            Host.Game.Wait(0.1f);
            SkinnedMeshRenderer body = frozen.transform.Find("Ork_telo").GetComponent<SkinnedMeshRenderer>();
            Texture skin = body.material.mainTexture;
            UnitStat fs = frozen.GetComponent<UnitStat>(), bs = burnt.GetComponent<UnitStat>();
            int vf = fs.VitalityPoints, vb = bs.VitalityPoints;

            bows.TypeOFBow("IceBow", false);   // as the backpack's Equip does
            TapOn(frozen.transform.position + Vector3.up);
            Shoot();
            Assert.True(WaitFor(() => fs.VitalityPoints < vf, 1f), "the ice arrow did not hit");
            Assert.False(frozen.GetComponent<OrcInit>().enabled || frozen.GetComponent<enemyMotor>().enabled);
            Assert.Same(frost.mainTexture, body.material.mainTexture);

            bows.TypeOFBow("BowOfPelrerel", false);
            TapOn(burnt.transform.position + Vector3.up);
            Shoot();
            Assert.True(WaitFor(() => bs.VitalityPoints < vb, 1f), "the fire arrow did not hit");
            int hit = bs.VitalityPoints;
            Host.Game.Wait(4.5f);
            Assert.InRange(hit - bs.VitalityPoints, 6 * 4, 9 * 4);
            Assert.True(frozen.GetComponent<OrcInit>().enabled && frozen.GetComponent<enemyActCtrl>().enabled);
            Assert.Same(skin, body.material.mainTexture);
        }

        // The three targets of level 1, each shot once, give a strength point and 400 experience.
        [Fact]
        public void Level1TargetsShotGiveStrengthAndExperience()
        {
            GameObject hero = NewGame();
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            GameObject.Find("LoadCollectables").GetComponent<BowLoader>().TypeOFBow("ForestBow", false);
            GameObject targets = GameObject.Find("TargetLevel1");
            Face(hero, targets.transform.position);
            hs.SetChanceToHit(0);   // a missed roll: the arrow still knocks a target down
            int strength = hs.Strength, experience = hs.experiencePoints;
            for (int i = 3; i >= 1; i--)   // the nearest first: seen from the start they stand one behind the other
            {
                Transform t = targets.transform.Find("Target" + i);
                TapOn(t.position);
                Shoot();
                Assert.True(WaitFor(() => t == null, 1.5f), "target " + i + " not hit");
            }
            Assert.Equal(strength + 1, hs.Strength);
            Assert.Equal(experience + 400, hs.experiencePoints);
            Host.Game.Wait(0.1f);
            Assert.True(targets == null);
        }

        // In level 10 (every kind has its stats there) each kind wakes with its CharLevelStats row, notices the
        // hero within its sight range, chases him with enemyMotor (the bowmen and the shaman stand and shoot), and
        // its attack event hurts the hero and lowers the HUD's health bar.
        [Fact]
        public void EveryEnemyKindWakesNoticesChasesAndHitsTheHero()
        {
            GameObject hero = ToLevel(10, 0.5f);
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            HeroInit hi = hero.GetComponent<HeroInit>();
            for (int id = 0; id < 24; id++)
            {
                GameObject e = Prefabs.Enemy(id, new Vector3(-4.8f, 0, -3.6f));   // 6 m off: inside every sight range
                Stats ai = (Stats)e.GetComponent(typeof(Stats));
                Host.Game.Wait(0.1f);
                UnitStat us = e.GetComponent<UnitStat>();
                string kind = id + " " + ai.GetType().Name;
                Assert.True(ai.Strength > 0 && ai.Vitality > 0, kind + " has no stats");
                Assert.Equal(40 + 8 * ai.Vitality, us.VitalityPoints);
                Assert.Equal(ai.Strength, us.ArmorRating);
                Host.Game.Wait(0.8f);
                Assert.True(hi.GetListOfEnemies().Contains(e), kind + " did not notice the hero");
                bool shoots = id == 1 || id == 2 || id == 16;
                Assert.True(shoots == Vector3.Distance(e.transform.position, hero.transform.position) > 5f, kind + " chase");

                // Its attack clip's hit (the shaman's magic, the others' DoDamage); the roll always hits.
                hs.RegenerateHealth(10000);
                int hp = hs.VitalityPoints;
                ai.ChanceToHit = 100;
                Assert.True(WaitFor(() => hs.VitalityPoints < hp, 4f), kind + " did not hurt the hero");
                Assert.Equal(hs.VitalityPoints * 100 / hs.MaxVitalityPoints, LevelHud().HealthBarValue, 1f);
                UnityEngine.Object.DestroyImmediate(e);
                Host.Game.Wait(0.1f);
            }
        }

        // Level 10's dragons wait hidden for quest 5; a dragon whose head reaches the hero hurts him through its
        // attack trigger.
        [Fact]
        public void QuestDragonsWaitForTheirQuestAndADragonBitesFromItsTrigger()
        {
            GameObject hero = ToLevel(10, 0.5f);
            Assert.Null(GameObject.Find("LohNes1"));
            Camera.main.GetComponent<Quests>().ActivateQuest(5);
            Assert.NotNull(GameObject.Find("LohNes1"));

            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            int hp = hs.VitalityPoints;
            GameObject dragon = Prefabs.Enemy(24, new Vector3(0, 0, -3));
            dragon.GetComponent<LohNesInit>().ChanceToHit = 100;
            Host.Game.Wait(0.2f);
            Assert.True(hs.VitalityPoints < hp);
            Assert.True(LevelHud().HealthBarValue < 100);
        }

        // At zero vitality the orc dies: money and its special item drop, the hero gains 500 experience, the
        // body goes 3 s later.
        [Fact]
        public void EnemyAtZeroVitalityDiesDropsLootAndGivesExperience()
        {
            GameObject hero = NewGame();
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            GameObject orc = Prefabs.Enemy(0, new Vector3(-3, 0, -3));
            orc.GetComponent<InstantiateCollOnGround>().specialItem = "BroadSword";
            Assert.True(WaitFor(() => hero.GetComponentInChildren<HeroCollision>().CloseToFight(orc), 3f));
            UnitStat os = orc.GetComponent<UnitStat>();
            os.VitalityPoints = 1;   // beaten nearly to death
            hs.SetChanceToHit(100);
            int experience = hs.experiencePoints, coins = UnityEngine.Object.FindObjectsOfType(typeof(Coins)).Length;
            Tap("mix/Attack_button_passive.png", 0);
            Swing();
            Assert.True(os.UnitIsDead());
            Assert.Equal(0, os.VitalityPoints);
            Assert.Equal(experience + 500, hs.experiencePoints);
            Assert.Equal(coins + 1, UnityEngine.Object.FindObjectsOfType(typeof(Coins)).Length);
            Assert.NotNull(GameObject.Find("BroadSword"));
            Assert.DoesNotContain(orc, hero.GetComponent<HeroInit>().GetListOfEnemies().ToArray());
            Host.Game.Wait(3.2f);
            Assert.True(orc == null);
        }

        // The hero standing among orcs loses health (the HUD's bar falls) until he dies; the free edition shows
        // the interstitial ad and the autosave (level 1) loads again with the hero whole.
        [Fact]
        public void HeroAmongEnemiesDiesAdShowsAndAutosaveLoads()
        {
            GameObject hero = NewGame();
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            Assert.True(WaitFor(() => !GameObject.Find("gSaveObj").GetComponent<SplashScreen>().enabled, 5f));   // the level's splash is over
            for (int i = 0; i < 3; i++)
                Prefabs.Enemy(0, new Vector3(3 * i - 3, 0, -3));
            Assert.True(WaitFor(() => LevelHud().HealthBarValue < 100, 5f), "no hit");
            float bar = LevelHud().HealthBarValue;
            Assert.True(WaitFor(() => LevelHud().HealthBarValue < bar, 5f), "no second hit");
            Assert.True(WaitFor(() => hs.UnitIsDead(), 120f), "the hero did not die");
            Assert.Equal(0, GoogleMobileAdsDemoScript.interstitialsShown);
            Assert.True(WaitFor(() => Hero() != hero && Hero() != null && Coordinator() != null && Coordinator().start, 10f), "no reload");
            Assert.Equal(1, GoogleMobileAdsDemoScript.interstitialsShown);
            Assert.Equal(1, Application.loadedLevel);
            UnitStatHero fresh = Hero().GetComponent<UnitStatHero>();
            Assert.False(fresh.UnitIsDead());
            Assert.Equal(fresh.MaxVitalityPoints, fresh.VitalityPoints);
        }

        // The swing plays through the hero's controller: AttackN (ComboN) hits as AttackKey rises, then BattleIdle.
        static void Swing()
        {
            Host.Game.Wait(1f);
        }

        // A shot through the controller: Get_Arrow, BowCharging, BowShooting (the arrow let go), ArcherBattleIdle.
        static void Shoot()
        {
            Host.Game.Wait(1.4f);
        }

        // Vitality after a hit of attack a against the armour (UnitStat.DamageFromAttacker).
        static int Hit(int vitality, int a, int armour)
        {
            double damage = a + a * ((double)a - armour) * 0.05;
            return damage > 0 ? (int)(vitality - damage) : vitality;
        }

        // Turns the camera towards a point with a one-finger drag (ForCamera: 0.45 degrees per pixel).
        static void Face(GameObject hero, Vector3 point)
        {
            Vector3 to = point - hero.transform.position;
            float turn = Mathf.DeltaAngle(Camera.main.transform.eulerAngles.y, Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg);
            Host.Game.Drag(640, 150, 640 + turn / 0.45f, 150, 0.5f);
        }
    }
}
