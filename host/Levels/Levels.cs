// The contents of levels 1-10 (after LevelScene's common part): the NPCs, enemies, quest objects, gates, chests,
// puzzles and triggers that the game's code looks up by name, tag and inspector field. No terrain: ground y = 0, the
// hero starts at the origin facing +z, the map spans -180..180 (Marker1/Marker2), so things stand within it.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
    public static partial class Levels
    {
        public static void Build(int level)
        {
            switch (level)
            {
                case 1: Level1(); break;
                case 2: Level2(); break;
                case 3: Level3(); break;
                case 4: Level4(); break;
                case 5: Level5(); break;
                case 6: Level6(); break;
                case 7: Level7(); break;
                case 8: Level8(); break;
                case 9: Level9(); break;
                case 10: Level10(); break;
            }
        }

        static Vector3 P(float x, float z, float y = 0) { return new Vector3(x, y, z); }

        static GameObject Obj(string name, float x, float z, string tag = null) { return Host.Build.Obj(name, null, P(x, z), tag); }

        static T Add<T>(GameObject go, Action<T> inspector = null) where T : Component { return Host.Build.Add(go, inspector); }

        static Texture2D Tex(string path) { return Scenes.Texture(path); }

        // A box on the object itself (trigger areas, gates).
        static BoxCollider Area(GameObject go, float size, bool trigger = true, float height = 2f)
        {
            return Add<BoxCollider>(go, b => { b.isTrigger = trigger; b.size = new Vector3(size, height, size); b.center = new Vector3(0, height / 2, 0); });
        }

        // A place that answers the hero's FightCollider through NPCCollision -> NpcDialog.OnEnter (by its name).
        static GameObject Spot(string name, float x, float z, float size = 3f, string tag = null)
        {
            GameObject go = Obj(name, x, z, tag);
            Area(go, size);
            Add<NPCCollision>(go);
            return go;
        }

        // An NPC: tag "NPC" (a tap walks the hero to it, HeroCollision stops there), its animation and voice, the talk
        // trigger, and the reward it drops (InstantiateCollOnGround.creatureID) when it has one.
        static GameObject Npc(string name, float x, float z, int reward = 0)
        {
            GameObject go = Obj(name, x, z, "NPC");
            Add<Animation>(go);
            Add<AudioSource>(go);
            Add<MeshRenderer>(go);
            Area(go, 3f);
            Add<NPCCollision>(go);
            if (reward != 0)
                Add<InstantiateCollOnGround>(go, i => i.creatureID = reward);
            return go;
        }

        // The level's end: "EndLevel" is the map marker, "Quest" the trigger whose NpcDialog case starts the next
        // level's splash (or the end splash through CallSplashEnd).
        static GameObject End(float x, float z, bool splashEnd = false)
        {
            Obj("EndLevel", x, z);
            GameObject q = Obj("Quest", x, z);
            Area(q, 4f, true, 3f);
            if (splashEnd)
                Add<CallSplashEnd>(q);
            else
                Add<NPCCollision>(q);
            return q;
        }

        // An enemy of kind id (Prefabs.Enemy), optionally named as the level's code names it, hidden until quest
        // `quest` is activated (enemyActCtrl registers it with gameManager), dropping `item`.
        static GameObject Enemy(int id, float x, float z, string name = null, int quest = 0, string item = null)
        {
            GameObject e = Prefabs.Enemy(id, P(x, z));
            if (name != null)
                e.name = name;
            if (quest != 0)
                e.GetComponent<enemyActCtrl>().subQuestActivated = quest;
            if (item != null)
                e.GetComponent<InstantiateCollOnGround>().specialItem = item;
            return e;
        }

        static void Pack(int id, float x, float z, int count)
        {
            for (int i = 0; i < count; i++)
                Enemy(id, x + 3 * i, z + 3 * (i % 2));
        }

        // An enemy that also speaks when the hero comes near (NPCCollision on a child; NpcDialog reads the root's name).
        static GameObject Talks(GameObject go)
        {
            Add<NPCCollision>(Host.Build.Box("Talk", go.transform, new Vector3(3, 2, 3), true, new Vector3(0, 1, 0)).gameObject);
            return go;
        }

        // A registered prefab put into the scene under the name the game gives it.
        static GameObject Place(string path, string name, float x, float z, Transform parent = null)
        {
            GameObject go = (GameObject)Object.Instantiate(Prefabs.Get(path), P(x, z), Quaternion.identity);
            go.name = name;
            if (parent != null)
                go.transform.parent = parent;
            return go;
        }

        // A task the hero taps (BonusHandler, RememberTask): the prefab, and an area where the hero turns his head to it
        // (BonusTrigger; layer 9, which the tap's raycast skips, so taps still reach the task's own box).
        static GameObject Task(string path, string name, float x, float z)
        {
            GameObject go = Place(path, name, x, z);
            GameObject head = Host.Build.Box("HeadTrigger", go.transform, new Vector3(6, 2, 6), true, new Vector3(0, 1, 0)).gameObject;
            head.layer = 9;
            Add<BonusTrigger>(head);
            return go;
        }

        // A chest (tag "props", PropsHandler saves it as 50) with the item it drops.
        static GameObject Chest(float x, float z, string item = "", bool autoArmor = false)
        {
            GameObject go = Place("Extra/Collectables/TreasureChest", "TreasureChest", x, z);
            InstantiateCollOnGround loot = go.GetComponent<InstantiateCollOnGround>();
            loot.specialItem = item;
            loot.autoArmor = autoArmor;
            return go;
        }

        // A barrel (tag "props", 75); on level 2 it bursts through NpcDialog's "bureXplode" case.
        static GameObject Barrel(float x, float z, Transform parent = null, string name = "bureXplode")
        {
            return Place("Extra/Collectables/bureXplode", name, x, z, parent);
        }

        static GameObject Scroll(string magic, float x, float z)
        {
            GameObject go = Place("Extra/Collectables/Pergament", "Pergament", x, z);
            go.GetComponent<Pergament>().SetMagic(magic);
            return go;
        }

        // Terrain parts shown and hidden as the hero walks (TriggerTerenParts with its TrigerOne/TriggerTwo halves),
        // and the load points (LoadTeren3, one also through a LoadTerenChild area) that set them after a load.
        static void Teren(string loadPrefix, int count, int loads, float x, float z)
        {
            GameObject[] triggers = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                GameObject t = Obj("TerenParts" + (i + 1), x + 10 * i, z);
                Add<BoxCollider>(t, b => { b.isTrigger = true; b.size = new Vector3(6, 3, 3); b.center = new Vector3(0, 1.5f, 0); });
                GameObject on = Obj("TerenPart" + (i + 1), x + 10 * i, z + 8);
                GameObject off = Obj("TerenPartFar" + (i + 1), x + 10 * i, z + 16);
                Add<MeshRenderer>(on);
                Add<MeshRenderer>(off);
                Add<TriggerTerenParts>(t, p => { p.parts = new[] { on }; p.partsOff = new[] { off }; p.defaultPartsOff = new[] { off }; });
                Add<TrigerOne>(Host.Build.Box("TrigerOne", t.transform, new Vector3(6, 3, 1), true, new Vector3(0, 1.5f, -1.5f)).gameObject);
                Add<TriggerTwo>(Host.Build.Box("TriggerTwo", t.transform, new Vector3(6, 3, 1), true, new Vector3(0, 1.5f, 1.5f)).gameObject);
                triggers[i] = t;
            }
            for (int k = 1; k <= loads; k++)
            {
                GameObject l = Obj(loadPrefix + k, x + 10 * (k - 1), z - 12);
                Area(l, 3f);
                Add<LoadTeren3>(l, lt => lt.triggers = triggers);
                if (k == 1)
                    Add<LoadTerenChild>(Host.Build.Box("LoadArea", l.transform, new Vector3(3, 2, 3), true, new Vector3(0, 1, 4)).gameObject);
            }
        }

        // A gate or door that plays its animation (and sound) and blocks the way.
        static GameObject Gate(string name, float x, float z, float width = 8f)
        {
            GameObject go = Obj(name, x, z);
            Add<Animation>(go);
            Add<AudioSource>(go);
            Add<MeshRenderer>(go);
            Add<BoxCollider>(go, b => { b.size = new Vector3(width, 5, 1); b.center = new Vector3(0, 2.5f, 0); });
            return go;
        }
    }
}
