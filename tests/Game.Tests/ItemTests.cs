// J16 pick-ups, J17 the backpack, J19 chests, scrolls, rings and keys, in level 1 started from the menu. Items are
// dropped as the game drops them (a dying enemy's or an opened chest's loot: the loaders' "dying" path, the coin pool
// of ExtraCollectables) and the hero walks over them with the HUD's joystick.
using System;
using System.Collections;
using Host;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class ItemTests : GameTest
    {
        readonly ITestOutputHelper output;
        public ItemTests(ITestOutputHelper o) { output = o; }

        // Puts an item on the ground in front of the hero (x 0, z) as the game's loot does.
        static void Drop(string type, string name, float z)
        {
            GameObject loaders = GameObject.Find("LoadCollectables");
            switch (type)
            {
                case "Weapon": loaders.GetComponent<WeaponLoader>().SetTransform(0, 0, z, 0, 0, 0); loaders.GetComponent<WeaponLoader>().TypeOFWeapon(name, true); break;
                case "Shield": loaders.GetComponent<ShieldLoader>().SetTransform(0, 0, z, 0, 0, 0); loaders.GetComponent<ShieldLoader>().TypeOFShield(name, true); break;
                case "Armor": loaders.GetComponent<ArmorLoader>().SetTransform(0, 0, z, 0, 0, 0); loaders.GetComponent<ArmorLoader>().TypeOFArmor(name, true); break;
                case "Bow": loaders.GetComponent<BowLoader>().SetTransform(0, 0, z, 0, 0, 0); loaders.GetComponent<BowLoader>().TypeOFBow(name, true); break;
                case "Other": loaders.GetComponent<OtherLoader>().SetTransform(0, 0, z, 0, 0, 0); loaders.GetComponent<OtherLoader>().TypeOFOther(name); break;
                case "Coins": loaders.GetComponent<ExtraCollectables>().InstantiateCoinsOnGround(int.Parse(name), 0, 0.5f, z, 0, 0, 0); break;
            }
        }

        static InventoryPositionController Bag() { return Camera.main.GetComponent<InventoryPositionController>(); }

        static string BagList()
        {
            string s = "";
            foreach (CurentCollected c in Bag().GetObjectsFromArray()) s += c.nameOfItem + ",";
            return s;
        }

        [Fact]
        public void Probe()
        {
            GameObject hero = NewGame();
            Drop("Weapon", "BastardSword", 3); Drop("Weapon", "Clymore", 6); Drop("Shield", "Buckler", 9);
            Host.Game.HoldJoystick(0, 1, 3f);
            Host.Game.Wait(4);
            output.WriteLine("money " + Bag().Money() + " bag " + BagList());
            Tap("mix/pelrerel_frame.png", 1);
            Tap("side_icon/weapon.png", 1);
            output.WriteLine(Host.Game.ListScreen());
            Tap("weapon/active/claymore.png", 1);
            output.WriteLine("=====");
            output.WriteLine(Host.Game.ListScreen());
            foreach (string e in Player.errors) output.WriteLine("ERR " + e);
        }
    }
}
