// Small helpers for the scene and prefab builders: they make the objects that the game's code looks up.
using System;
using UnityEngine;

namespace Host
{
    public static class Build
    {
        // An object with a name (and tag), placed under a parent or at the scene's root.
        public static GameObject Obj(string name, Transform parent = null, Vector3 position = default(Vector3), string tag = null)
        {
            GameObject go = new GameObject(name);
            if (tag != null)
                go.tag = tag;
            if (parent != null)
                go.transform.parent = parent;
            go.transform.position = position;
            return go;
        }

        // A child object with a box collider, as the game's trigger and pickup areas are.
        public static BoxCollider Box(string name, Transform parent, Vector3 size, bool trigger, Vector3 offset = default(Vector3))
        {
            GameObject go = Obj(name, parent, parent != null ? parent.position + offset : offset);
            BoxCollider box = go.AddComponent<BoxCollider>();
            box.size = size;
            box.isTrigger = trigger;
            return box;
        }

        // A component with its inspector values set by the caller.
        public static T Add<T>(GameObject go, Action<T> inspector = null) where T : Component
        {
            T c = go.AddComponent<T>();
            if (inspector != null)
                inspector(c);
            return c;
        }
    }
}
