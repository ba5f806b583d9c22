// The base of every test: a fresh world started as the program starts it (scene 0), with its own persistent data
// folder, and the steps a player takes that many tests share.
using System;
using System.Collections.Generic;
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
            constants.FOG_WAR_LEVEL = 0;   // a bought fog level lives in this static, which outlives a world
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
            Assert.True(WaitFor(() => LevelStarted(level)), "level " + level + " did not start");
            Host.Game.Wait(1f);
            return Hero();
        }

        // A new game, then on to the level as the quest objects of the levels before it take the hero (goToLevel).
        protected static GameObject ToLevel(int level, float settle = 1f)
        {
            NewGame();
            if (level != 1)
            {
                Coordinator().goToLevel(level);
                Assert.True(WaitFor(() => LevelStarted(level)), "level " + level);
                Host.Game.Wait(settle);
            }
            return Hero();
        }

        // The level's scene is loaded and its coordinator has restored it (the in-game HUD waits for start).
        protected static bool LevelStarted(int level)
        {
            return Application.loadedLevel == level && Coordinator() != null && Coordinator().levelNum == level && Coordinator().start;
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

        protected static InventoryPositionController Bag()
        {
            return Camera.main.GetComponent<InventoryPositionController>();
        }

        // Opens the backpack (the hero's portrait button) at a tab, unless it is open.
        protected static void OpenTab(string tab)
        {
            if (Shown("mix/pelrerel_frame.png"))
                Tap("mix/pelrerel_frame.png", 0.5f);
            Tap("side_icon/" + tab + ".png", 0.5f);
        }

        // Taps the n-th shown item whose name starts so, counting in drawing order.
        protected static void TapNth(string what, int n)
        {
            foreach (KeyValuePair<string, Rect> e in Host.Game.ScreenItems())
                if (e.Key.StartsWith(what) && n-- == 0)
                {
                    Host.Game.Tap(e.Value.x + e.Value.width / 2, e.Value.y + e.Value.height / 2);
                    Host.Game.Wait(0.2f);
                    return;
                }
            Assert.Fail("not shown: " + what + "\n" + Host.Game.ListScreen());
        }

        // Where a world point shows on the screen (pixels, origin top-left), through the game camera.
        protected static Vector2 ScreenPoint(Vector3 world)
        {
            Camera c = Camera.main;
            Vector3 l = c.transform.InverseTransformPoint(world);
            float tan = Mathf.Tan(c.fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
            return new Vector2((l.x / l.z / (tan * aspect) + 1) / 2 * Screen.width, (1 - (l.y / l.z / tan + 1) / 2) * Screen.height);
        }

        // A tap where a world point shows on the screen.
        protected static void TapOn(Vector3 world)
        {
            Vector2 s = ScreenPoint(world);
            Host.Game.Tap(s.x, s.y);
        }
    }
}
