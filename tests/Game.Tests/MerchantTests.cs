// Buying (the backpack's lists, the level's OnGUI merchant) and gems and purchases, in the free edition on its
// phone (Google Play; Fortumo where said), started from the menu. The hero's money is set directly where the test needs
// a sum (as if earned); the billing stand-ins answer every purchase unpaid.
using System;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MerchantTests : GameTest
    {
        static bool InBag(string item)
        {
            foreach (CurentCollected c in Bag().GetObjectsFromArray())
                if (c.nameOfItem == item) return true;
            return false;
        }

        static SkillCollect Spell(int id)
        {
            return Array.Find(Camera.main.GetComponent<Skills>().skills, s => s.GetComponent<SkillCollect>().id == id).GetComponent<SkillCollect>();
        }

        // A coin brings the money to a price (the hints), then Buy on an item and on a spell; the game autosaves.
        [Fact]
        public void BuyingFromTheBackpackLists()
        {
            NewGame();
            Bag().money = 9;
            GameObject.Find("LoadCollectables").GetComponent<ExtraCollectables>().InstantiateCoinsOnGround(1, 0, 0.5f, -3, 0, 0, 0);
            Host.Game.HoldJoystick(0, -1, 1f);
            Assert.True(WaitFor(() => Shown("You can buy a new weapon:\nBroadSword"), 20f), Host.Game.ListScreen());
            Bag().money = 30;

            OpenTab("weapon");
            Tap("weapon/passive/broadsword_de_sel.png");                    // for sale and affordable
            Tap("Buy");
            Assert.Equal(20, Bag().Money());                                  // ReturnItemData.ReturnPrice: 10
            Assert.True(InBag("BroadSword"));
            heroSaveClass save = new heroSaveClass();
            Assert.True(save.Load(constants.HERO_SAVE_SLOT));
            Assert.Equal(20, save.GetMoney());

            SkillCollect devineTouch = Spell(2);
            Assert.False(devineTouch.unLocked);
            OpenTab("magic");
            Tap("magic/passive/devine_touch_de_sel.png");
            Tap("Buy");
            Assert.Equal(20 - devineTouch.price, Bag().Money());
            Assert.True(devineTouch.unLocked);
            Assert.Empty(Player.errors);
        }

        // Too little money shows "not enough money" and changes nothing (an item, then a spell).
        [Fact]
        public void TooLittleMoneyBuysNothing()
        {
            NewGame();
            Bag().money = 12;
            OpenTab("weapon");
            Tap("weapon/passive/aeterna_de.png");                            // 35 coins
            Tap("Buy");
            Assert.True(Shown("Not enough gold coins! Get gems in the market and exchange them for coins."), Host.Game.ListScreen());
            Assert.Equal(12, Bag().Money());
            Assert.Equal(0, Bag().GetNumberOfItems());

            OpenTab("magic");
            Tap("magic/passive/storm_de.png");
            Tap("Buy");
            Assert.Equal(12, Bag().Money());
            Assert.False(Spell(8).unLocked);
            Assert.Empty(Player.errors);
        }

        // The i-th item button of the merchant's list (its icons have no texture: the buttons draw no name).
        static void TapMerchantItem(int i)
        {
            int n = -1;
            foreach (var e in Player.drawnGUI)
                if (e.Key == "" && e.Value.width < 200 && ++n == i)
                {
                    Host.Game.Tap(e.Value.x + e.Value.width / 2, e.Value.y + e.Value.height / 2);
                    Host.Game.Wait(0.1f);
                    return;
                }
            Assert.Fail("no item " + i);
        }

        // Walking into the level's "Merchant" opens his OnGUI window; Buy takes an item of his stock for its price.
        [Fact]
        public void TheMerchantSellsFromHisStock()
        {
            NewGame();
            TradePositionController stock = GameObject.Find("Merchant").GetComponent<TradePositionController>();
            Host.Game.HoldJoystick(0.7f, 0.7f, 2f);                         // to the merchant, near the start
            Assert.True(Shown("Selected MItem") && Shown("exit"), Host.Game.ListScreen());
            Bag().money = 45;

            TapMerchantItem(0);                                               // BroadSword, 10 coins
            Tap("Buy");
            Assert.Equal(35, Bag().Money());
            Assert.True(InBag("BroadSword"));

            Tap("Armor");
            TapMerchantItem(1);                                               // ChainMailShirt (prefab ChainArmor), 40 coins
            Assert.True(Shown("40"), Host.Game.ListScreen());
            Tap("Buy");
            Assert.Equal(35, Bag().Money());                                  // too little: nothing changes
            Assert.Equal(8, stock.GetObjectsFromArray().Count);
            Bag().money = 40;
            TapMerchantItem(1);
            Tap("Buy");
            Assert.Equal(0, Bag().Money());
            Assert.True(InBag("ChainMailShirt"));
            Assert.Equal(7, stock.GetObjectsFromArray().Count);
            Tap("exit");
            Assert.False(Shown("Selected MItem"));
            Assert.Empty(Player.errors);
        }

        static int Gems() { return PlayerPrefs.GetInt("MoneyFromStore"); }

        // The exchange page (the HUD's gem) turns a gem into 5 coins; with no gems left it says so.
        [Fact]
        public void ExchangingGemsForCoins()
        {
            NewGame();
            int gems = Gems();
            Assert.True(gems > 0);                                            // a new install's gift
            Tap("gem.png");
            for (int i = 0; i < gems; i++)
                Tap("Exchange");
            Assert.Equal(0, Gems());
            Assert.Equal(5 * gems, Bag().Money());
            Tap("Exchange");
            Assert.True(Shown("Not enough gems!"), Host.Game.ListScreen());
            Assert.Equal(5 * gems, Bag().Money());
            Assert.Empty(Player.errors);
        }

        // Unpaid: on the Google Play path the heroine, the dwarf, Restore and "Get gems" start the billing
        // activity; it answers nothing, so nothing is unlocked or added.
        [Fact]
        public void GooglePlayPurchasesStayUnpaid()
        {
            Tap("New game");
            Tap("Easy");
            Tap("choose_hero/sonya_passive.png");
            Tap("choose_hero/mirlan_passive.png");
            Tap("Restore purchases");
            Tap("choose_hero/perxan.png");
            Assert.True(WaitFor(() => LevelStarted(1)));
            Host.Game.Wait(1f);
            int gems = Gems();
            Tap("gem.png");
            Tap("Get gems", 3f);
            Assert.Equal(new[] { "GooglePlay store", "GooglePlay store", "GooglePlay store", "GooglePlay store" }, BillingStandIn.purchaseRequests);
            Assert.Equal(0, PlayerPrefs.GetInt("HeroineUnlocked"));
            Assert.Equal(0, PlayerPrefs.GetInt("DwarfUnlocked"));
            Assert.Equal(gems, Gems());
            Assert.Equal(0, Bag().Money());
            Assert.Equal("Hero", Hero().name);
            Assert.Empty(Player.errors);
        }

        // Unpaid: in the Fortumo edition the same buttons go through ReturnFromBilling to Fortumo's mp SDK, which
        // bills nothing; Restore (and its premium-SMS lookup at the game portal) grants nothing.
        [Fact]
        public void FortumoPurchasesStayUnpaid()
        {
            constants.FORTUMO = true;                                         // what VersionSelection sets for that edition
            try
            {
                Tap("New game");
                Tap("Easy");
                Tap("choose_hero/sonya_passive.png");
                Tap("fortumo/in_app.png");
                Tap("fortumo/7.png");
                Tap("choose_hero/mirlan_passive.png");
                Tap("fortumo/in_app.png");
                Tap("fortumo/8.png");
                Tap("Restore purchases", 3f);
                Tap("choose_hero/perxan.png");
                Assert.True(WaitFor(() => LevelStarted(1)));
                Host.Game.Wait(1f);
                int gems = Gems();
                Tap("gem.png");
                Tap("Get gems");
                Tap("fortumo/in_app.png");
                Tap("fortumo/gems.png", 5f);
                Assert.Equal(new[] { "Fortumo " + constants.SERVICE_PRODUCT_NAME_GIRL, "Fortumo " + constants.SERVICE_PRODUCT_NAME_DWARF, "Fortumo " + constants.SERVICE_PRODUCT_NAME_GEMS }, BillingStandIn.purchaseRequests);
                Assert.Equal(0, PlayerPrefs.GetInt("HeroineUnlocked"));
                Assert.Equal(0, PlayerPrefs.GetInt("DwarfUnlocked"));
                Assert.Equal(gems, Gems());
                Assert.Equal("Hero", Hero().name);
                Assert.Empty(Player.errors);
            }
            finally
            {
                constants.FORTUMO = false;
            }
        }
    }
}
