// The Facebook post, the score to the game portal, the top ten, ads, analytics and push through their stand-ins.
// The portal stand-in is a real local HTTP server at the game's default address (127.0.0.1:8787) and the game's WWW
// answers asynchronously, so these tests step the game until the answer came, in wall-clock time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ServiceTests : GameTest
    {
        static bool WaitReal(Func<bool> condition, double seconds = 15)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                    return false;
                Player.Step();
                Thread.Sleep(2);
            }
            return true;
        }

        static int PortalScores()
        {
            lock (GamePortal.scores)
                return GamePortal.scores.Count;
        }

        // In-game menu -> Stats -> Post to Facebook: the screenshot question.
        static void OpenFacebookPage()
        {
            Tap("side_icon/otvaranje_menija.png");
            Tap("Stats");
            Tap("Post to Facebook");
            Assert.True(Shown("Post with a screenshot"), Host.Game.ListScreen());
        }

        // Without art the question's Back button lies over the upper half of the Yes button: tap the Yes button low.
        static void TapYes()
        {
            Rect yes;
            Assert.True(Host.Game.Find("Post with a screenshot", out yes));
            Rect button = Host.Game.ScreenItems().Find(e => e.Key == "main_menu/exit.png" && e.Value.Contains(yes.center)).Value;
            Host.Game.Tap(button.center.x, button.yMax - 2);
            Host.Game.Wait(0.2f);
        }

        // The level HUD's top-ten text with this text, or null.
        static UITextInstance TopTenText(string text)
        {
            ArrayList list = (ArrayList)typeof(Hud).GetField("topTenList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LevelHud());
            foreach (object o in list)
                if (o is UITextInstance && ((UITextInstance)o).text == text)
                    return (UITextInstance)o;
            return null;
        }

        [Fact]
        public void PostScreenshotSendsScorePaysLikeOnceAndTopTenListsIt()
        {
            GamePortal.Clear();
            Host.Game.StartPortal();   // as the program starts it
            try
            {
                NewGame();
                string score = Hero().GetComponent<UnitStatHero>().GetScore();
                FB.likes.Add(constants.PELREREL_FUN_PAGE_ID);
                FB.profile["first_name"] = "Alexandra";
                FB.profile["last_name"] = "Montgomery";
                int gems = PlayerPrefs.GetInt("MoneyFromStore");

                // Yes: the screenshot (ReadPixels -> PNG -> "ScreenshotNew") is posted, the score reaches the portal,
                // whose rank shows, and the fan-page like is rewarded.
                OpenFacebookPage();
                TapYes();
                Tap("Take a screenshot");
                Assert.True(WaitReal(() => PortalScores() == 1 && PlayerPrefs.GetInt("PlayerLikedFunPage") == 1), "no score at the portal");
                Assert.True(WaitFor(() => Shown("Thank you for liking our fan page!\nYour reward is " + constants.PELREREL_FUN_PAGE_LIKE_REWARD_GEMS + " gems"), 1f));
                Assert.True(FB.IsLoggedIn && FB.scope == "publish_actions");
                Assert.True(WaitReal(() => Shown("Your position on the leaderboard: \n1")), Host.Game.ListScreen());
                byte[] png = Convert.FromBase64String(PlayerPrefs.GetString("ScreenshotNew"));
                Assert.Equal("\x89PNG", System.Text.Encoding.Latin1.GetString(png, 0, 4));
                FB.Post photo = FB.posts.Find(p => p.query == "me/photos");
                Assert.Equal(png, photo.image);
                Assert.Equal("My score in the game is " + score, photo.fields["message"]);
                lock (GamePortal.scores)
                    Assert.Equal(new[] { "Alexandra", score }, new[] { GamePortal.scores[0]["name"], GamePortal.scores[0]["score"] });
                Assert.Equal(gems + constants.PELREREL_FUN_PAGE_LIKE_REWARD_GEMS, PlayerPrefs.GetInt("MoneyFromStore"));

                // No: the stored picture is posted; the like is not paid again.
                FB.posts.Clear();
                OpenFacebookPage();
                Tap("Post without a screenshot");
                Assert.True(WaitReal(() => PortalScores() == 2), "no second score");
                Assert.Equal(Convert.FromBase64String(PlayerPrefs.GetString("Screenshot")), FB.posts.Find(p => p.query == "me/photos").image);
                Assert.Equal(gems + constants.PELREREL_FUN_PAGE_LIKE_REWARD_GEMS, PlayerPrefs.GetInt("MoneyFromStore"));

                // Top ten: the portal's board (with another player's lower score), best first; the name cut to 14
                // characters, the first row red.
                lock (GamePortal.scores)
                    GamePortal.scores.Add(new Dictionary<string, string> { { "id", "2" }, { "name", "Ana" }, { "surname", "Bee" }, { "score", "-1" } });
                OpenFacebookPage();
                Tap("Top ten players");
                Assert.True(WaitReal(() => Shown("Alexandra Mont..") && Shown("Ana Bee")), Host.Game.ListScreen());
                Assert.Equal(Color.red, TopTenText("Alexandra Mont..").color);
                Assert.Equal(Color.white, TopTenText("Ana Bee").color);
            }
            finally
            {
                GamePortal.Stop();
            }
        }

        [Fact]
        public void TopTenWithoutThePortalSaysNoInternetConnection()
        {
            GamePortal.Stop();
            NewGame();
            OpenFacebookPage();
            Tap("Top ten players", 0f);
            Assert.True(WaitReal(() => Shown("No internet connection.")), Host.Game.ListScreen());
            Tap("Exit");
            Assert.True(Shown("joystick_ball.png"), "the HUD did not come back");
        }

        [Fact]
        public void BannerInterstitialFlurryAndPushReachTheirStandIns()
        {
            // Main menu: banner up, push registered once, the app status logged.
            Assert.True(GoogleMobileAdsDemoScript.bannerVisible);
            Assert.True(InfobipPush.initialized && InfobipPush.IsRegistered());
            Assert.Equal("new user", InfobipPush.registrationData.UserId);
            Assert.Contains(FlurryManager.events, e => e.Key == "AppStatus" && e.Value["Language"].Equals("English"));

            GameObject hero = NewGame();
            Assert.False(GoogleMobileAdsDemoScript.bannerVisible);
            Assert.Contains(FlurryManager.events, e => e.Key == "Main_Menu_Start_New_Game");
            Assert.Contains(FlurryManager.events, e => e.Key == "LevelDataPart1: 1");

            // Death in the free edition (after the level's splash has faded): the interstitial shows, the autosave
            // loads, and play goes on.
            Host.Game.Wait(4f);
            hero.GetComponent<UnitStatHero>().DamageFromThunderbolt(100000);
            Assert.True(WaitFor(() => GoogleMobileAdsDemoScript.interstitialsShown == 1, 5f), "no interstitial");
            Assert.Equal(1, GoogleMobileAdsDemoScript.interstitialsRequested);
            Assert.True(WaitFor(() => Coordinator() != null && Coordinator().start && Hero() != null && Hero() != hero), "the autosave did not load");
            Host.Game.Wait(1f);
            Vector3 start = Hero().transform.position;
            Assert.True(Host.Game.HoldJoystick(0f, 1f, 1f));
            Assert.True(Vector3.Distance(start, Hero().transform.position) > 0.5f, "the hero does not move");
        }
    }
}
