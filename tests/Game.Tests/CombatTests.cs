// J9, J10, J12-J14: fights in level 1 with enemies placed as the level has them (Host.Prefabs.Enemy).
using System;
using Host;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class CombatTests : GameTest
    {
        readonly ITestOutputHelper output;
        public CombatTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Explore()
        {
            GameObject hero = NewGame();
            GameObject orc = Prefabs.Enemy(0, hero.transform.position + new Vector3(0, 0, 3));
            Host.Game.Wait(1f);
            UnitStat os = orc.GetComponent<UnitStat>();
            UnitStatHero hs = hero.GetComponent<UnitStatHero>();
            output.WriteLine("orc " + orc.transform.position + " vp " + os.VitalityPoints + " arm " + os.ArmorRating + " hero " + hero.transform.position + " hvp " + hs.VitalityPoints + " cth " + hs.ChanceToHit);
            Tap("mix/Attack_button_passive.png", 0);
            Animator a = hero.GetComponent<Animator>();
            output.WriteLine("state " + a.GetInteger("CharState") + " can " + hero.GetComponent<HeroInit>().canSlashEnemy);
            a.Play("Attack" + a.GetInteger("CharState"));
            a.SetFloat("AttackKey", 0.5f);
            Player.Step(); Player.Step();
            a.SetFloat("AttackKey", 0f);
            a.CrossFade("BattleIdle", 0.2f);
            Host.Game.Wait(0.5f);
            output.WriteLine("orc vp " + os.VitalityPoints + " A " + hs.Attack + " playing " + hero.GetComponent<HeroController>().animationPlaying);
            foreach (string e in Player.errors) output.WriteLine(e);
        }
    }
}
