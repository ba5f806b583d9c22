using System;
using Host;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class MapTests : GameTest
    {
        readonly ITestOutputHelper output;
        public MapTests(ITestOutputHelper o) { output = o; }

        [Fact]
        public void Explore()
        {
            constants.FOG_WAR_LEVEL = 0;
            GameObject hero = NewGame();
            FogOfWar fow = Camera.main.GetComponent<FogOfWar>();
            bool[,] m = fow.GetMapMatrix();
            output.WriteLine("start " + m[180, 180] + " " + m[180, 200] + " " + m[180, 197]);
            Host.Game.HoldJoystick(0, 1, 3f);
            Host.Game.Wait(1f);
            output.WriteLine("pos " + hero.transform.position + " " + m[180, 205] + " " + m[180, 212]);
            Assert.True(Host.Game.Tap("mix/map.png")); Host.Game.Wait(0.3f);
            output.WriteLine(Host.Game.ListScreen());
            Texture2D t = (Texture2D)GameObject.Find("mapa").GetComponent<UIToolkit>().material.mainTexture;
            output.WriteLine(t.name + " " + t.width + "x" + t.height + " " + t.GetPixel(180, t.height - 180) + " " + t.GetPixel(10, t.height - 10));
            Tap("Fog of war");
            output.WriteLine(Host.Game.ListScreen());
            Tap("Buy");
            output.WriteLine(Host.Game.ListScreen());
            foreach (string e in Player.errors) output.WriteLine("ERR " + e);
        }
    }
}
