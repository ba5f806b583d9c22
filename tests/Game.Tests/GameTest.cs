// The base of every test: a fresh world started as the program starts it (scene 0), with its own persistent data
// folder, and the steps a player takes that many tests share.
using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public abstract class GameTest : IDisposable
    {
        protected readonly string dataPath;

        protected GameTest()
        {
            dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
            FB.Reset();
            FlurryManager.Reset();
            InfobipPush.Reset();
            BillingStandIn.Reset();
            constants.FOG_WAR_LEVEL = 0;   // a bought fog level lives only in this static (no save keeps it)
            Host.Game.Start(dataPath);
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(dataPath, true);
            }
            catch (IOException)
            {
            }
        }

        // Taps a shown sprite or text, failing the test when it is not shown; then lets the game react.
        protected static void Tap(string what, float wait = 0.2f)
        {
            Assert.True(Host.Game.Tap(what), "not shown: " + what + "\n" + Host.Game.ListScreen());
            Host.Game.Wait(wait);
        }

        protected static bool Shown(string what)
        {
            return Host.Game.Shown(what);
        }

        // Waits until the condition holds (at most the given simulated seconds).
        protected static bool WaitFor(Func<bool> condition, float seconds = 20f)
        {
            for (float t = 0; t < seconds; t += Player.frameTime)
            {
                if (condition())
                    return true;
                Player.Step();
            }
            return condition();
        }

        // Main menu -> New game -> a difficulty -> a hero, until the level's HUD is up (gameManager.start).
        protected static GameObject NewGame(string difficulty = "Easy", string heroSprite = "choose_hero/perxan.png", int level = 1)
        {
            Tap("New game");
            Tap(difficulty);
            Tap(heroSprite);
            Assert.True(WaitFor(() => Application.loadedLevel == level && Coordinator() != null && Coordinator().start), "level " + level + " did not start");
            Host.Game.Wait(1f);
            return Hero();
        }

        protected static gameManager Coordinator()
        {
            GameObject go = GameObject.FindGameObjectWithTag("GameCoordinator");
            return go == null ? null : go.GetComponent<gameManager>();
        }

        protected static GameObject Hero()
        {
            return HelpFunctions.ReturnHeroFromGSave();
        }

        protected static Hud LevelHud()
        {
            return Camera.main.GetComponent<Hud>();
        }
    }
}
