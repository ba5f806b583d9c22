// NPCs and quests in level 1 and the tutorial overlay, from the program's start.
using System;
using System.Collections.Generic;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class QuestTests : GameTest
    {
        // In Serbian, the hero walks into the smith: his dialog plays (his portrait, the Serbian lines, a tap
        // advances, the HUD comes back after the last), quest 1 finishes and quest 2 starts with the quest button
        // flashing again; the quest page lists the finished quest first, then the open one, with its description.
        [Fact]
        public void TheSmithsDialogPlaysAndMovesTheQuestsOn()
        {
            Tap("Language");
            TapNth("main_menu/exit.png", 1);   // the Serbian flag
            Tap("Nazad");
            Tap("Nova igra");
            Tap("Lako");
            Tap("choose_hero/perxan.png");
            Assert.True(WaitFor(() => LevelStarted(1)));
            Host.Game.Wait(1f);
            Quests quests = Camera.main.GetComponent<Quests>();
            Assert.True(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1));

            // The page stops the flashing that quest 1 started.
            QuestButton();
            Assert.True(Shown("Kovač") && Shown("quest/quest_empty.png") && !Shown("Staro groblje"), Host.Game.ListScreen());
            Tap("mix/quest_icon_sel.png");
            Assert.False(WaitFor(() => Shown("mix/quest_blink.png"), 1f));

            Assert.True(Host.Game.HoldJoystick(0, 1, 4f));   // the smith stands 15 m ahead
            Assert.True(Shown("dialog/Kovac.png") && Shown("Strance! Hvala bogovima što si došao. Naše selo je u velikoj nevolji."), Host.Game.ListScreen());
            Assert.False(Shown("joystick_ball.png"));
            for (int i = 0; i < 9; i++)
                Tap("dialog/background.png");
            Assert.True(Shown("dialog/Kovac.png") && Shown("Vrati mi se kad nešto saznaš. Neka te Irdion čuva!"), Host.Game.ListScreen());
            Tap("dialog/background.png", 0.5f);
            Assert.False(Shown("dialog/background.png"));
            Assert.True(Shown("joystick_ball.png"));
            Assert.True(quests.IsFinishedQuest(1) && quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2));
            Assert.True(WaitFor(() => Shown("mix/quest_blink.png"), 1f));

            QuestButton();
            Rect done = new Rect(), open = new Rect();
            Assert.True(Host.Game.Find("Kovač", out done) && Host.Game.Find("Staro groblje", out open), Host.Game.ListScreen());
            Assert.True(done.y < open.y && Shown("quest/quest_done.png"));
            Tap("Staro groblje");
            Assert.True(Shown("Mrtvi ustaju sa starog groblja. Otkrij ko ih podiže."), Host.Game.ListScreen());
            Assert.Empty(Player.errors);
        }

        // A quest's reward path: at the shrine the hero learns of the great wolf (quest 5 starts, gameManager
        // shows the wolf that waited for it); its death finishes quest 5 and pays (experience, the skull key); back at
        // the shrine the key shows and the metal gate opens.
        [Fact]
        public void TheShrinesQuestShowsTheWolfWhoseDeathOpensTheGate()
        {
            GameObject hero = NewGame();
            Quests quests = Camera.main.GetComponent<Quests>();
            Assert.Null(GameObject.Find("VelikiVuk-NPC1"));
            // The walks are tested elsewhere: the hero is put at each place.
            Vector3 shrine = GameObject.Find("Shrine").transform.position + new Vector3(0, 0, 1.5f);
            hero.transform.position = shrine;
            Host.Game.Wait(0.5f);
            Assert.True(Shown("dialog/hero_perxan.png"), Host.Game.ListScreen());
            Tap("dialog/background.png", 0.5f);
            Assert.True(quests.IsActivateQuest(5) && !quests.IsFinishedQuest(5));
            GameObject wolf = GameObject.Find("VelikiVuk-NPC1");
            Assert.NotNull(wolf);
            Animation gate = GameObject.Find("MetalGate").GetComponent<Animation>();
            Assert.False(gate.IsPlaying("OldGate-Open"));

            // The fight is tested elsewhere: the wolf dies at once.
            UnitStatHero stats = hero.GetComponent<UnitStatHero>();
            int experience = stats.experiencePoints;
            wolf.GetComponent<UnitStat>().KillInstantly();
            Assert.True(quests.IsFinishedQuest(5));
            Assert.Equal(experience + ExperienceConstants.VELIKI_VUK_EXP + ExperienceConstants.OLD_GATE_EXP, stats.experiencePoints);
            hero.transform.position = wolf.transform.position + new Vector3(0, 0, 1);   // where the skull fell
            Host.Game.Wait(0.5f);
            Assert.True(hero.GetComponent<HeroKeys>().GetOldGateKey());

            hero.transform.position = shrine + new Vector3(0, 0, 5);
            Host.Game.Wait(0.3f);
            hero.transform.position = shrine;
            Host.Game.Wait(0.5f);
            Assert.True(GameObject.Find("Shrine").transform.Find("Key").gameObject.activeSelf);
            Assert.True(gate.IsPlaying("OldGate-Open"));
            Assert.Empty(Player.errors);
        }

        // The orc shaman the hero meets drops the orcs' letter; walking over it plays the hero's
        // lines on the letter, and after them the HUD is back. (Level 5's quest list has quests 1-4 only, so the
        // quest 5 that the shaman and the letter start and finish shows nowhere.)
        [Fact]
        public void TheShamansLetterPlaysTheHerosLinesAndGivesTheHudBack()
        {
            GameObject hero = ToLevel(5);
            Vector3 shaman = GameObject.Find("ork shaman").transform.position;
            hero.transform.position = shaman + new Vector3(0, 0, -1);   // the walks are tested elsewhere
            Host.Game.Wait(0.5f);
            GameObject letter = GameObject.Find("Map");
            Assert.NotNull(letter);

            hero.transform.position = letter.transform.position;
            Host.Game.Wait(0.5f);
            Assert.True(Shown("dialog/hero_perxan.png") && Shown(LanguageManager.Instance.GetTextValue("l5_d3_line1_Hero")), Host.Game.ListScreen());
            Assert.False(Shown("joystick_ball.png"));
            for (int i = 0; i < 3 && Shown("dialog/background.png"); i++)
                Tap("dialog/background.png", 0.5f);
            Assert.False(Shown("dialog/background.png"));
            Assert.True(Shown("joystick_ball.png"));
            Assert.True(letter == null);
            Assert.Empty(Player.errors);
        }

        // The tutorial overlay is Explain on "TutorObj" in the tutorial scene (levelNum 0: NpcDialog's and
        // InstantiateCollOnGround's tutorial cases), whose coordinator carries the splash that Skip starts
        // (gameManager.loadLevel looks there first). No scene of the start loads the tutorial (the menu's Tutorial
        // plays a movie), so the test puts both into scene 0, whose coordinator is levelNum 0 as the tutorial's.
        [Fact]
        public void ExplainWalksItsStepsAndSkipStartsLevelOne()
        {
            Host.Build.Add<SplashScreen>(GameObject.Find("GameCoordinator"));
            Explain explain = Host.Build.Add<Explain>(Host.Build.Obj("TutorObj"), e =>
            {
                e.textBox = Scenes.Texture("GUI/Tutorial/TextBox");
                e.leftdownArrow1 = Scenes.Texture("GUI/Tutorial/Arrow1");
                e.leftdownArrow2 = Scenes.Texture("GUI/Tutorial/Arrow2");
            });
            Host.Game.Wait(0.5f);
            Assert.True(Shown("use joystick for movement") && Shown("TextBox") && Shown("skip"), Host.Game.ListScreen());
            // The arrow blinks.
            bool one = false, two = false;
            for (int i = 0; i < 30; i++, Player.Step())
            {
                one |= Shown("Arrow1");
                two |= Shown("Arrow2");
            }
            Assert.True(one && two);
            Rect arrow;
            Assert.True(Host.Game.Find("Arrow1", out arrow) || Host.Game.Find("Arrow2", out arrow));

            // Steps 0-4 move on from outside: the tutorial's villager (NpcDialog) and its first wolf's death call
            // SetProgress, as here.
            explain.SetProgress(1);
            Host.Game.Wait(0.1f);
            Assert.True(Shown("click on text to continue"));
            // From step 5 a step moves on 3 s after the panel it waits for is open (Set...Active, which the tutorial's
            // HUD would call).
            explain.SetProgress(5);
            explain.SetStatsActive();
            Host.Game.Wait(3.2f);
            Assert.True(Shown("OnHero window shows what hero is carrying"), Host.Game.ListScreen());
            Host.Game.Wait(4f);
            Assert.Equal(6, explain.ReturnProgress());   // it waits for the backpack
            explain.SetInventoryActive();
            Host.Game.Wait(3.2f);
            Assert.True(Shown("Selected window shows stats of item you selected"));

            Tap("skip", 0.5f);
            Assert.True(Shown("Level 1") && !Shown("use joystick for movement"), Host.Game.ListScreen());
            Assert.True(WaitFor(() => LevelStarted(1)), "level 1 did not start");
            Assert.Equal("Hero", Hero().name);
            Assert.Null(GameObject.Find("TutorObj"));
            // Step 0's arrow was on the joystick that the level's HUD shows.
            Assert.True(WaitFor(() => Shown("joystick_ball.png")));
            Assert.True(Camera.main.GetComponent<Hud>().Joystick.touchFrame.Contains(arrow.center), arrow.ToString());
            Assert.Empty(Player.errors);
        }

        static void QuestButton()
        {
            Assert.True(Host.Game.Tap("mix/quest_icon.png") || Host.Game.Tap("mix/quest_blink.png"));
            Host.Game.Wait(0.2f);
        }

        // Level 8's army: the footman gives quest 2; the soldier that PotrebnaVojska asks for goes up to the upper
        // town (y = 19.16) when the hero leaves him; the hero finds him there, and PotrebnaVojska then ends quest 2.
        [Fact]
        public void Level8ArmyQuestEndsWhereTheSoldierWent()
        {
            GameObject hero = ToLevel(8);
            Quests quests = Camera.main.GetComponent<Quests>();
            foreach (string npc in new[] { "FootmanDonjiGrad", "PotrebnaVojska", "VojnickaZelja", "VojnickaZeljaNasao", "PotrebnaVojskaKraj" })
            {
                Vector3 at = GameObject.Find(npc).transform.position;
                hero.transform.position = new Vector3(at.x, 0, at.z);   // the walks are tested elsewhere
                Host.Game.Wait(0.5f);
                while (Shown("dialog/background.png"))
                    Tap("dialog/background.png");
                hero.transform.position += new Vector3(8, 0, 0);
                Host.Game.Wait(0.5f);
            }
            Assert.True(quests.IsFinishedQuest(2));
            Assert.Empty(Player.errors);
        }
    }
}
