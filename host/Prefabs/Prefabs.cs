// The prefabs that the game loads by Resources path (and the few assets its inspector fields point at), built as
// the objects the game's code looks up on them. Art-only paths (effects, audio, textures) are left to the engine's
// blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        // Short name (last path part) -> resource path, for Get.
        static readonly Dictionary<string, string> paths = new Dictionary<string, string>();

        // Assets that no path of the game names are registered under "Host/<name>".
        public static void RegisterAll()
        {
            RegisterItems();
            RegisterExtras();
            RegisterMagic();
        }

        // A registered prefab asset by resource path or by its short name ("BastardSword", "manaBottle", "FrostBolt").
        public static GameObject Get(string name)
        {
            string path;
            return Resources.Load(paths.TryGetValue(name, out path) ? path : name) as GameObject;
        }

        public static GameObject[] GetAll(params string[] names) { return Array.ConvertAll(names, Get); }

        static void Reg(string path, Func<GameObject> build)
        {
            Player.RegisterPrefab(path, build);
            string shortName = path.Substring(path.LastIndexOf('/') + 1);
            if (!paths.ContainsKey(shortName))
                paths[shortName] = path;
        }

        // A game script type by its class name (all are in the game's assembly, global namespace).
        static Type ScriptType(string name) { return typeof(Weapon).Assembly.GetType(name); }

        // A script added by type, its untouched serialized fields as Unity's loading leaves them (Build.Add does the same).
        static Component AddScript(GameObject go, Type type)
        {
            Component c = go.AddComponent(type);
            Build.Serialized(c);
            return c;
        }

        static GameObject Root(string name, string tag = null) { return Build.Obj(name, null, Vector3.zero, tag); }

        // A child with a trigger box (pickup areas, hit boxes).
        static GameObject Trigger(string name, Transform parent, float size, Vector3 offset = default(Vector3))
        {
            return Build.Box(name, parent, Vector3.one * size, true, offset).gameObject;
        }

        static T Add<T>(GameObject go, Action<T> inspector = null) where T : Component { return Build.Add(go, inspector); }

        // A ground collectable: tag "Collectable", CurCollect (type and name that CollectableHandler saves) on the root.
        static GameObject Collectable(string name, string type, string itemName = null)
        {
            GameObject go = Root(name, "Collectable");
            Add<CurCollect>(go, c => { c.Type = type; c.Name = itemName ?? name; });
            return go;
        }
    }
}
