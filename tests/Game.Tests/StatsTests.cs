using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StatsTests : GameTest
    {
        [Fact]
        public void Explore()
        {
            GameObject hero = NewGame();
            hero.GetComponent<UnitStatHero>().RegenerateExperience(2534);
            Host.Game.Wait(0.5f);
            System.IO.File.AppendAllText("/tmp/mj/out.txt", "\n" + Host.Game.ListScreen());
            Tap("mix/bar.png", 0.5f);
            System.IO.File.AppendAllText("/tmp/mj/out.txt", "\n" + "=====\n" + Host.Game.ListScreen());
            System.IO.File.AppendAllText("/tmp/mj/out.txt", "\n" + string.Join("\n", Player.errors));
        }
    }
}
