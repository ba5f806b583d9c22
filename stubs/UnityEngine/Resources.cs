// Stand-in for Unity's engine: Resources (text files beside the assembly, prefabs registered by the host, blank placeholders).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] data = new byte[0];
        public string text { get { return System.Text.Encoding.UTF8.GetString(data).TrimStart('\uFEFF'); } }
        public byte[] bytes { get { return data; } }
    }

    public sealed class Resources
    {
        static readonly Dictionary<string, List<Object>> cache = new Dictionary<string, List<Object>>(StringComparer.OrdinalIgnoreCase);
        static readonly string[] textExts = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml" };

        internal static void Clear()
        {
            foreach (List<Object> list in cache.Values)
                foreach (Object o in list)
                    if (o is GameObject) Player.DestroyNow(o, false); else o.destroyed = true;
            cache.Clear();
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        // One object per path: a registered prefab, else a text file, else a blank placeholder of the kind the host
        // registered (Player.RegisterAsset; "Audio/..." paths are AudioClips), else an empty GameObject; other asked types get
        // a blank placeholder of that type (one per path and type). A component type gives that component of the prefab.
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject g = Load(path, typeof(GameObject)) as GameObject;
                return g != null ? g.GetComponent(type) : null;
            }
            bool natural = type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset);
            List<Object> list;
            if (!cache.TryGetValue(path, out list)) cache[path] = list = new List<Object>();
            list.RemoveAll(Object.IsNull);
            Object o = list.Find(type.IsInstanceOfType);
            if (o != null || (natural && list.Count > 0)) return o;
            // Where Unity gives null for a path with no asset, this stub builds a blank
            // placeholder instead.
            o = natural ? Make(path) : Placeholder(type, LastPart(path));
            if (o != null) list.Add(o);
            return o != null && type.IsInstanceOfType(o) ? o : null;
        }
        static Object Make(string path)
        {
            Func<GameObject> build;
            if (Player.prefabs.TryGetValue(path, out build))
            {
                GameObject g = Player.BuildAsset(build);
                if (g != null) g.name = LastPart(path);
                return g;
            }
            foreach (string ext in textExts)
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                if (File.Exists(file)) return new TextAsset { data = File.ReadAllBytes(file), name = LastPart(path) };
            }
            Type kind;
            if (!Player.assetTypes.TryGetValue(path, out kind)) kind = path.StartsWith("Audio/") ? typeof(AudioClip) : typeof(GameObject);
            return Placeholder(kind, LastPart(path));
        }
        static Object Placeholder(Type type, string name)
        {
            Object o;
            if (type == typeof(GameObject))
            {
                GameObject g = Player.BuildAsset(() => new GameObject(name));
                o = g;
            }
            else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(64, 64);
            else if (type == typeof(Material)) o = new Material((Shader)null);
            else
            {
                try { o = (Object)Activator.CreateInstance(type, true); }
                catch (Exception) { return null; }
            }
            o.name = name;
            return o;
        }
        static string LastPart(string path) { int i = path.LastIndexOf('/'); return i >= 0 ? path.Substring(i + 1) : path; }

        // An editor path ("Assets/Resources/x/y.png") is loaded as the Resources path "x/y".
        public static Object LoadAssetAtPath(string assetPath, Type type)
        {
            string p = Path.ChangeExtension(assetPath, null).Replace('\\', '/');
            int i = p.IndexOf("Resources/", StringComparison.OrdinalIgnoreCase);
            return Load(i >= 0 ? p.Substring(i + 10) : p, type);
        }
        /// <summary>
        /// Does nothing here, while Unity unloads the asset from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        /// <summary>
        /// Completes at once without freeing anything, unlike Unity, which unloads assets that
        /// nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
    }
}
