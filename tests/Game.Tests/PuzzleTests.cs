// Doors, gates, the password cave, bonus tasks, plate puzzles, barrels and cut-scene cameras, in the levels as
// the start builds them (host/Levels). Level N is reached as the previous level's end reaches it: New game, then
// gameManager.goToLevel(N). The hero's walk is a move of his transform; the triggers on the way fire in the next
// physics steps.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class PuzzleTests : GameTest
    {
        const string AttackButton = "mix/Attack_button_passive.png";

        static void WalkTo(GameObject hero, Vector3 to)
        {
            hero.transform.position = to;
            Host.Game.Wait(0.3f);
        }

        static void EndDialog()
        {
            for (int i = 0; i < 12 && Shown("dialog/background.png"); i++)
                Tap("dialog/background.png");
        }

        static Quests Quests()
        {
            return Camera.main.GetComponent<Quests>();
        }

        // The hero stands in front of a task (the camera behind him) and the player taps it on the screen.
        static void TapTask(GameObject hero, GameObject task)
        {
            Vector3 f = Camera.main.transform.forward;
            f.y = 0;
            WalkTo(hero, task.transform.position - f.normalized * 5f);
            Host.Game.Wait(1f);
            TapOn(task.transform.position + Vector3.up);
            Host.Game.Wait(0.1f);
        }

        [Fact]
        public void CryptDoorsOpenOnTheHerosStep()
        {
            GameObject hero = ToLevel(4);
            GameObject door = GameObject.Find("CryptDoor1"), door2 = GameObject.Find("CryptDoor2");
            Assert.False(door.animation.IsPlaying("OpeningDoor"));
            WalkTo(hero, door.transform.position + new Vector3(0, 0, -1));
            Assert.True(door.animation.IsPlaying("OpeningDoor"));
            WalkTo(hero, door2.transform.position + new Vector3(0, 0, -1));
            Assert.True(door2.animation.IsPlaying("OpeningDoor2"));
        }

        // Level 1: the Shrine's first talk gives the wolf quest and shows the old gate by its cut-scene camera, which
        // returns to the hero when its clip ends (StopAnim, the clip's last event); then the hero walks on. The gate
        // stays shut until the hero brings the skull key that the great wolf drops.
        [Fact]
        public void ShrineShowsTheOldGateAndTheSkullKeyOpensIt()
        {
            GameObject hero = ToLevel(1);
            HeroController hc = hero.GetComponent<HeroController>();
            GameObject shrine = GameObject.Find("Shrine"), gate = GameObject.Find("MetalGate");
            Vector3 atShrine = shrine.transform.position + new Vector3(0, 0, -1.5f);
            WalkTo(hero, atShrine);
            EndDialog();
            Assert.True(Quests().IsActivateQuest(5));
            GameObject cam = GameObject.Find("CameraOldGate(Clone)");
            Assert.True(cam != null && hc.priority, "the old gate's camera did not start");
            Assert.True(WaitFor(() => cam.animation.IsPlaying("cameraOldGate"), 3f), "the camera did not reach the gate");
            Assert.True(WaitFor(() => cam == null, 20f), "the camera did not come back");
            Assert.False(hc.priority);
            Host.Game.HoldJoystick(0, -1, 0.5f);
            Assert.True(Vector3.Distance(atShrine, hero.transform.position) > 1f, "the hero does not walk");
            Assert.False(gate.animation.IsPlaying("OldGate-Open"));

            // The wolf's death (a direct kill: fights are tested elsewhere) drops the key; the hero picks it up and returns.
            GameObject.Find("VelikiVuk-NPC1").GetComponent<UnitStat>().KillInstantly();
            GameObject key = null;
            Assert.True(WaitFor(() => (key = GameObject.Find("Key(Clone)")) != null, 3f), "no key dropped");
            WalkTo(hero, key.transform.position);
            Assert.True(hero.GetComponent<HeroKeys>().GetOldGateKey());
            Host.Game.Wait(0.1f);
            Assert.True(key == null);
            WalkTo(hero, atShrine);
            Assert.True(gate.animation.IsPlaying("OldGate-Open"));
        }

        // Level 10: after the prisoner's talk (quest 3) a cut-scene camera shows the rocks with the HUD hidden; its
        // clip's end (StopAnim) gives the HUD back.
        [Fact]
        public void PrisonersCutSceneGivesTheHudBack()
        {
            GameObject hero = ToLevel(10);
            Quests().ActivateQuest(3);
            WalkTo(hero, GameObject.Find("Prisoner").transform.position + new Vector3(0, 0, -1.5f));
            EndDialog();
            Assert.NotNull(GameObject.Find("Camera10ShowRocks(Clone)"));
            Assert.False(Shown(AttackButton));
            Assert.True(WaitFor(() => Shown(AttackButton), 10f), "the HUD did not come back");
            Assert.Null(GameObject.Find("Camera10ShowRocks(Clone)"));
        }

        // Level 5: the table by the cave opens only to the hero who has the footman's key (the archers killed; set
        // directly, that dialog is tested elsewhere); a wrong order of symbols leaves the cave shut, Sun-Fire-Water opens it.
        [Fact]
        public void PasswordCaveOpensOnlyInTheRightOrder()
        {
            GameObject hero = ToLevel(5);
            GameObject table = GameObject.Find("PasswordTable"), cave = GameObject.Find("CaveDoor");
            WalkTo(hero, table.transform.position);
            Assert.False(Shown("SezamTable"));
            WalkTo(hero, Vector3.zero);
            hero.GetComponent<HeroKeys>().SetKilledEnemiesTrue();
            WalkTo(hero, table.transform.position);
            Assert.True(Shown("SezamTable"));
            Assert.False(Shown(AttackButton));

            // The three empty slots are drawn right after the nine symbols.
            List<KeyValuePair<string, Rect>> drawn = Player.drawnGUI;
            int z = drawn.FindIndex(d => d.Key == "Zemlja");
            Rect[] slots = { drawn[z + 1].Value, drawn[z + 2].Value, drawn[z + 3].Value };
            Action<string, int> put = (symbol, slot) =>
            {
                Tap(symbol, 0.1f);
                Host.Game.Tap(slots[slot].center.x, slots[slot].center.y);
                Host.Game.Wait(0.1f);
            };
            put("Voda", 0);
            put("Vatra", 1);
            put("Sunce", 2);
            Assert.False(cave.animation.IsPlaying("VrataPecine"));
            Assert.True(Shown("SezamTable"));

            put("Sunce", 0);
            put("Voda", 2);
            Assert.True(cave.animation.IsPlaying("VrataPecine"));
            Assert.False(Shown("SezamTable"));
            Assert.True(Shown(AttackButton));
            Assert.True(WaitFor(() => cave.GetComponent<CaveDoor>().unlocked, 4f), "the door clip did not unlock the cave");
        }

        // Level 1: the knife-and-bug task: each bug the player hits counts; enough hits raise the dexterity and drop
        // the reward.
        [Fact]
        public void BugTaskRaisesDexterity()
        {
            GameObject hero = ToLevel(1);
            UnitStatHero stats = hero.GetComponent<UnitStatHero>();
            int dexterity = stats.Dexterity, experience = stats.experiencePoints;
            GameObject task = GameObject.Find("BonusTask");
            TapTask(hero, task);
            Assert.True(Shown("ruka"));
            Assert.False(Shown(AttackButton));
            for (int i = 0; i < 40 && Shown("ruka"); i++)
            {
                if (Shown("buba"))
                    Tap("buba", 0.1f);
                else
                    Host.Game.Wait(0.1f);
            }
            Host.Game.Wait(0.1f);
            Assert.Equal(dexterity + 1, stats.Dexterity);
            Assert.True(stats.experiencePoints > experience);
            Assert.True(task == null);
            Assert.True(Shown(AttackButton));
        }

        // Level 4: the crypt's plate turns 15 degrees per swipe step; let go off the mark it stays, on the mark the
        // crypt unlocks once (vitality +1) and the puzzle's camera goes.
        [Fact]
        public void CryptPlatePuzzleRaisesVitalityOnce()
        {
            GameObject hero = ToLevel(4);
            UnitStatHero stats = hero.GetComponent<UnitStatHero>();
            int vitality = stats.Vitality;
            TapTask(hero, GameObject.Find("BonusTask"));
            GameObject puzzle = GameObject.Find("Camera4level(Clone)");
            Assert.True(puzzle != null && !Shown(AttackButton));

            Host.Game.Drag(640, 360, 680, 360, 2 * Player.frameTime);
            Host.Game.Wait(0.2f);
            Assert.True(puzzle != null);
            Assert.Equal(vitality, stats.Vitality);

            Host.Game.Drag(680, 360, 700, 360, Player.frameTime);
            Host.Game.Wait(1f);
            Assert.Equal(vitality + 1, stats.Vitality);
            Assert.True(puzzle == null);
            Assert.True(Shown(AttackButton));
        }

        // Level 7: the hero's swing (its AttackKey curve: HeroInit.DoDamagageOnEnemy) breaks the barrel
        // he stands at; only the one that holds the fire drops the map.
        [Fact]
        public void OnlyTheFireBarrelDropsTheMap()
        {
            GameObject hero = ToLevel(7);
            List<GameObject> barrels = new List<GameObject>();
            foreach (Transform b in GameObject.Find("BarrelsWithHealth").transform)
                barrels.Add(b.gameObject);
            GameObject fire = barrels.Find(b => b.GetComponent<colliderDestroy>().thisBarrelHasFire);
            GameObject plain = barrels.Find(b => b != fire);
            Assert.Single(barrels.FindAll(b => b.GetComponent<colliderDestroy>().thisBarrelHasFire));
            foreach (GameObject barrel in new[] { plain, fire })
            {
                WalkTo(hero, barrel.transform.position + new Vector3(0, 0, -1));
                Tap(AttackButton, 0.1f);
                Assert.True(WaitFor(() => barrel.animation.IsPlaying("raspad"), 1f));
                Host.Game.Wait(0.5f);
                Assert.True(barrel == null);
                Assert.Equal(barrel == fire, GameObject.Find("Map") != null);
                WalkTo(hero, Vector3.zero);
            }
        }

        // Level 7: with the catapult quest (given by the orc general's dialog), the catapult charges as the
        // hero comes; its clip's Fire event shoots, the catapult camera shows the ball breaking the orcs' gate.
        [Fact]
        public void CatapultBallBreaksTheOrcGate()
        {
            GameObject hero = ToLevel(7);
            GameObject catapult = GameObject.Find("OgreShovelQuest"), gate = GameObject.Find("OrcGate");
            Quests().ActivateQuest(3);
            WalkTo(hero, catapult.transform.position + new Vector3(0, 0, -2));
            Assert.True(catapult.animation.IsPlaying("Catapult"));
            EndDialog();
            Assert.True(WaitFor(() => GameObject.Find("CameraCatapult(Clone)") != null, 5f), "no catapult camera");
            Assert.True(WaitFor(() => gate.animation.IsPlaying("Take 001"), 2f), "the gate did not break");
            Assert.False(gate.GetComponent<BoxCollider>().enabled);
            Assert.True(WaitFor(() => GameObject.Find("CameraCatapult(Clone)") == null, 5f));
        }
    }
}
