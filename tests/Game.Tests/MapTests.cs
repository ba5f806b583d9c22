// The map and the fog of war in level 1, whose map spans Marker1..Marker2 (-180..180): the fog grid has a cell a metre.
using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MapTests : GameTest
    {
        // The hero reveals the grid around him as he walks; the map page shows the map where revealed and black
        // elsewhere, his arrow and the active quest's marker; fog level 1 with too few coins is refused, with enough it
        // widens the radius and autosaves, and so does level 2.
        [Fact]
        public void FogRevealsAroundTheHeroTheMapShowsItAndALargerRadiusIsBought()
        {
            GameObject hero = NewGame();
            bool[,] grid = Camera.main.GetComponent<FogOfWar>().GetMapMatrix();
            Assert.True(grid[180, 180] && !grid[180, 200]);   // at the centre, radius 18
            Assert.True(Host.Game.HoldJoystick(0, 1, 1.8f));   // about 12 m north
            Host.Game.Wait(1f);
            Assert.True(grid[180, 155] && !grid[180, 145]);

            // The map's art is absent: two of its pixels are painted, one revealed, one not.
            UIToolkit mapKit = GameObject.Find("mapa").GetComponent<UIToolkit>();
            Texture2D art = (Texture2D)mapKit.material.mainTexture;
            int top = art.height - 6;   // the fog map's height (FogMap), which flips the rows
            art.SetPixel(180, top - 155, Color.green);
            art.SetPixel(20, top - 20, Color.green);
            Tap("mix/map.png", 0.3f);
            Texture2D shown = (Texture2D)mapKit.material.mainTexture;
            Assert.True(shown.GetPixel(180, top - 155) == Color.green && shown.GetPixel(20, top - 20) == Color.black);
            Assert.True(Shown("mapa/up.png"), Host.Game.ListScreen());
            Assert.Single(Host.Game.ScreenItems().FindAll(e => e.Key == "mapa/mark.png"));   // quest 1: the smith

            Tap("Fog of war");
            Tap("Buy");
            Assert.True(Shown("Not enough gold coins! Get gems in the market and exchange them for coins."), Host.Game.ListScreen());
            Assert.Equal(0, constants.FOG_WAR_LEVEL);
            InventoryPositionController bag = Camera.main.GetComponent<InventoryPositionController>();
            bag.AddMoney(100);   // as gathered in the level
            string autosave = Path.Combine(dataPath, "heroSave" + constants.HERO_SAVE_SLOT + constants.SAVEGAME_EXT);
            Assert.False(File.Exists(autosave));
            Tap("Buy", 1f);
            Assert.Equal(1, constants.FOG_WAR_LEVEL);
            Assert.Equal(100 - constants.FOG_WAR_LEVEL_1_PRICE, bag.Money());
            Assert.True(File.Exists(autosave));
            Assert.True(grid[180, 135] && !grid[180, 128]);   // radius 35
            Tap("Buy", 1f);
            Assert.Equal(2, constants.FOG_WAR_LEVEL);
            Assert.Equal(100 - constants.FOG_WAR_LEVEL_1_PRICE - constants.FOG_WAR_LEVEL_2_PRICE, bag.Money());
            Assert.True(grid[180, 125]);   // radius 45
            Assert.Empty(Player.errors);
        }

        // The bought radius and the revealed area are kept by the save the purchase writes: after a restart, Continue
        // brings back the same grid, cells passed on the way included, and the page shows the large radius.
        [Fact]
        public void TheBoughtRadiusAndTheRevealedAreaComeBackWithContinue()
        {
            NewGame();
            Assert.True(Host.Game.HoldJoystick(0, -1, 5f) && Host.Game.HoldJoystick(1, 0, 5f));   // about 35 m south, then east
            Host.Game.Wait(1f);
            Bag().AddMoney(100);   // as gathered in the level
            Tap("mix/map.png", 0.3f);
            Tap("Fog of war");
            Tap("Buy", 1f);
            bool[,] saved = (bool[,])Camera.main.GetComponent<FogOfWar>().GetMapMatrix().Clone();
            Assert.True(saved[171, 190]);   // seen at the start; out of the radius of where he stands

            Host.Game.Start(dataPath);   // the program again, with the same saves
            constants.FOG_WAR_LEVEL = 0;   // as a new program starts
            Tap("Continue");
            Assert.True(WaitFor(() => LevelStarted(1)), "not continued");
            Host.Game.Wait(1f);
            Assert.Equal(1, constants.FOG_WAR_LEVEL);
            Assert.Equal(saved, Camera.main.GetComponent<FogOfWar>().GetMapMatrix());
            Tap("mix/map.png", 0.3f);
            Tap("Fog of war");
            Assert.True(Shown("Your view radius on the map:\n\nLarge") && Shown(constants.FOG_WAR_LEVEL_2_PRICE.ToString()), Host.Game.ListScreen());
            Assert.Empty(Player.errors);
        }

        // The map's top is north (Marker1 the north-west corner): walking south moves the hero's arrow down.
        [Fact]
        public void WalkingSouthMovesTheArrowDown()
        {
            NewGame();
            Rect start, now;
            Tap("mix/map.png", 0.3f);
            Assert.True(Host.Game.Find("mapa/up.png", out start), Host.Game.ListScreen());
            Tap("mix/map_sel.png", 0.3f);
            Assert.True(Host.Game.HoldJoystick(0, -1, 4f));
            Tap("mix/map.png", 0.3f);
            Assert.True(Host.Game.Find("mapa/down.png", out now), Host.Game.ListScreen());
            Assert.True(now.y > start.y + 4, start + " -> " + now);
        }
    }
}
