// The start and main menu, language, new game, options and exit: from scene 0 through the player's taps.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test starts at the menu and checks results through PlayerPrefs, the texts and sprites
    /// on screen (Shown), and Player.quitRequested and Player.errors.
    /// </summary>
    public class MenuTests : GameTest
    {
        [Fact]
        public void StartWritesDefaultsShowsMenuAndExitQuits()
        {
            // Every default key only has to exist. Just two values are checked below: music is on
            // and the heroine is locked.
            foreach (string key in new[] { "MusicInBackgroundEnabled", "SoundEffectsEnabled", "HeroineUnlocked", "DwarfUnlocked", "MoneyFromStore", "Screenshot", "PlayerLikedFunPage" })
                Assert.True(PlayerPrefs.HasKey(key), key);
            Assert.Equal(1, PlayerPrefs.GetInt("MusicInBackgroundEnabled"));
            Assert.Equal(0, PlayerPrefs.GetInt("HeroineUnlocked"));
            foreach (string item in new[] { "New game", "Continue", "Load", "Language", "Exit" })
                Assert.True(Shown(item), item);

            Tap("Exit");
            // The quit is observed through Player.quitRequested, and Player.errors must still be
            // empty afterwards.
            Assert.True(Player.quitRequested);
            Assert.Empty(Player.errors);
        }

        [Fact]
        public void LanguagePageSwitchesEveryTextAndTheNextStartKeepsIt()
        {
            Tap("Language");
            // The three buttons share one sprite; Croatian and Serbian carry flag art, English its name.
            TapNth("main_menu/exit", 0);
            AssertTextsFrom("hr", "Jezik", "Natrag");
            TapNth("main_menu/exit", 1);
            AssertTextsFrom("sr", "Jezik", "Nazad");
            Tap("English");
            AssertTextsFrom("en", "Language", "Back");
            // Croatian is chosen again so that Natrag (Croatian for Back) returns to the main
            // menu, whose titles must then come from the hr file too.
            TapNth("main_menu/exit", 0);
            Tap("Natrag");
            AssertTextsFrom("hr", "Glavni izbornik", "Nova igra", "Izlaz");

            // A restart with the same dataPath must keep the language. The main menu comes back in
            // Croatian, with its Continue and Load entries included.
            Host.Game.Start(dataPath);
            AssertTextsFrom("hr", "Glavni izbornik", "Nova igra", "Nastavi", "Učitaj", "Jezik", "Izlaz");
        }

        [Fact]
        public void NewGameSetsDifficultyAndStartsLevelOneWithTheChosenHero()
        {
            Tap("New game");
            Tap("Hard");
            // Hard is stored as LEVEL_HARDNESS 2 before any hero is chosen.
            Assert.Equal(2, constants.LEVEL_HARDNESS);
            Tap("choose_hero/perxan.png");
            Assert.True(WaitFor(() => LevelStarted(1)), "level 1 did not start");
            SplashScreen splash = GameObject.Find("gSaveObj").GetComponent<SplashScreen>();
            Assert.True(WaitFor(() => !splash.enabled, 10f), "the splash did not fade");

            // The perxan sprite gives hero type 0, read back from the gameRecord on gSaveObj.
            Assert.Equal(0, GameObject.Find("gSaveObj").GetComponent<gameRecord>().GetHeroType());
            // Substring(0, 7) takes exactly "Level 1". It would throw if the slot string were
            // shorter than seven characters.
            Assert.Equal("Level 1", Coordinator().getSlotString(constants.HERO_SAVE_SLOT).Substring(0, 7));
            // Starting a new game writes no hero save file. Only Save and exit, checked in the
            // options test below, writes one.
            Assert.False(File.Exists(Path.Combine(dataPath, "heroSave" + constants.HERO_SAVE_SLOT + constants.SAVEGAME_EXT)));
            GameObject[] heroes = GameObject.FindGameObjectsWithTag("Hero");
            Assert.Single(heroes);
            Assert.Equal("Hero", heroes[0].name);
            foreach (string item in new[] { "joystick_ball.png", "mix/Attack_button_passive.png", "mix/map.png", "side_icon/otvaranje_menija.png" })
                Assert.True(Shown(item), item + "\n" + Host.Game.ListScreen());
            Assert.Empty(Player.errors);
        }

        [Fact]
        public void LockedHeroesAskTheStoreWhichAnswersUnpaid()
        {
            Tap("New game");
            Tap("Easy");
            Tap("choose_hero/sonya_passive.png");
            Tap("choose_hero/mirlan_passive.png");
            Assert.Equal(new[] { "GooglePlay store", "GooglePlay store" }, BillingStandIn.purchaseRequests);
            Host.Game.Wait(2f);
            Assert.Equal(0, PlayerPrefs.GetInt("HeroineUnlocked"));
            Assert.Equal(0, PlayerPrefs.GetInt("DwarfUnlocked"));
            // Loaded level 0 means the game is still on the menu scene, because no unpaid hero
            // starts a level.
            Assert.Equal(0, Application.loadedLevel);
            Assert.True(Shown("choose_hero/sonya_passive.png") && Shown("choose_hero/mirlan_passive.png"));
        }

        [Fact]
        public void MenuPausesOptionsAreKeptAndSaveAndExitSaves()
        {
            NewGame();
            ForCamera camera = Hero().GetComponent<ForCamera>();
            bool auto = camera.GetAutoCamera();
            Tap("side_icon/otvaranje_menija.png");
            // A timeScale near zero shows that opening the menu pauses the game.
            Assert.True(Time.timeScale < 0.01f);
            Tap("Options");
            // The test taps whichever button flips the current camera mode, so it works with
            // either default.
            Tap(auto ? "Manual" : "Auto");
            Assert.Equal(!auto, camera.GetAutoCamera());
            AudioSource music = Camera.main.GetComponent<CameraAudio>().audio;
            Assert.True(music.isPlaying);
            // Music and sound: the "Off" buttons, in that order on the page.
            TapNth("Off", 0);
            TapNth("Off", 1);
            Assert.Equal(0, PlayerPrefs.GetInt("MusicInBackgroundEnabled"));
            Assert.Equal(0, PlayerPrefs.GetInt("SoundEffectsEnabled"));
            Assert.False(music.isPlaying);
            Tap("Credits");
            Assert.True(Shown(constants.CREDITS), Host.Game.ListScreen());
            Tap("Back");
            Tap("Back");
            Tap("Exit");
            Tap("Save and exit");
            Assert.True(Player.quitRequested);
            Assert.True(File.Exists(Path.Combine(dataPath, "heroSave" + constants.HERO_SAVE_SLOT + constants.SAVEGAME_EXT)));

            // The next start honours the choices (CameraAudio reads them through the Hud).
            Host.Game.Start(dataPath);
            CameraAudio audio = GameObject.Find("GameCoordinator").GetComponent<CameraAudio>();
            // After the restart both flags are false, and the music does not start.
            Assert.False(audio.musicON || audio.soundEffectsON);
            Assert.False(audio.audio.isPlaying);
            Assert.Empty(Player.errors);
        }

        // The named texts are shown, and every shown text is a text of that language's file (or blank).
        static void AssertTextsFrom(string language, params string[] expected)
        {
            // The set is seeded with the blank string, so empty labels pass the check.
            HashSet<string> texts = new HashSet<string> { "" };
            // A line counts only if its '=' comes after at least one character and the line does
            // not start with '#'. The text is everything after the first '=', with a trailing '\r'
            // removed for CRLF files and literal \n turned into newlines. For example,
            // "back=Natrag\r" gives "Natrag".
            foreach (string line in ((TextAsset)Resources.Load("Languages/" + language, typeof(TextAsset))).text.Split('\n'))
                if (line.IndexOf('=') > 0 && !line.StartsWith("#"))
                    texts.Add(line.Substring(line.IndexOf('=') + 1).TrimEnd('\r').Replace("\\n", "\n"));
            // Entries ending in .png are sprites, so only the remaining entries are checked as
            // texts.
            foreach (KeyValuePair<string, Rect> e in UI.listShown())
                if (!e.Key.EndsWith(".png"))
                    Assert.True(texts.Contains(e.Key), language + ": not from its file: " + e.Key);
            foreach (string text in expected)
                Assert.True(Shown(text), language + ": " + text + "\n" + Host.Game.ListScreen());
        }
    }
}
