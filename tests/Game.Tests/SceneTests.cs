// The start builds every level the game can load: each wakes, builds its HUD and runs without an error in the log.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SceneTests : GameTest
    {
        [Fact]
        public void EveryLevelLoadsFromTheStartWithoutErrors()
        {
            NewGame();
            List<string> failures = new List<string>();
            for (int level = 1; level <= Host.Scenes.Levels; level++)
            {
                Player.errors.Clear();
                Coordinator().goToLevel(level);
                bool started = WaitFor(() => LevelStarted(level));
                Host.Game.Wait(2f);
                if (!started || Coordinator().levelNum != level || Hero() == null || Player.errors.Count > 0)
                    failures.Add("level " + level + ": " + string.Join(" | ", Player.errors));
            }
            Assert.Empty(failures);
        }
    }
}
