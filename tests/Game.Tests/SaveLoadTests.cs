// Save and load, level crossing: the in-game Save page, the load pages, Continue, death, the autosave and the
// level's end, driven through the pages' buttons and the level's quest object.
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SaveLoadTests : GameTest
    {
        // On level 2, Save page -> slot 3, whose label then shows on the load pages; after a restart the menu's
        // Load -> slot 3 brings back level 2 with the hero where he stood, his things, the quests, the pickups and the
        // props as they were; a restored barrel bursts when he steps to it.
        [Fact]
        public void SavedSlotLoadsFromTheMenu()
        {
            PlayerPrefs.SetInt("HeroineUnlocked", 1);   // test code may unlock the heroine
            NewGame(heroSprite: "choose_hero/sonya.png");
            SplashGone();
            CrossLevel1();
            Assert.True(Host.Game.HoldJoystick(0.3f, 1f, 1f));
            Change();
            // A pickup taken, a barrel burst, an enemy killed: gone in the save too.
            foreach (string tag in new[] { "Collectable", "props", "Enemy" })
                UnityEngine.Object.Destroy(GameObject.FindGameObjectsWithTag(tag).First(g => g.transform.root.tag != "Hero"));
            Host.Game.Wait(0.1f);
            string saved = State();
            SaveIn("Slot 3");

            Host.Game.Start(dataPath);   // the program again, with the same saves
            Tap("Load");
            Assert.True(Shown(label), Host.Game.ListScreen());
            Tap("Slot 3");
            WaitForLevel(2);
            Assert.Equal(saved, State());
            GameObject barrel = GameObject.Find("bureXplode(Clone)");
            Hero().transform.position = barrel.transform.position;   // the walk is tested elsewhere
            Host.Game.Wait(0.5f);
            Assert.True(barrel == null);
        }

        // In the game, Load -> a used slot brings it back; an "Empty" slot, there or on the menu's page, does nothing.
        [Fact]
        public void InGameLoadRestoresAUsedSlotAndEmptySlotsDoNothing()
        {
            NewGame();
            SplashGone();
            string saved = State();
            SaveIn("Slot 0");
            Camera.main.GetComponent<InventoryPositionController>().AddMoney(50);
            Assert.True(Host.Game.HoldJoystick(0f, 1f, 1f));
            string later = State();
            gameManager level = Coordinator();

            Tap("side_icon/otvaranje_menija.png");
            Tap("Load");
            Tap("Slot 5", 3f);
            Assert.True(level == Coordinator() && Shown("Slot 5"), "an empty slot loaded");
            Assert.Equal(later, State());
            Tap("Slot 0");
            WaitForLevel(1, true);
            Assert.Equal(saved, State());

            Host.Game.Start(dataPath);
            Tap("Load");
            Tap("Slot 5", 3f);
            Assert.True(Application.loadedLevel == 0 && Shown("Slot 5"), "an empty slot loaded");
        }

        // Buying autosaves (slot constants.HERO_SAVE_SLOT); after a restart the menu's Continue loads it.
        [Fact]
        public void BuyingAutosavesAndContinueLoadsIt()
        {
            NewGame();
            SplashGone();
            BuyHealthPotion();
            string saved = State();
            Host.Game.Start(dataPath);
            Tap("Continue");
            WaitForLevel(1);
            Assert.Equal(saved, State());
        }

        // Death loads the autosave again: what was gained after it is lost.
        [Fact]
        public void DeathReloadsTheAutosave()
        {
            NewGame();
            SplashGone();
            BuyHealthPotion();
            string saved = State();
            Camera.main.GetComponent<InventoryPositionController>().AddMoney(500);
            Hero().GetComponent<UnitStatHero>().DamageFromThunderbolt(100000);   // a deadly hit
            Assert.True(Hero().GetComponent<UnitStatHero>().UnitIsDead());
            WaitForLevel(1, true);
            Assert.Equal(saved, State());
        }

        // A new game replaces the autosave with an empty one: level 1, the chosen hero, nothing carried.
        [Fact]
        public void NewGameWritesTheEmptySave()
        {
            NewGame();
            SplashGone();
            string fresh = State();
            BuyHealthPotion();
            Host.Game.Start(dataPath);
            NewGame();
            SplashGone();
            Assert.Equal(fresh, State());
            Host.Game.Start(dataPath);
            Tap("Continue");
            WaitForLevel(1);
            Assert.Equal(fresh, State());
        }

        // The level's end ("Quest") does nothing before level 1's quests are done; after them the hero walks into it:
        // level 2's splash, and the hero arrives there with everything he carries; the autosave moves on to level 2.
        [Fact]
        public void LevelEndCrossesWithWhatTheHeroCarries()
        {
            NewGame();
            SplashGone();
            Change();
            string carried = Carried(State());
            EnterLevelEnd();   // before its quests: nothing
            Host.Game.Wait(3f);
            Assert.True(Application.loadedLevel == 1 && !GameObject.Find("gSaveObj").GetComponent<SplashScreen>().enabled, "crossed too early");
            Hero().transform.position = LevelScene.HeroStart;
            Host.Game.Wait(0.2f);
            CrossLevel1();
            Assert.Equal(2, Coordinator().levelNum);
            Assert.Equal(carried, Carried(State()));
            Assert.True(WaitFor(() => Coordinator().getSlotString(constants.HERO_SAVE_SLOT).StartsWith("Level 2 ")), "no autosave on level 2");
        }

        // Level 10's end shows SplashEnd while the hero walks in; letting go of the joystick presses nothing, a tap
        // on its full-screen button brings back the main menu.
        [Fact]
        public void LastLevelEndShowsSplashEndAndItsButtonBringsBackTheMenu()
        {
            NewGame();
            SplashGone();
            SplashScreen splash = GameObject.Find("gSaveObj").GetComponent<SplashScreen>();
            splash.enabled = true;
            splash.StartSplash(10);   // as level 9's end does (NpcDialog)
            WaitForLevel(10, true);
            Camera.main.GetComponent<Quests>().FinishQuest(5);   // the dragons are slain
            System.Func<bool> endShown = () => Player.drawnGUI.Exists(e => e.Key == "" && e.Value.width == Screen.width && e.Value.height == Screen.height);
            Assert.False(endShown());
            Hero().transform.position = GameObject.Find("Quest").transform.position - new Vector3(0, 0, 4);
            Host.Game.Wait(0.5f);
            Assert.True(Host.Game.HoldJoystick(0, 1, 1.5f));
            Assert.True(endShown());
            Host.Game.Wait(1f);
            Assert.True(Application.loadedLevel == 10 && endShown(), "the end did not wait for a tap");
            Host.Game.Tap(Screen.width / 2f, Screen.height / 2f);
            Assert.True(WaitFor(() => Application.loadedLevel == 0 && Shown("New game")), "no main menu");
        }

        string label;

        // Backpack -> potions -> health potion -> Buy, with coins enough (given directly).
        static void BuyHealthPotion()
        {
            InventoryPositionController inv = Camera.main.GetComponent<InventoryPositionController>();
            inv.AddMoney(100);
            Tap("mix/pelrerel_frame.png");
            Tap("side_icon/energy.png");
            Tap("energy/active/health.png");
            Tap("Buy");
            Assert.True(inv.Money() < 100, "nothing bought");
            Tap("mix/pelrerel_frame_sel.png");
        }

        // The hero's own lines of State(): what he carries over a level's end.
        static string Carried(string state)
        {
            string[] own = { "hero ", "stats ", "money ", "bag ", "equipped ", "skills ", "quick ", "keys " };
            return string.Join("\n", state.Split('\n').Where(l => own.Any(l.StartsWith)));
        }

        // Level 1's end: the smith's and the general's quests done (direct calls: the dialogs are tested elsewhere), then the
        // hero steps into the level's end.
        static void CrossLevel1()
        {
            Quests quests = Camera.main.GetComponent<Quests>();
            quests.FinishQuest(2);
            quests.FinishQuest(3);
            quests.ActivateQuest(4);
            EnterLevelEnd();
            WaitForLevel(Coordinator().levelNum + 1, true);
        }

        // The hero stands in the level's end trigger (put there: the walk is tested elsewhere).
        static void EnterLevelEnd()
        {
            Hero().transform.position = GameObject.Find("Quest").transform.position;
            Host.Game.Wait(0.2f);
        }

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

        // Until the level's scene is loaded (again, if asked) and set up.
        static void WaitForLevel(int level, bool again = false)
        {
            gameManager old = again ? Coordinator() : null;
            Assert.True(WaitFor(() => Application.loadedLevel == level && Coordinator() != null && Coordinator() != old && Coordinator().start), "level " + level + " did not start");
            SplashGone();
        }

        // A player waits until the level's splash has faded.
        static void SplashGone()
        {
            Assert.True(WaitFor(() => !GameObject.Find("gSaveObj").GetComponent<SplashScreen>().enabled), "the splash stays");
        }

        // What a player gathers in a level: money, stats, experience and stat points, things in the backpack and on the hero,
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
            hero.GetComponent<HeroInit>().SetGP(5);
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
            PlaseOfCollControlers.SetPositionOfBowLoaders();
            PlaseOfCollControlers.bowLoader.TypeOFBow("ForestBow", false);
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
                string.Format("stats {0} {1} {2} {3} exp {4} {5} health {6} mana {7} points {8}", s.Strength, s.Dexterity, s.Vitality, s.AstralEnergy,
                    s.experienceLevel, s.experiencePoints, s.VitalityPoints, s.AstralPoints, hero.GetComponent<HeroInit>().CheckGP()),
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
                "enemies " + string.Join(",", GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.name + string.Format("@{0:0} {1:0}", e.transform.position.x, e.transform.position.z)).OrderBy(x => x)),
                "props " + string.Join(",", GameObject.FindGameObjectsWithTag("props").Where(c => c.transform.root.tag != "Hero")
                    .Select(c => c.GetComponent<InstantiateCollOnGround>().creatureID + string.Format("@{0:0} {1:0}", c.transform.position.x, c.transform.position.z)).OrderBy(x => x)),
            };
            return string.Join("\n", lines);
        }
    }
}
