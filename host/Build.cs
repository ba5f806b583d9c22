// Small helpers for the scene and prefab builders: they make the objects that the game's code looks up.
using System;
using System.Collections;
using System.Reflection;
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
            Serialized(c);
            if (inspector != null)
                inspector(c);
            return c;
        }

        // A legacy clip, as the prefab's asset gives it, added to the object's Animation: its length, wrap mode and
        // events (time, method sent to the object; a null method is left out).
        public static AnimationClip Clip(GameObject go, string name, float length, WrapMode wrap, params (float time, string method)[] events)
        {
            AnimationClip clip = new AnimationClip { name = name, length = length, wrapMode = wrap };
            foreach ((float time, string method) e in events)
                if (e.method != null)
                    clip.AddEvent(new AnimationEvent { time = e.time, functionName = e.method });
            go.GetComponent<Animation>().AddClip(clip, name);
            return clip;
        }

        // What Unity's scene loading gives a script's serialized fields that the inspector left alone: an empty string,
        // array or list, a new instance of a serializable class (GUIStyle ...), instead of null. Build.Add does it; call
        // it for components added otherwise.
        public static void Serialized(object target, int depth = 0)
        {
            if (target == null || depth > 3 || (target is Component && !(target is MonoBehaviour)))
                return;
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.IsNotSerialized || f.IsInitOnly
                    || f.DeclaringType.Assembly == typeof(GameObject).Assembly)
                    continue;
                Type t = f.FieldType;
                object v = f.GetValue(target);
                if (v == null)
                {
                    if (t == typeof(string))
                        v = string.Empty;
                    else if (t.IsArray && t.GetArrayRank() == 1)
                        v = Array.CreateInstance(t.GetElementType(), 0);
                    else if (t.IsClass && !typeof(UnityEngine.Object).IsAssignableFrom(t) && !t.IsAbstract
                        && ((t.IsSerializable && !typeof(IEnumerable).IsAssignableFrom(t)) || t == typeof(GUIStyle)
                            || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>)))
                        && t.GetConstructor(Type.EmptyTypes) != null)
                        v = Activator.CreateInstance(t);
                    else
                        continue;
                    f.SetValue(target, v);
                }
                if (t.IsClass && t.IsSerializable && !(v is string) && !(v is IEnumerable) && !typeof(UnityEngine.Object).IsAssignableFrom(t))
                    Serialized(v, depth + 1);
            }
        }

        // Serialized for every script in a built hierarchy (inactive parts included).
        public static void SerializedTree(GameObject root)
        {
            foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true))
                Serialized(mb);
        }
    }
}
