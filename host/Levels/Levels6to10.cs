// Levels 6-10: the spiders' caves, the orc camp, the lower and upper town, the old forge, the dragon's halls.
using UnityEngine;

namespace Host
{
    public static partial class Levels
    {
        // 6: the map (q4, with the map hidden until then) ; the spider boss (its death q1 -> q2) -> Quest (splash 7).
        // BonusTask (q3), the plate puzzle (Camera6level) that drops the tunnel stone (OpenTunel, IndianaJones), a
        // crypt door.
        static void Level6()
        {
            GameObject map = Place("Extra/Collectables/Map", "Map", 0, 15);
            Add<NPCCollision>(map);
            Enemy(11, 60, 80, "SpiderBlackBoss");

            GameObject bonus = Spot("BonusTask", -20, 20, 3f, "NPC");
            Add<InstantiateCollOnGround>(bonus, i => i.creatureID = 81);
            Task("Bonus/BonusTask", "BonusTask", 20, -20);
            Place("Extra/Collectables/OpenTunel", "OpenTunel", 40, -40);
            Place("Extra/Collectables/IndianaJones", "IndianaJones", 40, -30);
            GameObject door = Gate("CryptDoor", -40, 40, 3f);
            Add<OpenDoorScript>(Host.Build.Box("DoorTrigger", door.transform, new Vector3(4, 2, 4), true, new Vector3(0, 1, -2)).gameObject);
            Chest(25, 5, "Orknose");

            Pack(7, -60, -20, 2);
            Pack(8, 60, -20, 2);
            Enemy(9, -70, 60);
            Enemy(10, 80, 20);
            Pack(12, -50, -70, 2);
            Enemy(13, 50, -70);
            End(100, 100);
        }

        // 7: OrkRatnikNpc (q1) -> OpenGateCollision opens the camp gate (Gate1, Gate kontra 1) -> the ogre
        // "OgrQuest" (death: gate closes, q1 -> q5) -> Gate1 (q3, q4) ; Ograda1 (q2): the barrel with the fire holds
        // the map ; the lever task shows "Poluga" (q4) ; the catapult "OgreShovelQuest" (q3) breaks "OrcGate" ->
        // Quest (splash 8).
        static void Level7()
        {
            Npc("OrkRatnikNpc", 0, 15);
            GameObject gate1 = Spot("Gate1", 27, 46);
            Add<Animation>(gate1);
            GameObject gate2 = Spot("Gate kontra 1", 33, 46);
            Add<Animation>(gate2);
            GameObject opener = Spot("OpenGateCollision", 30, 38, 4f);
            Add<OpenGate>(opener, o => { o.gate1 = gate1; o.gate2 = gate2; o.Letter = Tex("Extra/OrcLetter"); });
            Enemy(19, 30, 62, "OgrQuest");
            Talks(Enemy(18, -40, 60, "OrkGeneral2"));
            Talks(Enemy(18, -60, 90, "OrkGeneralGrad"));

            GameObject lever = Obj("Poluga", 60, 40);
            Add<Animation>(lever);
            Area(lever, 3f).enabled = false;
            Add<NPCCollision>(lever);
            Add<SkinnedMeshRenderer>(Host.Build.Obj("polySurface1", lever.transform, P(60, 40, 1))).enabled = false;
            Task("Bonus/BonusTask", "BonusTask", 55, 30);

            Spot("Ograda1", -30, 20, 4f);
            GameObject barrels = Obj("BarrelsWithHealth", -36, 26);
            for (int i = 0; i < 4; i++)
                Barrel(-36 + 2 * i, 26, barrels.transform, "bure" + (i + 1));
            Add<BarrelWithHealth>(barrels);

            GameObject catapult = Obj("OgreShovelQuest", 70, 70);
            Add<Animation>(catapult);
            Area(catapult, 4f);
            Transform arm = catapult.transform;
            foreach (string joint in new[] { "joint3", "joint4", "lopata" })
                arm = Host.Build.Obj(joint, arm, P(70, 70, 3)).transform;
            GameObject ball = Host.Build.Obj("Djule", arm, P(70, 70, 3.5f));
            Add<MeshRenderer>(ball);
            Add<SphereCollider>(ball);
            Add<Rigidbody>(ball, r => r.useGravity = false);
            Transform shot = Host.Build.Obj("DjuleGatePos", catapult.transform, P(80, 97.5f, 2)).transform;
            Transform view = Host.Build.Obj("CameraCatapultPos", catapult.transform, P(75, 85, 6)).transform;
            Add<OrcShovelCatapult>(catapult, c => { c.djuleGatePos = shot; c.cameraCatapultPosition = view; });
            Host.Build.Clip(catapult, "Catapult", 2.5f, WrapMode.Default, (1.5f, "Fire"));

            GameObject orcGate = Gate("OrcGate", 80, 100);
            orcGate.GetComponent<BoxCollider>().size = new Vector3(8, 5, 2);
            Add<ExitGateLevel7>(orcGate);
            Scroll("IrdionHammer", -20, -20);
            Chest(25, 5, "ZmijskiCar");

            Pack(0, -60, 0, 3);
            Enemy(2, 70, -10);
            Enemy(18, 60, -50);
            Enemy(19, -80, -60);
            End(90, 120);
        }

        // 8: FootmanDonjiGrad (q1 -> q2, q3, q4): the army (PotrebnaVojska, VojnickaZelja, its PotrebnaVojska trigger
        // opens MetalGate), the stores (ZalihePriKraju, Gorna), the thieves (PronadjiLopove, Lopovi, UkradeniPredmet,
        // UkradenoZlato) -> FootmanGornjiGrad opens VrataGornjiGrad (q5 -> q6, q7) -> KraljuNiTraga, OPelrerelu with
        // the book (Knjiga) -> KakoPobeditiVharaga (q8 -> q9, UlaznaVrata opens) -> kill OrkGeneral1-2 -> Quest.
        static void Level8()
        {
            Npc("FootmanDonjiGrad", 0, 15);
            Npc("PotrebnaVojska", 20, 25, 72);
            GameObject soldier = Npc("VojnickaZelja", -30, 40);
            Add<PotrebnaVojska>(soldier);
            // PotrebnaVojska moves him up to y = 19.16 (terrain there, none here): his trigger reaches down to the ground.
            BoxCollider talk = soldier.GetComponent<BoxCollider>();
            talk.center = new Vector3(0, -9, 0);
            talk.size = new Vector3(3, 22, 3);
            Gate("MetalGate", -40, 60);
            GameObject ogre = Obj("OgrQuest", -45, 66);
            Add<Animation>(ogre);
            Add<MeshRenderer>(ogre);

            Npc("ZalihePriKraju", 40, 30, 73);
            Npc("Gorna", 60, 50);
            Npc("PronadjiLopove", -20, -20);
            GameObject thieves = Spot("Lopovi", -50, -40, 4f);
            Add<MeshRenderer>(thieves);
            Add<QuestActivate>(thieves, q => q.subQuestActivated = 4);
            Npc("UkradeniPredmet", -40, -28, 65);
            Npc("UkradenoZlato", -46, -50, 70);

            Npc("FootmanGornjiGrad", 0, 60);
            GameObject upperGate = Obj("VrataGornjiGrad", 0, 70);
            Area(upperGate, 6f);
            GameObject gateLeaf = Gate("VrataGornjiGradKrilo", 0, 72);
            Add<OpenGate8>(upperGate, g => g.gate = gateLeaf);
            Npc("KraljuNiTraga", -10, 90, 69);
            Npc("OPelrerelu", 10, 90, 68);
            Npc("KakoPobeditiVharaga", 0, 100, 71);
            Gate("UlaznaVrata", 0, 112);
            Spot("Knjiga", 30, 80);
            Place("Extra/Collectables/Bunar", "Bunar", 20, 60);

            Enemy(18, 10, 125, "OrkGeneral1");
            Enemy(18, -10, 125, "OrkGeneral2");
            Task("Bonus/RememberTask", "RememberTask", 30, -30);
            Chest(25, 5, "OrlujskiCar");

            Pack(0, 70, 0, 3);
            Enemy(19, -80, 30);
            Enemy(0, 60, 100);
            End(0, 140);
        }

        // 9: Kovac (q1 -> q3) ; MetalGate (q2) -> specialWeapon ; the talking SkeletonGeneral, Ogr and
        // SkeletonGeneral1 (q3 -> q4; its death opens the portal) -> Quest, a portal whose collider CheckPortal turns on
        // (splash 10).
        static void Level9()
        {
            Npc("Kovac", 0, 15);
            Npc("MetalGate", 30, 40);
            Npc("specialWeapon", 40, 55);
            Talks(Enemy(6, -40, 60, "SkeletonGeneral"));
            Talks(Enemy(19, -60, 80, "Ogr"));
            Talks(Enemy(6, 60, 90, "SkeletonGeneral1"));

            Obj("EndLevel", 70, 110);
            GameObject portal = Obj("Quest", 70, 110);
            Add<MeshCollider>(portal, m => m.isTrigger = true);
            portal.transform.localScale = new Vector3(4, 3, 4);
            Add<NPCCollision>(portal);
            GameObject check = Host.Build.Obj("PortalCheck", portal.transform, P(70, 104));
            Add<BoxCollider>(check, b => { b.isTrigger = true; b.size = new Vector3(1, 1, 1); });
            Add<CheckPortal>(check);

            Task("Bonus/RememberTask", "RememberTask", 20, -20);
            Scroll("Storm", -20, -20);
            Chest(25, 5, "DusanSilni");

            Pack(0, 70, 0, 2);
            Pack(4, -60, -20, 2);
            Enemy(10, 60, -50);
            Enemy(19, -80, -60);
            Enemy(18, 80, 40);
        }

        // 10: SkeletMap (q1 -> q2, the map) ; Ork ; Armory (q2) -> DwarfNpc (q3) -> Prisoner (q3 -> q4; the rocks
        // camera at PositionOfCamera) -> BlockGate puzzle (Camera10Puzzle: rocks fall, q4 -> q5) -> the dragons
        // LohNes1-3 (hidden until q5; the last one's death q5 -> q6) -> Quest: the end splash. Prisoners, the cage,
        // the tunnel, terrain parts.
        static void Level10()
        {
            Npc("SkeletMap", 0, 15);
            Talks(Enemy(0, 20, 30, "Ork"));
            Spot("Armory", -30, 30, 4f);
            Npc("DwarfNpc", 30, 50);
            Npc("Prisoner", 40, 70);
            for (int i = 1; i <= 2; i++)
            {
                GameObject p = Obj("Prisoner" + i, 44 + 3 * i, 76, "prisoner");
                Add<Animation>(p);
                Add<Prisoners>(p);
            }
            GameObject mage = Obj("PrisonerMag", 52, 70, "prisoner");
            Add<DestroyMagPrisoner>(mage);
            GameObject cage = Obj("Cage", 46, 66);
            Add<Animation>(cage);
            Area(cage, 3f);
            Add<OpenCage>(cage);
            Add<Animation>(Obj("CageDoor", 46, 64, "cageDoor"));
            Obj("PositionOfCamera", 35, 60).transform.position = P(35, 60, 5);

            Npc("DwarfNpcTunel", 60, 90);
            GameObject tunnel = Obj("Tunel", 62, 94);
            Area(tunnel, 4f, true, 3f);
            Add<TunelTrigger>(tunnel);
            Task("Extra/Collectables/BlockGate", "BlockGate", 70, 100);
            Obj("PositionOfCamera2", 75, 95).transform.position = P(75, 95, 5);
            Obj("thunderPosition", 80, 110).transform.position = P(80, 110, 3);
            GameObject rocks = Obj("padajuceKamenje", 80, 105);
            Add<Animation>(rocks);
            Add<ForSaveLoad>(rocks);
            GameObject cracking = Obj("CrassingRocks", -60, 80);
            Add<Animation>(cracking);
            Area(cracking, 4f);
            Add<CrassingRocks>(cracking);

            Enemy(24, 100, 122, "LohNes1", 5);
            Enemy(24, 112, 112, "LohNes2", 5);
            Enemy(24, 90, 132, "LohNes3", 5);
            Chest(25, 5, "BowOfPelrerel");
            Teren("teren-10_load", 11, 12, -150, -120);

            Pack(0, -60, 0, 2);
            Pack(19, 80, -40, 2);
            Enemy(4, -70, -60);
            End(100, 145, true);
        }
    }
}
