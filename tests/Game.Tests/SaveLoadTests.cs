// J4 save and load, J5 level crossing: the in-game Save page, the load pages, Continue, death, the autosave and the
// level's end, driven through the pages' buttons and the level's quest object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class SaveLoadTests : GameTest
    {
        readonly ITestOutputHelper output;

        public SaveLoadTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        // J4: Save page -> slot 3, the label shows on the load pages; after a restart the menu's Load -> slot 3 brings
        // back the level with the hero, his things, the quests, the pickups and the props as they were.
        [Fact]
        public void SavedSlotLoadsFromTheMenu()
        {
            PlayerPrefs.SetInt("HeroineUnlocked", 1);   // test code may unlock the heroine
            NewGame(heroSprite: "choose_hero/sonya.png");
            Assert.True(Host.Game.HoldJoystick(0.3f, 1f, 1f));
            Change();
            string saved = State();
            SaveIn("Slot 3");

            Host.Game.Start(dataPath);   // the program again, with the same saves
            Tap("Load");
            Assert.True(Shown(label), Host.Game.ListScreen());
            Tap("Slot 3");
            WaitForLevel(1);
            output.WriteLine(saved + "\n----\n" + State() + "\n" + string.Join("\n", Player.errors));
            Assert.Equal(saved, State());
        }

        string label;

        // In-game menu -> Save -> the slot; the slot's label then names the level.
        void SaveIn(string slot)
        {
            Tap("side_icon/otvaranje_menija.png");
            Tap("Save");
            Tap(slot);
            Tap("Load");
            label = Host.Game.ScreenItems().Select(e => e.Key).FirstOrDefault(k => k != null && k.StartsWith("Level " + Coordinator().levelNum + " "));
            Assert.True(label != null, Host.Game.ListScreen());
            Tap("Back");
            Tap("side_icon/otvaranje_menija_sel.png");
        }

        static void WaitForLevel(int level)
        {
            Assert.True(WaitFor(() => Application.loadedLevel == level && Coordinator() != null && Coordinator().start), "level " + level + " did not start");
            Host.Game.Wait(1f);
        }

        // What a player gathers in a level: money, stats and experience, things in the backpack and on the hero,
        // spells and the quick bar, keys, quests done, coins and an item on the ground, a chest (direct calls: the
        // jobs that bring them are tested on their own).
        static void Change()
        {
            GameObject hero = Hero();
            GameObject cam = Camera.main.gameObject;
            GameObject.Find("gSaveObj").GetComponent<gameRecord>().SetPlayerName("Mara");
            UnitStatHero s = hero.GetComponent<UnitStatHero>();
            s.SetStrength(14);
            s.SetDexterity(15);
            s.experienceLevel = 2;
            s.experiencePoints = 120;
            s.SetFromLoadGame(40, 90);
            InventoryPositionController inv = cam.GetComponent<InventoryPositionController>();
            inv.AddMoney(345);
            inv.AddToInventory("BroadSword", "BroadSword", "Weapon");
            inv.AddToInventory("Buckler", "Buckler", "Shield");
            PlaseOfCollControlers.SetPositionOfWeaponLoaders();
            PlaseOfCollControlers.weaponLoader.TypeOFWeapon("Gladius", false);
            PlaseOfCollControlers.SetPositionOfShieldLoaders();
            PlaseOfCollControlers.shieldLoader.TypeOFShield("WoodenShield", false);
            PlaseOfCollControlers.SetPositionOfArmorLoaders();
            PlaseOfCollControlers.armorLoader.TypeOFArmor("ChainMailShirt", false);
            Skills skills = cam.GetComponent<Skills>();
            skills.UnlockSkill(3);
            skills.UnlockSkill(5);
            skills.SetQuickSkillArray(1, 5);
            hero.GetComponent<HeroKeys>().SetKamilicaTrue();
            hero.GetComponent<HeroKeys>().SetRingToTrue();
            cam.GetComponent<Quests>().ActivateFinishedQuests(2, 1);
            PlaseOfCollControlers.SetPositionOfExtraLoaders();
            PlaseOfCollControlers.extraCollectables.InstantiateCoinsOnGround(25, 12, 0, 7, 0, 0, 0);
            PlaseOfCollControlers.extraCollectables.InstantiateKovceg("Mace", false, -9, 0, 14, 0, 90, 0);
            PlaseOfCollControlers.weaponLoader.SetTransform(5, 0, -6, 0, 0, 0);
            PlaseOfCollControlers.weaponLoader.TypeOFWeapon("Mace", true);
            Host.Game.Wait(0.5f);
        }

        // Everything a save slot keeps, as one text.
        static string State()
        {
            GameObject hero = Hero();
            GameObject cam = Camera.main.gameObject;
            gameRecord rec = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
            UnitStatHero s = hero.GetComponent<UnitStatHero>();
            InventoryPositionController inv = cam.GetComponent<InventoryPositionController>();
            HeroKeys k = hero.GetComponent<HeroKeys>();
            Vector3 p = hero.transform.position;
            List<string> lines = new List<string>
            {
                "level " + Coordinator().levelNum + " scene " + Application.loadedLevel,
                "hero " + rec.GetHeroType() + " " + rec.GetPlayerName() + " " + hero.name,
                string.Format("at {0:0.0} {1:0.0} {2:0.0}", p.x, p.y, p.z),
                string.Format("stats {0} {1} {2} {3} exp {4} {5} points {6} {7}", s.Strength, s.Dexterity, s.Vitality, s.AstralEnergy,
                    s.experienceLevel, s.experiencePoints, s.VitalityPoints, s.AstralPoints),
                "money " + inv.Money(),
                "bag " + string.Join(",", inv.GetObjectsFromArray().Cast<CurentCollected>().Select(c => c.typeOfItem + ":" + c.nameOfItem)),
                "equipped " + string.Join(",", new[] { inv.GetWeaponOnHero(), inv.GetShieldOnHero(), inv.GetArmorOnHero(), inv.GetBowOnHero() }
                    .Select(e => e[0] != null && e[0].StartsWith("Empty") ? "" : e[0])),   // no item is "" or "Empty..."
                "skills " + string.Join(",", cam.GetComponent<Skills>().GetSkillsArray().Where(m => m.unLocked).Select(m => m.id)),
                "quick " + string.Join(",", cam.GetComponent<Skills>().GetQuickSkillsArray().Select(m => m == null ? 0 : m.id)),
                string.Format("keys {0} {1} {2} {3} {4}", k.GetOldGateKey(), k.GetKamilica(), k.GetRingLvl3(), k.GetBook(), k.GetKilledEnemies()),
                "quests " + string.Join(",", cam.GetComponent<Quests>().ShowAllLevelQuests().Cast<Quest>().Select(q => q.questID + (q.activate ? "a" : "") + (q.finished ? "f" : ""))),
                "pickups " + string.Join(",", GameObject.FindGameObjectsWithTag("Collectable").Where(c => c.transform.root.tag != "Hero")
                    .Select(c => c.GetComponent<CurCollect>().GetCollectType() + ":" + (c.GetComponent<Coins>() != null ? c.GetComponent<Coins>().ReturnMoney().ToString() : c.GetComponent<CurCollect>().GetName())
                        + string.Format("@{0:0} {1:0}", c.transform.position.x, c.transform.position.z)).OrderBy(x => x)),
                "props " + string.Join(",", GameObject.FindGameObjectsWithTag("props").Where(c => c.transform.root.tag != "Hero")
                    .Select(c => c.GetComponent<InstantiateCollOnGround>().creatureID + string.Format("@{0:0} {1:0}", c.transform.position.x, c.transform.position.z)).OrderBy(x => x)),
            };
            return string.Join("\n", lines);
        }
    }
}
