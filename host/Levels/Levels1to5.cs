// Levels 1-5: the village and the old gate, the skeletons' village, Mirtor's valley, the crypt, the orc cave.
// Quest flow per level: NpcDialog.OnEnter (by object name), Quests, Hud.SetListOfAllQuests (map markers),
// InstantiateCollOnGround (enemy deaths and rewards).
using UnityEngine;

namespace Host
{
    public static partial class Levels
    {
        // 1: Kovac (q1, q3) -> SkeletonGeneral-NPC at the graveyard (q2, Seljanka gives the book) -> Kovac -> Quest
        // (q4, splash 2). Shrine gives q5: the great white wolf (id 14, hidden until q5) drops the skull key; back at
        // the Shrine the MetalGate opens. Also the Merchant, the knife-and-bug task and the archery target.
        static void Level1()
        {
            GameObject merchant = Npc("Merchant", 8, 8);
            Add<TradeCollision>(merchant);
            // The stock in TradePositionController's own format ("name,prefab,type" lines ending in CR LF).
            Add<TradePositionController>(merchant, t => t.itemsToSell = (TextAsset)Resources.Load("Merchant/itemsToSell", typeof(TextAsset)));
            Add<MerchantGUI>(merchant, m =>
            {
                m.TexArmorRating = Tex("GUI/Merchant/ArmorRating");
                m.TexHitPoints = Tex("GUI/Merchant/HitPoints");
                m.TexAttackMod = Tex("GUI/Merchant/AttackMod");
                m.TexDefenceMod = Tex("GUI/Merchant/DefenceMod");
                m.TexQuantity = Tex("GUI/Merchant/Quantity");
                m.Money = Tex("GUI/Merchant/Money");
                m.exitTrade = Tex("GUI/Merchant/Exit");
            });

            Npc("Kovac", 0, 15, 60);
            Npc("Seljanka", -12, 20, 64);
            GameObject general = Npc("SkeletonGeneral-NPC", 30, 45);
            Add<SkeletonGeneralNPCEfect>(general, s => s.fadingEffect = (GameObject)Resources.Load("Extra/SkeletonGeneralFade", typeof(GameObject)));
            Host.Build.Clip(general, "GeneralNPC-magija", 3f, WrapMode.ClampForever, (2.5f, "ActivateEffect"));
            Enemy(4, 40, 55);
            Enemy(4, 44, 51);

            GameObject shrine = Npc("Shrine", -30, -40);
            GameObject key = Host.Build.Obj("Key", shrine.transform, P(-30, -40, 1));
            Add<MeshRenderer>(key);
            key.SetActive(false);
            Gate("MetalGate", -45, -55);
            Enemy(14, -60, -30, "VelikiVuk-NPC1", 5);

            Task("Bonus/BonusTask", "BonusTask", 15, -15);
            Place("Extra/Collectables/TargetLevel1", "TargetLevel1", -15, -10);
            Chest(20, 25, "BroadSword");
            Chest(-25, 30, "", true);

            Pack(17, -40, 60, 3);
            Pack(22, 50, -30, 2);
            Enemy(23, 60, -42);
            End(90, 60);
        }

        // 2: Villager (q1 -> q2) -> kill the three skeleton footmen, then "Prizemna kuca 1" (q2 -> q3) -> Villager
        // (q3 -> q4, reward) -> Quest (splash 3). Barrels burst when the hero comes near. No knife-and-bug task: its
        // BonusHandler sets level 2 up but starts the buttons only on level 1 (BonusHandler.cs:99), so it would throw.
        static void Level2()
        {
            Npc("Villager", 0, 15, 66);
            Spot("Prizemna kuca 1", 40, 40, 6f);
            Enemy(4, 45, 52, "SkeletonFootman1");
            Enemy(4, 50, 47, "SkeletonFootman2");
            Enemy(4, 42, 57, "SkeletonFootman3");

            Barrel(-20, 10);
            Barrel(-23, 13);
            Barrel(-18, 15);
            Scroll("FrostBolt", -30, -20);
            Chest(25, 20, "Tuzakknife");

            Pack(3, -50, 40, 2);
            Enemy(5, -60, 62);
            Enemy(8, 60, -40);
            Enemy(2, 70, 20);
            Enemy(20, -40, -60);
            Pack(22, 30, -60, 2);
            End(100, 80);
        }

        // 3: Mirtor (q1 -> q4, YarsWill scroll) ; Villager2 gives q2: the wolf "malivukTutor" (hidden until q2)
        // drops the ring, Villager2 takes it ; Medical gives q3: the camomile "Kamilica" (shown with q3) ; Quest
        // (after q1: the hero sleeps, splash 4). BonusTask (q5) and the memory task; terrain parts.
        static void Level3()
        {
            Npc("Mirtor", 0, 15, 61);
            Npc("Villager2", -15, 25, 67);
            Enemy(3, -50, 50, "malivukTutor", 2);
            Npc("Medical", 20, 30, 62);
            GameObject camomile = Spot("Kamilica", 60, 60);
            Add<MeshRenderer>(camomile);
            Add<QuestActivate>(camomile, q => { q.subQuestActivated = 3; q.subQuestDeActivated = 3; });

            GameObject bonus = Spot("BonusTask", -20, -20, 3f, "NPC");
            Add<InstantiateCollOnGround>(bonus, i => i.creatureID = 81);
            Task("Bonus/RememberTask", "RememberTask", 20, -25);
            Chest(30, 5, "Pailos");
            Teren("teren-3_load", 5, 6, -120, -100);

            Pack(0, 60, 0, 2);
            Enemy(3, -60, 20);
            Pack(4, 50, -50, 2);
            Enemy(5, -70, 0);
            Enemy(7, -50, -60);
            Enemy(8, -45, -70);
            Enemy(9, -55, -75);
            Enemy(15, 70, -20);
            Enemy(21, 80, 30);
            Enemy(23, -80, 40);
            Obj("stalak", 80, 92);
            End(90, 100);
        }

        // 4: BookTrigger (q1) -> Stalak: the book "knjiga1" (q1 -> q2, YarsPath) -> Mirtor (q2 -> q3) -> the
        // SkeletonGeneral (hidden until q3; its death q3 -> q4) -> Quest (splash 5). The plate puzzle (Camera4level),
        // the crypt doors, terrain parts.
        static void Level4()
        {
            Spot("BookTrigger", 0, 20, 4f);
            GameObject stand = Spot("Stalak", 0, 30, 2f);
            Add<MeshRenderer>(Host.Build.Obj("knjiga1", stand.transform, P(0, 30, 1)));
            Npc("Mirtor", -20, 15);
            Enemy(6, 60, 80, "SkeletonGeneral", 3);

            Task("Bonus/BonusTask", "BonusTask", 20, -20);
            GameObject door = Gate("CryptDoor1", 30, 40, 3f);
            Add<DoorOpenning>(door);
            Area(door, 4f);
            GameObject door2 = Gate("CryptDoor2", 36, 40, 3f);
            Add<DoorOpenning2>(door2);
            Area(door2, 4f);
            Scroll("Thunderbolt", -30, -30);
            Chest(25, 5, "Clymore");
            Teren("teren-3_load", 5, 6, -120, -100);

            Pack(0, 60, 0, 2);
            Enemy(1, 70, 20);
            Enemy(2, 75, -10);
            Enemy(3, -60, 20);
            Pack(4, 50, -50, 2);
            Enemy(7, -50, -60);
            Enemy(8, -45, -70);
            Enemy(9, -55, -75);
            Enemy(10, 80, 50);
            Enemy(20, -70, 60);
            Enemy(22, -80, -20);
            End(100, 100);
        }

        // 5: Villager2 (q1 -> q2) -> Footman; kill the archers Strelac1-3 -> Footman (q2 -> q3, killed-enemies key)
        // -> the password cave (OpenSezameScript opens CaveDoor; its animation event unlocks it) -> Quest (splash 6).
        // The shaman "ork shaman" drops the letter (q5); the orcs' letter tells the password.
        static void Level5()
        {
            Npc("Villager2", 0, 15);
            Npc("Footman", 40, 50);
            Enemy(16, 50, 65, "Strelac1");
            Enemy(16, 55, 60, "Strelac2");
            Enemy(16, 45, 70, "Strelac3");
            Talks(Enemy(1, -50, 60, "ork shaman"));

            GameObject letter = Obj("orcsLetter", 70, 90);
            Add<MeshRenderer>(letter);
            Area(letter, 1.5f);
            Add<OrcsLetterCollision>(letter, o =>
            {
                o.heroPicture = Tex("GUI/Dialog/Hero");
                o.dialogs = new[] { "l5_d3_line1_Hero", "l5_d3_line2_Hero", "l5_d3_line3_Hero" };
                for (int i = 0; i < o.dialogs.Length; i++)
                    o.dialogs[i] = "Hero:" + LanguageManager.Instance.GetTextValue(o.dialogs[i]);
            });

            GameObject cave = Gate("CaveDoor", 90, 112);
            Add<CaveDoor>(cave);
            Host.Build.Clip(cave, "VrataPecine", 3f, WrapMode.Default, (3f, "UnlockPassageToCave"));
            GameObject table = Obj("PasswordTable", 88, 104);
            Area(table, 4f);
            Add<OpenSezameScript>(table, s =>
            {
                s.sezamCave = cave;
                s.texTable = Tex("Extra/SezamTable");
                s.gtEmpty = Tex("Bonus/EmptyButton");
                s.gtSunce = Tex("Bonus/Signs/Sunce");
                s.gtMesec = Tex("Bonus/Signs/Mesec");
                s.gtMunja = Tex("Bonus/Signs/Munja");
                s.gtVatra = Tex("Bonus/Signs/Vatra");
                s.gtOblak = Tex("Bonus/Signs/Oblak");
                s.gtVoda = Tex("Bonus/Signs/Voda");
                s.gtVetar = Tex("Bonus/Signs/Vetar");
                s.gtKamen = Tex("Bonus/Signs/Kamen");
                s.gtZemlja = Tex("Bonus/Signs/Zemlja");
            });

            Task("Bonus/RememberTask", "RememberTask", 20, -20);
            Scroll("ParalysisStiffAsStone", -25, -25);
            Chest(30, 5, "Mace");

            Pack(0, -60, 0, 2);
            Enemy(1, -70, 30);
            Enemy(2, 70, 0);
            Enemy(3, -40, -50);
            Enemy(4, 60, -50);
            Enemy(10, -80, -60);
            Enemy(20, 80, -30);
            Enemy(21, -90, 20);
            Enemy(22, 30, -70);
            End(95, 122);
        }
    }
}
