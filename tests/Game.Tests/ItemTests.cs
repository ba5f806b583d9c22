// Pick-ups, the backpack, chests, scrolls, rings and keys, in level 1 started from the menu. Items are
// dropped as the game drops them (a dying enemy's or an opened chest's loot: the loaders' "dying" path, the coin pool
// of ExtraCollectables) on the hero's way back from the level's start (-z, clear of level 1's NPCs), and he walks over
// them with the HUD's joystick held down.
using System;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ItemTests : GameTest
    {
        // Puts an item on the ground at (0, -d) as the game's loot does.
        static void Drop(string type, string name, float d)
        {
            float z = -d;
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

        static string BagList()
        {
            string s = "";
            foreach (CurentCollected c in Bag().GetObjectsFromArray()) s += c.nameOfItem + ",";
            return s;
        }

        // The hero walks over a weapon, a second weapon, two armours, a shield, a bow, a potion and coins.
        [Fact]
        public void WalkingOverLootPicksItUp()
        {
            NewGame();
            LanguageManager.Instance.ChangeLanguage("hr");   // what the options page's language button calls
            Drop("Weapon", "BastardSword", 3); Drop("Weapon", "Mace", 6); Drop("Armor", "ChainMailShirt", 9); Drop("Armor", "AmazoneArmor", 12);
            Drop("Shield", "Buckler", 15); Drop("Bow", "PesantBow", 18); Drop("Other", "ManaBottleSmall", 21); Drop("Coins", "5", 24);

            Host.Game.HoldJoystick(0, -1, 1.2f);
            Assert.Equal("BastardSword", PlaseOfCollControlers.weaponLoader.GetWeaponName());   // empty hand: equipped
            Assert.True(Shown("Novo oružje:\nBastardSword"), Host.Game.ListScreen());
            Host.Game.HoldJoystick(0, -1, 6.5f);
            Assert.Equal("ChainMailShirt", PlaseOfCollControlers.armorLoader.GetArmorName());
            Assert.Equal("PesantBow", PlaseOfCollControlers.bowLoader.GetBowName());
            Assert.Equal("EmptyWeapon", PlaseOfCollControlers.weaponLoader.GetWeaponName());    // the bow freed the sword hand
            Assert.Equal("Mace,AmazoneArmor,Buckler,BastardSword,ManaBottleSmall,", BagList());
            Assert.Equal(5, Bag().Money());

            // The coin rises, hides after 2 s and is the pool's next coin when loot drops again.
            Coins coin = UnityEngine.Object.FindObjectOfType<Coins>();
            Host.Game.Wait(2.5f);
            Assert.False(coin.visible);
            Assert.False(coin.renderer.enabled);
            Drop("Coins", "3", 40);
            Assert.True(coin.visible);
            Assert.Equal(-40, coin.transform.position.z);
            Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Coins)));
            Assert.Empty(Player.errors);
        }

        // Each pick-up queues its notice; a tap on the shown notice clears it and the next one shows at once.
        [Fact]
        public void TappingANoticeShowsTheNextAtOnce()
        {
            NewGame();
            Drop("Weapon", "BastardSword", 3); Drop("Weapon", "Mace", 5);
            Host.Game.HoldJoystick(0, -1, 0.9f);
            Assert.True(Shown("New weapon:\nBastardSword") && !Shown("New weapon:\nMace"), Host.Game.ListScreen());
            Tap("quest/quest_ingame.png");
            Assert.True(Shown("New weapon:\nMace"), Host.Game.ListScreen());
            Assert.Empty(Player.errors);
        }

        // The tabs' states, an item's window, Equip, Unequip, a potion drunk, a spell on and off the quick bar.
        [Fact]
        public void BackpackListsEquipsAndDrinks()
        {
            GameObject hero = NewGame();
            Drop("Weapon", "BastardSword", 3); Drop("Shield", "Buckler", 6); Drop("Weapon", "Clymore", 9); Drop("Other", "HealthBottleSmall", 12); Drop("Coins", "10", 15);
            GameObject.Find("LoadCollectables").GetComponent<ExtraCollectables>().InstantiatePergamentOnGround("IrdionBlessing", 0, 0, -18, 0, 0, 0);
            Host.Game.HoldJoystick(0, -1, 6f);
            UnitStatHero stats = hero.GetComponent<UnitStatHero>();
            stats.SetVitalityPoints(stats.GetMaxVitalityPoints() - 40);   // as after a fight

            OpenTab("weapon");
            Assert.True(Shown("weapon/active/bastard_sel.png"));            // worn
            Assert.True(Shown("weapon/active/claymore.png"));               // owned
            Assert.True(Shown("weapon/passive/broadsword_de_sel.png"));     // for sale at 10: affordable
            Assert.True(Shown("weapon/passive/aeterna_de.png"));            // for sale at 35
            Tap("weapon/active/claymore.png");
            Assert.True(Shown("Clymore") && Shown("11-31") && Shown("BastardSword") && Shown("6-11"), Host.Game.ListScreen());

            OpenTab("shield");
            Tap("shield/active/buckler.png");
            Tap("Equip");
            Assert.Equal("Buckler", PlaseOfCollControlers.shieldLoader.GetShieldName());
            Assert.Equal("BastardSword", PlaseOfCollControlers.weaponLoader.GetWeaponName());   // one-handed: both kept
            Assert.Equal("Clymore,HealthBottleSmall,", BagList());

            OpenTab("weapon");
            Tap("weapon/active/bastard_sel.png");
            Tap("Unequip");
            Assert.Equal("EmptyWeapon", PlaseOfCollControlers.weaponLoader.GetWeaponName());
            Assert.Equal("Clymore,HealthBottleSmall,BastardSword,", BagList());

            int health = stats.GetVitalityPoints();
            OpenTab("energy");
            TapNth("energy/active/health_half.png", 0);   // the backpack lists owned potions before those for sale
            Tap("Equip");
            Assert.True(stats.GetVitalityPoints() > health);
            Assert.Equal("Clymore,BastardSword,", BagList());

            Skills skills = Camera.main.GetComponent<Skills>();
            OpenTab("magic");
            Tap("magic/active/irdion_blessing.png");
            Tap("Equip");
            Assert.Contains(skills.GetQuickSkillsArray(), m => m != null && m.id == 1);
            Tap("Unequip");
            Assert.DoesNotContain(skills.GetQuickSkillsArray(), m => m != null && m.id == 1);
            Assert.Empty(Player.errors);
        }

        // Equips an owned item from a backpack tab (bows are on the shield tab).
        static void Equip(string tab, string sprite)
        {
            OpenTab(tab);
            Tap(sprite);
            Tap("Equip");
        }

        static string Worn()
        {
            return PlaseOfCollControlers.weaponLoader.GetWeaponName() + "+" + PlaseOfCollControlers.shieldLoader.GetShieldName() + "+" + PlaseOfCollControlers.bowLoader.GetBowName();
        }

        // The backpack's slot rules: a two-handed weapon frees the shield hand, a shield frees a two-handed weapon, a bow frees
        // both hands, a weapon puts the bow away, armour changes the hero's look and defence.
        [Fact]
        public void EquippingFollowsTheSlotRules()
        {
            GameObject hero = NewGame();
            Drop("Bow", "ForestBow", 3); Drop("Weapon", "BastardSword", 6);   // the sword puts the bow away
            Drop("Armor", "ChainMailShirt", 9); Drop("Shield", "Buckler", 12); Drop("Weapon", "Clymore", 15); Drop("Armor", "AmazoneArmor", 18);
            Host.Game.HoldJoystick(0, -1, 5.5f);
            Assert.Equal("BastardSword++EmptyBow", Worn());
            Assert.Equal("ForestBow,Buckler,Clymore,AmazoneArmor,", BagList());

            Equip("shield", "shield/active/buckler.png");
            Assert.Equal("BastardSword+Buckler+EmptyBow", Worn());
            Equip("weapon", "weapon/active/claymore.png");                 // two-handed
            Assert.Equal("Clymore+EmptyShield+EmptyBow", Worn());
            Assert.Contains("Buckler,", BagList());
            Equip("shield", "shield/active/buckler.png");
            Assert.Equal("EmptyWeapon+Buckler+EmptyBow", Worn());
            Assert.Contains("Clymore,", BagList());
            Equip("weapon", "weapon/active/bastard.png");
            Equip("shield", "arrow/active/forest_bow.png");
            Assert.Equal("EmptyWeapon+EmptyShield+ForestBow", Worn());
            Assert.Contains("BastardSword,", BagList());
            Assert.Contains("Buckler,", BagList());
            Equip("weapon", "weapon/active/bastard.png");
            Assert.Equal("BastardSword+EmptyShield+EmptyBow", Worn());
            Assert.Contains("ForestBow,", BagList());

            UnitStatHero stats = hero.GetComponent<UnitStatHero>();
            Assert.Equal(10, stats.ArmorArmorRating);                        // ChainMailShirt
            Assert.True(hero.transform.Find("Prsluk1").renderer.enabled);
            Equip("armor", "armor/active/leather.png");
            Assert.Equal("AmazoneArmor", PlaseOfCollControlers.armorLoader.GetArmorName());
            Assert.Equal(5, stats.ArmorArmorRating);
            Assert.True(hero.transform.Find("Prsluk0").renderer.enabled);
            Assert.False(hero.transform.Find("Prsluk1").renderer.enabled);
            Assert.Contains("ChainMailShirt,", BagList());
            Assert.Empty(Player.errors);
        }

        // A chest opens and drops its loot, a scroll teaches its spell, a ring and the wolf's skull set HeroKeys.
        [Fact]
        public void ChestsScrollsRingsAndKeys()
        {
            GameObject hero = NewGame();
            ExtraCollectables extras = GameObject.Find("LoadCollectables").GetComponent<ExtraCollectables>();
            extras.InstantiateKovceg("Buckler", false, 0, 0, -5, 0, 0, 0);          // as PropsHandler puts a level's chest
            GameObject chest = Array.Find(GameObject.FindGameObjectsWithTag("props"), p => p.transform.position.z == -5);
            Host.Game.HoldJoystick(0, -1, 1f);         // into the chest's opening trigger
            Assert.True(chest.animation.IsPlaying("OpenChest"));
            Assert.True(WaitFor(() => chest == null, 4f), "the chest did not break");
            Host.Game.HoldJoystick(0, -1, 0.5f);       // over the loot: level 1's chests give a large health potion
            Assert.Equal("Buckler,HealthBottleLarge,", BagList());

            extras.InstantiatePergamentOnGround("Storm", 0, 0, -10, 0, 0, 0);
            extras.InstantiateRingOnGround(0, 0, -14, 0, 0, 0);
            extras.InstantiateSkullKeyOnGround(0, 0, -18, 0, 0, 0);
            Host.Game.HoldJoystick(0, -1, 0.8f);
            Assert.Contains(Camera.main.GetComponent<Skills>().GetSkillsArray(), m => m != null && m.id == 8 && m.unLocked);
            Assert.True(WaitFor(() => Shown("You have learned a new spell:\nStorm"), 10f), Host.Game.ListScreen());
            HeroKeys keys = hero.GetComponent<HeroKeys>();
            Assert.True(keys.GetRingLvl3());
            Assert.False(keys.GetOldGateKey());
            Host.Game.HoldJoystick(0, -1, 0.6f);
            Assert.True(keys.GetOldGateKey());
            Assert.True(WaitFor(() => Shown("You found the skull of the great white wolf!"), 10f), Host.Game.ListScreen());

            // With the skull the level's Shrine opens the old gate (quest progress): set in front of it, he walks in.
            GameObject shrine = GameObject.Find("Shrine");
            hero.transform.position = shrine.transform.position + new Vector3(0, 0, 4);
            Host.Game.HoldJoystick(0, -1, 0.5f);
            Assert.True(GameObject.Find("MetalGate").animation.IsPlaying("OldGate-Open"));
            Assert.Empty(Player.errors);
        }
    }
}
