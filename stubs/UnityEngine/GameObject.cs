// Stand-in for Unity's engine: GameObject (components, activity, tags, lookup by name and tag, messages).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal Transform tr;
        internal bool activeSelfField = true, keep, isAsset;
        string _tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            tr = new Transform();
            tr.go = this;
            this.components.Add(tr);
            Player.objects.Add(this);
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted as a tag here; Unity raises an error when a tag that is not
        /// defined in its tag manager is set.
        /// </summary>
        public string tag { get { return _tag; } set { _tag = value ?? "Untagged"; } }
        /// <summary>
        /// A tag that is not defined just compares false here, where Unity logs an error for it.
        /// </summary>
        public bool CompareTag(string tag) { return _tag == tag; }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = tr; t != null; t = t.parentField) if (!t.go.activeSelfField) return false;
                return true;
            }
        }
        // In the scene, alive and active: gets callbacks and is found by Find.
        internal bool live { get { return !destroyed && !isAsset && activeInHierarchy; } }
        public void SetActive(bool value) { Player.SetActive(this, value); }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if ((c.GetType().Name == type || c.GetType().FullName == type) && !c.destroyed) return c;
            // Asking for "Halo" adds one when none exists, unlike Unity, which only returns an
            // existing Halo or null.
            if (type == "Halo") return AddComponent(typeof(Halo));
            Type t = Player.FindType(type);
            return t != null ? GetComponent(t) : null;
        }
        public Component[] GetComponents(Type type)
        {
            return components.FindAll(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();
        }
        public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform ch in tr.children.ToArray())
                if ((c = ch.go.GetComponentInChildren(type)) != null) return c;
            return null;
        }
        public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> found = new List<Component>();
            Collect(type, includeInactive, found);
            return found.ToArray();
        }
        void Collect(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeSelfField) return;
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            foreach (Transform ch in tr.children) ch.go.Collect(type, includeInactive, found);
        }
        public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className)
        {
            Type t = Player.FindType(className);
            if (t == null) { Debug.LogError("AddComponent: no script class named '" + className + "'"); return null; }
            return AddComponent(t);
        }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (r.m_Type0 != null && GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            return AddComponentNoRequire(type);
        }
        internal Component AddComponentNoRequire(Type type)
        {
            if (type == typeof(Transform)) return tr;
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError("AddComponent: cannot add " + type.Name);
                return null;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Player.Added(c);
            return c;
        }

        public void SendMessage(string methodName) { Player.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Player.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Player.Send(this, methodName, value, true, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { Player.Send(this, methodName, null, false, options); }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, false); }
        public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, true); }
        void BroadcastMessage(string methodName, object value, bool hasArg)
        {
            if (!activeSelfField) return;
            Player.Send(this, methodName, value, hasArg, SendMessageOptions.DontRequireReceiver);
            foreach (Transform ch in tr.children.ToArray()) ch.go.BroadcastMessage(methodName, value, hasArg);
        }

        // Active objects only; "a/b/c" walks down from an object named "a" ("/a/b" from a root).
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject g in Player.objects)
            {
                if (!g.live || g.name != parts[0] || (name.StartsWith("/") && g.tr.parentField != null)) continue;
                if (parts.Length == 1) return g;
                Transform t = g.tr.Find(parts[1]);
                if (t != null && t.go.live) return t.go;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in Player.objects) if (g.live && g._tag == tag) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Player.objects.FindAll(g => g.live && g._tag == tag).ToArray();
        }
    }

    // What GetComponent("Halo") finds: a plain Behaviour added on demand.
    internal sealed class Halo : Behaviour { }
}
