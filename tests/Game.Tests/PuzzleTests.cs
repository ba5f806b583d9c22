// J23: doors, gates, the password cave, bonus tasks, plate puzzles, barrels and cut-scene cameras.
using System;
using Host;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class PuzzleTests : GameTest
    {
        readonly ITestOutputHelper output;
        public PuzzleTests(ITestOutputHelper output) { this.output = output; }

        // New game, then the level as the previous level's end loads it (gameManager.goToLevel).
        static GameObject Level(int n)
        {
            NewGame();
            if (n != 1)
            {
                Coordinator().goToLevel(n);
                Assert.True(WaitFor(() => Application.loadedLevel == n && Coordinator() != null && Coordinator().start && Coordinator().levelNum == n), "level " + n);
                Host.Game.Wait(1f);
            }
            return Hero();
        }

        // The hero walks to a place (set there; the triggers on the way fire in the next physics steps).
        static void WalkTo(GameObject hero, Vector3 to)
        {
            hero.transform.position = to;
            Host.Game.Wait(0.3f);
        }

        void Errors(int from)
        {
            for (int i = from; i < Player.errors.Count; i++) output.WriteLine("ERR " + Player.errors[i].Split('\n')[0] + " | " + (Player.errors[i].Split('\n').Length > 1 ? Player.errors[i].Split('\n')[1] : ""));
        }

        [Fact]
        public void Explore4()
        {
            GameObject hero = Level(4);
            int e = Player.errors.Count;
            GameObject door = GameObject.Find("CryptDoor1");
            WalkTo(hero, door.transform.position + new Vector3(0, 0, -1));
            output.WriteLine("door " + door.animation.IsPlaying("OpeningDoor"));
            GameObject door2 = GameObject.Find("CryptDoor2");
            WalkTo(hero, door2.transform.position + new Vector3(0, 0, -1));
            output.WriteLine("door2 " + door2.animation.IsPlaying("OpeningDoor2"));
            Errors(e);
        }

        [Fact]
        public void Explore5()
        {
            GameObject hero = Level(5);
            int e = Player.errors.Count;
            hero.GetComponent<HeroKeys>().SetKilledEnemiesTrue();
            GameObject table = GameObject.Find("PasswordTable");
            WalkTo(hero, table.transform.position);
            foreach (var kv in Player.drawnGUI) output.WriteLine(kv.Key + " " + kv.Value);
            Errors(e);
        }

        [Fact]
        public void Explore1()
        {
            GameObject hero = Level(1);
            int e = Player.errors.Count;
            GameObject shrine = GameObject.Find("Shrine");
            WalkTo(hero, shrine.transform.position + new Vector3(0, 0, -1.5f));
            for (int i = 0; i < 12 && Shown("dialog/background.png"); i++) Tap("dialog/background.png");
            Host.Game.Wait(0.5f);
            GameObject cam = GameObject.Find("CameraOldGate(Clone)");
            output.WriteLine("cam " + (cam != null) + " prio " + hero.GetComponent<HeroController>().priority);
            if (cam != null) output.WriteLine("pos " + cam.transform.position + " anim " + cam.animation.IsPlaying("cameraOldGate"));
            Host.Game.Wait(3f);
            if (cam != null) output.WriteLine("pos " + cam.transform.position + " anim " + cam.animation.IsPlaying("cameraOldGate"));
            if (cam != null) cam.SendMessage("StopAnim");
            for (int i = 0; i < 10 && cam != null; i++)
            {
                Host.Game.Wait(0.3f);
                if (cam == null) break;
                Quaternion m = Camera.main.transform.rotation;
                Quaternion t = new Quaternion(m.x, m.y, m.z, 1);
                output.WriteLine("t " + Time.time + " pos " + cam.transform.position + " main " + Camera.main.transform.position + " rot " + cam.transform.rotation + " main " + m + " dot " + Quaternion.Dot(cam.transform.rotation, t));
            }
            output.WriteLine("cam " + (cam != null) + " prio " + hero.GetComponent<HeroController>().priority);
            GameObject wolf = GameObject.Find("VelikiVuk-NPC1");
            output.WriteLine("wolf " + (wolf != null) + " " + (wolf != null && wolf.activeInHierarchy));
            wolf.GetComponent<UnitStat>().KillInstantly();
            Host.Game.Wait(2f);
            GameObject key = GameObject.Find("Key(Clone)");
            output.WriteLine("key " + (key != null));
            WalkTo(hero, key.transform.position);
            output.WriteLine("haskey " + hero.GetComponent<HeroKeys>().GetOldGateKey());
            WalkTo(hero, hero.transform.position + new Vector3(20, 0, 0));
            WalkTo(hero, shrine.transform.position + new Vector3(0, 0, -1.5f));
            GameObject gate = GameObject.Find("MetalGate");
            output.WriteLine("gate " + gate.animation.IsPlaying("OldGate-Open"));
            Errors(e);
        }

        static void Swipe(float from, int steps)
        {
            Host.Game.Drag(from, 360, from + 20 * steps, 360, steps * Player.frameTime);
        }

        [Fact]
        public void ExplorePlate6()
        {
            GameObject hero = Level(6);
            int e = Player.errors.Count;
            GameObject task = ((BonusHandler)UnityEngine.Object.FindObjectOfType(typeof(BonusHandler))).gameObject;
            TapTask(hero, task);
            Host.Game.Wait(0.1f);
            GameObject cam = GameObject.Find("Camera6level(Clone)");
            output.WriteLine("cam " + (cam != null));
            float x = 640;
            for (int k = 0; k < 3; k++) { Swipe(x, 3); x += 60; Host.Game.Wait(0.2f); output.WriteLine("k " + k + " " + cam.transform.Find("PlaneLayer" + (k + 2)).rotation.eulerAngles); }
            Host.Game.Wait(1f);
            output.WriteLine("task " + (task != null) + " cam " + (cam != null) + " tunel " + (GameObject.Find("OpenTunel") != null));
            Errors(e);
        }

        [Fact]
        public void ExplorePlate10()
        {
            GameObject hero = Level(10);
            int e = Player.errors.Count;
            Quests q = Camera.main.GetComponent<Quests>();
            q.ActivateQuest(4);
            GameObject task = GameObject.Find("BlockGate");
            TapTask(hero, task);
            Host.Game.Wait(0.1f);
            GameObject cam = GameObject.Find("Camera10Puzzle(Clone)");
            output.WriteLine("cam " + (cam != null));
            float x = 640;
            for (int k = 0; k < 3; k++) { Swipe(x, 2); x += 40; Host.Game.Wait(0.2f); }
            Host.Game.Wait(1f);
            GameObject rc = GameObject.Find("CameraRocks(Clone)");
            output.WriteLine("rocks cam " + (rc != null));
            Host.Game.Wait(2f);
            output.WriteLine("task " + (task != null) + " cam " + (cam != null) + " q4 " + q.IsFinishedQuest(4) + " q5 " + q.IsActivateQuest(5) + " falling " + GameObject.Find("padajuceKamenje").animation.IsPlaying("falling"));
            if (rc != null) rc.SendMessage("StopAnim");
            Host.Game.Wait(0.5f);
            output.WriteLine("rocks cam " + (rc != null));
            // prisoner camera
            GameObject pr = GameObject.Find("Prisoner");
            WalkTo(hero, pr.transform.position + new Vector3(0, 0, -1.5f));
            for (int i = 0; i < 12 && Shown("dialog/background.png"); i++) Tap("dialog/background.png");
            Host.Game.Wait(0.5f);
            GameObject sc = GameObject.Find("Camera10ShowRocks(Clone)");
            output.WriteLine("show cam " + (sc != null));
            // cage
            GameObject cage = GameObject.Find("Cage");
            WalkTo(hero, cage.transform.position);
            output.WriteLine("cage " + cage.animation.IsPlaying("OpeningDoor"));
            Errors(e);
        }

        [Fact]
        public void Explore7()
        {
            GameObject hero = Level(7);
            int e = Player.errors.Count;
            Quests q = Camera.main.GetComponent<Quests>();
            GameObject b1 = GameObject.Find("bure1");
            output.WriteLine("barrels " + (b1 != null));
            for (int i = 1; i <= 4; i++)
            {
                GameObject b = GameObject.Find("bure" + i);
                output.WriteLine("b " + i + " fire " + b.GetComponent<colliderDestroy>().thisBarrelHasFire);
                WalkTo(hero, b.transform.position + new Vector3(0, 0, -1f));
                Tap("mix/Attack_button_passive.png", 0.1f);
                hero.SendMessage("DoDamagageOnEnemy");
                Host.Game.Wait(0.6f);
                output.WriteLine("  gone " + (b == null) + " raspad " + " map " + (GameObject.Find("Map(Clone)") != null));
                WalkTo(hero, new Vector3(0, 0, 0));
            }
            // lever
            GameObject lever = GameObject.Find("Poluga");
            GameObject task = ((BonusHandler)UnityEngine.Object.FindObjectOfType(typeof(BonusHandler))).gameObject;
            TapTask(hero, task);
            Host.Game.Wait(0.1f);
            foreach (var kv in Player.drawnGUI) output.WriteLine(kv.Key + " " + kv.Value);
            Tap("EmptyButton", 2f);
            output.WriteLine("lever " + lever.GetComponent<BoxCollider>().enabled + " task " + (task != null));
            // catapult
            q.ActivateQuest(3);
            GameObject cat = GameObject.Find("OgreShovelQuest");
            WalkTo(hero, cat.transform.position + new Vector3(0, 0, -2f));
            output.WriteLine("catapult " + cat.animation.IsPlaying("Catapult"));
            for (int i = 0; i < 12 && Shown("dialog/background.png"); i++) Tap("dialog/background.png");
            cat.SendMessage("Fire");
            Host.Game.Wait(1.6f);
            output.WriteLine("camcat " + (GameObject.Find("CameraCatapult(Clone)") != null));
            Host.Game.Wait(1f);
            GameObject gate = GameObject.Find("OrcGate");
            output.WriteLine("gate " + gate.animation.IsPlaying("Take 001") + " " + gate.GetComponent<BoxCollider>().enabled);
            Errors(e);
        }

        [Fact]
        public void ExploreMore()
        {
            GameObject hero = Level(3);
            int e = Player.errors.Count;
            GameObject t = GameObject.Find("TerenParts2");
            GameObject on = GameObject.Find("TerenPart2");
            output.WriteLine("on " + on.activeSelf + " far " + t.GetComponent<TriggerTerenParts>().partsOff[0].activeSelf);
            for (float z = -5; z <= 5; z += 0.5f) { hero.transform.position = t.transform.position + new Vector3(0, 0, z); Host.Game.Wait(0.1f); }
            output.WriteLine("on " + on.activeSelf + " far " + t.GetComponent<TriggerTerenParts>().partsOff[0].activeSelf);
            for (float z = 5; z >= -5; z -= 0.5f) { hero.transform.position = t.transform.position + new Vector3(0, 0, z); Host.Game.Wait(0.1f); }
            output.WriteLine("on " + on.activeSelf + " far " + t.GetComponent<TriggerTerenParts>().partsOff[0].activeSelf);
            GameObject l = GameObject.Find("teren-3_load4");
            WalkTo(hero, l.transform.position);
            output.WriteLine("load4 gone " + (l == null) + " on3 " + GameObject.Find("TerenParts3").GetComponent<TriggerTerenParts>().parts[0].activeSelf);
            Errors(e);

            Coordinator().goToLevel(6);
            Assert.True(WaitFor(() => Application.loadedLevel == 6 && Coordinator() != null && Coordinator().start && Coordinator().levelNum == 6));
            Host.Game.Wait(1f);
            hero = Hero();
            e = Player.errors.Count;
            GameObject door = GameObject.Find("CryptDoor");
            WalkTo(hero, door.transform.Find("DoorTrigger").position);
            output.WriteLine("door6 " + door.animation.IsPlaying("OpenDoor"));
            Errors(e);

            Coordinator().goToLevel(8);
            Assert.True(WaitFor(() => Application.loadedLevel == 8 && Coordinator() != null && Coordinator().start && Coordinator().levelNum == 8));
            Host.Game.Wait(1f);
            hero = Hero();
            e = Player.errors.Count;
            Quests q = Camera.main.GetComponent<Quests>();
            GameObject g8 = GameObject.Find("VrataGornjiGrad");
            WalkTo(hero, g8.transform.position);
            output.WriteLine("gate8 " + GameObject.Find("VrataGornjiGradKrilo").animation.IsPlaying("OpenGateLevel8"));
            q.ActivateQuest(2);
            GameObject vz = GameObject.Find("VojnickaZelja");
            WalkTo(hero, vz.transform.position + new Vector3(0, 0, -1.5f));
            for (int i = 0; i < 12 && Shown("dialog/background.png"); i++) Tap("dialog/background.png");
            WalkTo(hero, vz.transform.position + new Vector3(0, 0, -20f));
            output.WriteLine("vz " + vz.name + " metal " + GameObject.Find("MetalGate").animation.IsPlaying("OldGate-Open") + " pos " + vz.transform.position);
            Errors(e);

            Coordinator().goToLevel(9);
            Assert.True(WaitFor(() => Application.loadedLevel == 9 && Coordinator() != null && Coordinator().start && Coordinator().levelNum == 9));
            Host.Game.Wait(1f);
            hero = Hero();
            e = Player.errors.Count;
            GameObject pc = GameObject.Find("PortalCheck");
            output.WriteLine("portal " + pc.transform.parent.GetComponent<MeshCollider>().enabled);
            WalkTo(hero, pc.transform.position);
            output.WriteLine("portal " + pc.transform.parent.GetComponent<MeshCollider>().enabled);
            UnityEngine.Object.Destroy(GameObject.Find("SkeletonGeneral1"));
            WalkTo(hero, Vector3.zero);
            WalkTo(hero, pc.transform.position);
            output.WriteLine("portal " + pc.transform.parent.GetComponent<MeshCollider>().enabled);
            Errors(e);
        }

        static void TapOn(Vector3 world)
        {
            Camera c = Camera.main;
            Vector3 l = c.transform.InverseTransformPoint(world);
            float tan = Mathf.Tan(c.fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
            Host.Game.Tap((l.x / l.z / (tan * aspect) + 1) / 2 * Screen.width, (1 - (l.y / l.z / tan + 1) / 2) * Screen.height);
        }

        // The hero steps in front of a tapped task (the camera behind him), and the player taps it.
        static void TapTask(GameObject hero, GameObject task)
        {
            Vector3 f = Camera.main.transform.forward;
            f.y = 0;
            WalkTo(hero, task.transform.position - f.normalized * 5f);
            Host.Game.Wait(1f);
            TapOn(task.transform.position + Vector3.up);
        }

        [Fact]
        public void ExploreBug()
        {
            GameObject hero = Level(1);
            int e = Player.errors.Count;
            UnitStatHero st = hero.GetComponent<UnitStatHero>();
            int dex = st.Dexterity;
            GameObject task = GameObject.Find("BonusTask");
            TapTask(hero, task);
            Host.Game.Wait(0.1f);
            output.WriteLine("ruka " + Shown("ruka") + " " + Shown("buba"));
            for (int i = 0; i < 30 && Shown("ruka"); i++)
            {
                if (Shown("buba")) Tap("buba", 0.1f); else Host.Game.Wait(0.1f);
            }
            output.WriteLine("dex " + dex + " -> " + st.Dexterity + " task " + (task != null));
            Errors(e);
        }

        [Fact]
        public void ExploreMemory()
        {
            GameObject hero = Level(3);
            int e = Player.errors.Count;
            UnitStatHero st = hero.GetComponent<UnitStatHero>();
            int vit = st.Vitality;
            GameObject task = GameObject.Find("RememberTask");
            TapTask(hero, task);
            Host.Game.Wait(0.1f);
            foreach (var kv in Player.drawnGUI) output.WriteLine(kv.Key + " " + kv.Value);
            Tap("Munja");
            output.WriteLine("vit " + vit + " -> " + st.Vitality + " task " + (task != null));
            Errors(e);
        }

        [Fact]
        public void ExplorePlate4()
        {
            GameObject hero = Level(4);
            int e = Player.errors.Count;
            UnitStatHero st = hero.GetComponent<UnitStatHero>();
            int vit = st.Vitality;
            GameObject task = GameObject.Find("BonusTask");
            TapTask(hero, task);
            Host.Game.Wait(0.1f);
            GameObject cam = GameObject.Find("Camera4level(Clone)");
            output.WriteLine("cam " + (cam != null));
            Transform plane = cam.transform.Find("PlaneIn");
            output.WriteLine("rot " + plane.rotation.eulerAngles);
            Host.Game.Drag(640, 360, 700, 360, 3 * Player.frameTime);
            output.WriteLine("rot " + plane.rotation.eulerAngles);
            Host.Game.Wait(1f);
            output.WriteLine("vit " + vit + " -> " + st.Vitality + " task " + (task != null) + " cam " + (cam != null));
            Errors(e);
        }
    }
}
