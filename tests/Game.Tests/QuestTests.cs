using System;
using Host;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class QuestTests : GameTest
    {
        readonly ITestOutputHelper output;
        public QuestTests(ITestOutputHelper o) { output = o; }

        [Fact]
        public void Explore()
        {
            GameObject coordinator = GameObject.Find("GameCoordinator");
            Host.Build.Add<SplashScreen>(coordinator);
            GameObject tutor = Host.Build.Obj("TutorObj");
            Explain ex = Host.Build.Add<Explain>(tutor, e => { e.textBox = Scenes.Texture("GUI/Tutorial/TextBox"); e.leftdownArrow1 = Scenes.Texture("GUI/Tutorial/LeftDown1"); e.leftdownArrow2 = Scenes.Texture("GUI/Tutorial/LeftDown2"); });
            Host.Game.Wait(1f);
            foreach (var e in Player.drawnGUI) output.WriteLine(e.Key + " " + e.Value);
            ex.SetProgress(5); ex.SetStatsActive();
            Host.Game.Wait(3.2f);
            foreach (var e in Player.drawnGUI) output.WriteLine(e.Key + " " + e.Value);
            Assert.True(Host.Game.Tap("skip"));
            Assert.True(WaitFor(() => Application.loadedLevel == 1 && Coordinator() != null && Coordinator().start), "level 1 did not start");
            Host.Game.Wait(2f);
            output.WriteLine(Host.Game.ListScreen());
            output.WriteLine("tutor " + GameObject.Find("TutorObj") + " hero " + Hero());
            foreach (string e in Player.errors) output.WriteLine("ERR " + e);
        }

        [Fact]
        public void Explore2()
        {
            GameObject hero = NewGame();
            Quests q = Camera.main.GetComponent<Quests>();
            hero.transform.position = new Vector3(-30, 0, -38.5f);
            Host.Game.Wait(0.5f);
            output.WriteLine(Host.Game.ListScreen());
            for (int i = 0; i < 3 && Shown("dialog/background.png"); i++) Tap("dialog/background.png");
            Host.Game.Wait(1f);
            output.WriteLine(Host.Game.ListScreen());
            for (int i = 1; i <= 5; i++) output.WriteLine(i + " act " + q.IsActivateQuest(i) + " fin " + q.IsFinishedQuest(i));
            GameObject wolf = GameObject.Find("VelikiVuk-NPC1");
            output.WriteLine("wolf " + wolf + " cam " + Camera.main + " " + GameObject.Find("CameraOldGate(Clone)"));
            Host.Game.Wait(8f);
            output.WriteLine("cam " + Camera.main + " " + GameObject.Find("CameraOldGate(Clone)"));
            int exp = hero.GetComponent<UnitStatHero>().experiencePoints;
            wolf.GetComponent<UnitStat>().KillInstantly();
            Host.Game.Wait(1f);
            output.WriteLine("exp " + exp + " -> " + hero.GetComponent<UnitStatHero>().experiencePoints);
            for (int i = 1; i <= 5; i++) output.WriteLine(i + " act " + q.IsActivateQuest(i) + " fin " + q.IsFinishedQuest(i));
            foreach (Transform tr in UnityEngine.Object.FindObjectsOfType(typeof(Transform))) { GameObject g = tr.gameObject; if (g.transform.parent == null && Vector3.Distance(g.transform.position, wolf.transform.position) < 3) output.WriteLine("near wolf: " + g.name + " " + g.transform.position); }
            output.WriteLine("key " + hero.GetComponent<HeroKeys>().GetOldGateKey());
            hero.transform.position = wolf.transform.position + new Vector3(0, 0, 1);
            Host.Game.Wait(1f);
            output.WriteLine("key " + hero.GetComponent<HeroKeys>().GetOldGateKey());
            hero.transform.position = new Vector3(-30, 0, -34f);
            Host.Game.Wait(0.5f);
            hero.transform.position = new Vector3(-30, 0, -38.5f);
            Host.Game.Wait(0.5f);
            output.WriteLine(Host.Game.ListScreen());
            Animation gate = GameObject.Find("MetalGate").GetComponent<Animation>();
            output.WriteLine("gate playing " + gate.IsPlaying("OldGate-Open") + " key shown " + GameObject.Find("Shrine").transform.Find("Key").gameObject.activeSelf);
            foreach (string e in Player.errors) output.WriteLine("ERR " + e);
        }
    }
}
