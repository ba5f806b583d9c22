// J7 (move and camera) and J8 (tap to target) in level 1, driven through the stand-in device's touches.
using System;
using Host;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class MovementTests : GameTest
    {
        readonly ITestOutputHelper output;
        public MovementTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Explore()
        {
            GameObject hero = NewGame();
            Transform cam = Camera.main.transform;
            output.WriteLine("hero " + hero.transform.position + " cam " + cam.position + " " + cam.eulerAngles);
            Assert.True(Host.Game.HoldJoystick(0, 1, 1f));
            output.WriteLine("hero " + hero.transform.position + " cam " + cam.position + " " + cam.eulerAngles);
            Host.Game.Wait(1f);
            output.WriteLine("hero " + hero.transform.position + " cam " + cam.position + " " + cam.eulerAngles);
            GameObject orc = Prefabs.Enemy(0, hero.transform.position + new Vector3(cam.forward.x, 0, cam.forward.z).normalized * 14);
            Host.Game.Wait(0.2f);
            Vector2 s = Screen(orc.transform.position + Vector3.up);
            var rl = (System.Collections.Generic.List<Rect>)typeof(GUIRectHolder).GetField("guiRetHolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(hero.GetComponent<ForCamera>().Rectholder);
            foreach (Rect r in rl) output.WriteLine("rect " + r);
            output.WriteLine("finger " + hero.GetComponent<HeroController>().jstick.fingerId);
            RaycastHit hh; bool any = Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(s.x, 720 - s.y, 0)), out hh, 800, ~(1 << 9));
            output.WriteLine("ray " + any + " " + (any ? hh.transform.name + " root " + hh.transform.root.tag : ""));
            output.WriteLine("orc " + orc.transform.position + " at " + s);
            Host.Game.Tap(s.x, s.y);
            output.WriteLine("target " + hero.GetComponent<HeroController>().targetTrans + " " + hero.GetComponent<HeroController>().activeEnemy + " auto " + hero.GetComponent<HeroController>().autoAttackMove);
            for (int i = 0; i < 10; i++) { Host.Game.Wait(0.3f); output.WriteLine("hero " + hero.transform.position + " orc " + orc.transform.position+ " auto " + hero.GetComponent<HeroController>().autoAttackMove); }
            ForCamera fc = hero.GetComponent<ForCamera>();
            Host.Game.Drag(640, 300, 840, 300, 0.5f);
            output.WriteLine("after drag cam " + cam.position + " " + cam.eulerAngles + " d " + fc.GetDistance() + " h " + fc.GetHeight());
            Player.TouchBegin(0, 600, 300); Player.TouchBegin(1, 700, 300); Player.Step();
            for (int i = 0; i < 60; i++) { Player.TouchMove(0, 600 - i * 3, 300); Player.TouchMove(1, 700 + i * 3, 300); Player.Step(); }
            Player.TouchEnd(0); Player.TouchEnd(1); Player.Step();
            output.WriteLine("after pinch cam " + cam.position + " " + cam.eulerAngles + " d " + fc.GetDistance() + " h " + fc.GetHeight());
            foreach (string e in Player.errors) output.WriteLine(e);
        }

        // Where a world point shows on the screen (pixels, origin top-left), through the game camera.
        static Vector2 Screen(Vector3 world)
        {
            Camera c = Camera.main;
            Vector3 l = c.transform.InverseTransformPoint(world);
            float tan = Mathf.Tan(c.fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)UnityEngine.Screen.width / UnityEngine.Screen.height;
            return new Vector2((l.x / l.z / (tan * aspect) + 1) / 2 * UnityEngine.Screen.width, (1 - (l.y / l.z / tan + 1) / 2) * UnityEngine.Screen.height);
        }
    }
}
