// Stand-in for Unity's engine: the player loop and the host's hooks (not a Unity type; see brief engine_api.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives a scripted imitation of Unity's player loop from static state shared by every call.
    /// Scenes and prefabs are registered as builder delegates, and scripts added while a builder
    /// runs (building above zero) wait in a queue and are woken only after it ends. Step runs one
    /// frame in a set order: starts, FixedUpdate with physics and fixed-update coroutines, Update,
    /// coroutines, invokes, Animation and Animator components, LateUpdate, OnGUI, end-of-frame
    /// coroutines and queued destroys, then any level load requested during the frame. Message
    /// methods are found by reflection and cached per type, and exceptions from scripts are caught
    /// and added to errors rather than stopping the loop. Reset clears all this state for a new
    /// session.
    /// </summary>
    public static class Player
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Behaviour> animated = new List<Behaviour>();
        internal static int building;
        internal static bool inFrame;
        static bool loading;
        static List<MonoBehaviour> pendingWake = new List<MonoBehaviour>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        class InvokeCall { public MonoBehaviour owner; public string method; public double due; public float repeat; public bool cancelled; }
        static List<InvokeCall> invokes = new List<InvokeCall>();
        static List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>(StringComparer.OrdinalIgnoreCase);
        static int pendingLevel = -1;
        static List<AsyncOperation> pendingOps = new List<AsyncOperation>();
        static bool quit;
        static List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();
        static readonly List<string> errs = new List<string>();

        public static float frameTime = 1 / 30f;
        public static bool quitRequested { get { return quit; } }
        public static List<KeyValuePair<string, Rect>> drawnGUI { get { return drawn; } }
        public static List<string> errors { get { return errs; } }
        internal static void RequestQuit() { quit = true; }

        // ---------- world ----------
        public static void Reset(string dataPath)
        {
            foreach (GameObject g in objects) Kill(g);
            Resources.Clear();
            objects.Clear(); behaviours.Clear(); animated.Clear(); pendingWake.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear();
            pendingLevel = -1; pendingOps.Clear(); building = 0; inFrame = false; loading = false; quit = false;
            drawn = new List<KeyValuePair<string, Rect>>();
            errs.Clear();
            Time.Reset(); Input.Reset(); GUI.Reset(); Physics.Reset(); Screen.Reset();
            Application.loadedLevel = -1;
            // Unity seeds Random differently on each run, but every reset here restarts it from
            // the same seed, so runs repeat exactly.
            Random.Reseed(12345);
            Directory.CreateDirectory(dataPath);
            Application.persistentDataPath = dataPath;
            PlayerPrefs.Load();
        }
        static void Kill(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
        }
        public static void RegisterScene(int index, Action build) { scenes[index] = build; }
        public static void RegisterPrefab(string resourcePath, Func<GameObject> build) { prefabs[resourcePath] = build; }
        // The kind of blank asset an untyped Resources.Load(path) gives (e.g. typeof(Texture2D)); the art is absent.
        public static void RegisterAsset(string resourcePath, Type type) { assetTypes[resourcePath] = type; }
        internal static Dictionary<string, Type> assetTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        internal static int sceneCount { get { return scenes.Count; } }

        // Same as Application.LoadLevel; outside a frame it loads at once.
        public static void LoadScene(int index) { Application.LoadLevel(index); }
        internal static void RequestLevel(int index, AsyncOperation op)
        {
            pendingLevel = index;
            if (op != null) pendingOps.Add(op);
            if (!inFrame && !loading) DoPendingLoad();
        }
        static void DoPendingLoad()
        {
            while (pendingLevel >= 0)
            {
                int index = pendingLevel;
                pendingLevel = -1;
                List<AsyncOperation> ops = new List<AsyncOperation>(pendingOps);
                pendingOps.Clear();
                Action build;
                if (!scenes.TryGetValue(index, out build)) { Debug.LogError("LoadLevel: scene " + index + " is not registered"); continue; }
                loading = true;
                try
                {
                    foreach (GameObject g in objects.ToArray())
                        if (g.tr.parentField == null && !g.keep && !g.destroyed) DestroyTree(g, true);
                    Purge();
                    List<MonoBehaviour> survivors = behaviours.FindAll(b => b.go.live);
                    Application.loadedLevel = index;
                    Time.levelStart = Time.t;
                    building++;
                    try { build(); }
                    catch (Exception e) { Report(e, "scene " + index + " builder"); }
                    finally { building--; }
                    FlushWakes();
                    foreach (MonoBehaviour b in survivors)
                        if (!b.destroyed && b.go.live) TryInvoke(b, "OnLevelWasLoaded", index, true, false);
                }
                finally { loading = false; }
                foreach (AsyncOperation op in ops) op.done = true;
            }
        }

        // Runs a prefab builder; the result is kept out of the scene as an inactive "asset".
        internal static GameObject BuildAsset(Func<GameObject> build)
        {
            GameObject g;
            building++;
            try { g = build(); }
            finally { building--; }
            if (g != null)
            {
                MarkAsset(g);
                objects.RemoveAll(o => o.isAsset);
                behaviours.RemoveAll(b => b.go.isAsset);
                animated.RemoveAll(b => b.go.isAsset);
                pendingWake.RemoveAll(b => b.go.isAsset);
            }
            FlushWakes();
            return g;
        }
        static void MarkAsset(GameObject g) { g.isAsset = true; foreach (Transform c in g.tr.children) MarkAsset(c.go); }

        // ---------- components ----------
        internal static void Added(Component c)
        {
            if ((c is Animation || c is Animator) && !c.go.isAsset) animated.Add((Behaviour)c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || c.go.isAsset) return;
            behaviours.Add(mb);
            if (building > 0) pendingWake.Add(mb);
            else Wake(mb);
        }
        internal static void FlushWakes()
        {
            if (building > 0) return;
            MonoBehaviour[] list = pendingWake.ToArray();
            pendingWake.Clear();
            foreach (MonoBehaviour mb in list) Wake(mb);
        }
        static void Wake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed || !mb.go.live) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabledField && !mb.destroyed && mb.go.live) Call(mb, "OnEnable");
        }
        internal static void SetActive(GameObject g, bool value)
        {
            if (g.activeSelfField == value) return;
            bool was = g.live;
            g.activeSelfField = value;
            if (building > 0 || g.isAsset || g.destroyed) return;
            bool now = g.live;
            if (!was && now) Activate(g);
            else if (was && !now) Deactivate(g, true);
        }
        static void Activate(GameObject g)
        {
            if (!g.activeSelfField) return;
            foreach (Component c in g.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed || !g.live) continue;
                if (!mb.awoken) Wake(mb);
                else if (mb.enabledField) Call(mb, "OnEnable");
            }
            foreach (Transform t in g.tr.children.ToArray()) Activate(t.go);
        }
        static void Deactivate(GameObject g, bool root)
        {
            if (!root && !g.activeSelfField) return;
            foreach (Component c in g.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                StopCoroutines(mb, null);
                if (mb.awoken && mb.enabledField && !mb.destroyed) Call(mb, "OnDisable");
            }
            foreach (Transform t in g.tr.children.ToArray()) Deactivate(t.go, false);
        }

        // ---------- destruction ----------
        internal static void QueueDestroy(Object obj, float t)
        {
            destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.t + Math.Max(0f, t)));
        }
        static void ProcessDestroys()
        {
            for (int round = 0; round < 10; round++)
            {
                List<KeyValuePair<Object, double>> due = destroyQueue.FindAll(p => p.Value <= Time.t + 1e-6);
                if (due.Count == 0) break;
                destroyQueue.RemoveAll(p => p.Value <= Time.t + 1e-6);
                foreach (KeyValuePair<Object, double> p in due) DestroyNow(p.Key, true);
            }
            destroyQueue.RemoveAll(p => Object.IsNull(p.Key));
            Purge();
        }
        static void Purge()
        {
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            animated.RemoveAll(b => b.destroyed);
        }
        internal static void DestroyNow(Object obj, bool callbacks)
        {
            if (Object.IsNull(obj)) return;
            GameObject g = obj as GameObject;
            Component c = obj as Component;
            if (g != null) DestroyTree(g, callbacks);
            else if (obj is Transform) Debug.LogError("Destroying the Transform component is not permitted: destroy the GameObject instead.");
            else if (c != null)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && callbacks && mb.awoken)
                {
                    if (mb.enabledField && mb.go.live) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                }
                c.go.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }
        static void DestroyTree(GameObject root, bool callbacks)
        {
            List<GameObject> all = new List<GameObject>();
            Collect(root, all);
            if (callbacks)
            {
                List<MonoBehaviour> mbs = new List<MonoBehaviour>();
                foreach (GameObject g in all)
                    foreach (Component c in g.components)
                        if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && !c.destroyed) mbs.Add((MonoBehaviour)c);
                foreach (MonoBehaviour mb in mbs) if (mb.enabledField && mb.go.live && !mb.destroyed) Call(mb, "OnDisable");
                foreach (MonoBehaviour mb in mbs) if (!mb.destroyed) Call(mb, "OnDestroy");
            }
            foreach (GameObject g in all) Kill(g);
            root.tr.AttachTo(null);
        }
        static void Collect(GameObject g, List<GameObject> all)
        {
            all.Add(g);
            foreach (Transform t in g.tr.children) Collect(t.go, all);
        }

        // ---------- the frame ----------
        public static void Step()
        {
            if (inFrame) return;
            inFrame = true;
            try
            {
                Time.Advance(frameTime);
                Input.BeginFrame();
                RunStarts();
                if (Time.deltaTime > 0)
                {
                    // Each frame in which time passes runs FixedUpdate and one physics step
                    // exactly once, using the frame's deltaTime; Unity instead runs them zero or
                    // more times per frame on its fixed timestep.
                    Each("FixedUpdate");
                    Physics.Step(Time.deltaTime);
                    RunCoroutines(1);
                    RunStarts();
                }
                Each("Update");
                RunCoroutines(0);
                RunInvokes();
                foreach (Behaviour a in animated.ToArray())
                    if (a.enabledField && !a.destroyed && a.go.live) a.Animate(Time.deltaTime);
                Each("LateUpdate");
                GUI.BeginFrame();
                // OnGUI gets one call per script per frame here, whereas Unity calls it several
                // times a frame, once for each GUI event such as layout and repaint.
                foreach (MonoBehaviour mb in behaviours.ToArray())
                    if (Updatable(mb) && Find(mb.GetType(), "OnGUI") != null) { GUI.BeginCall(); Call(mb, "OnGUI"); }
                drawn = GUI.EndFrame();
                RunCoroutines(2);
                ProcessDestroys();
            }
            finally { inFrame = false; }
            Input.EndFrame();
            DoPendingLoad();
        }
        public static void Run(float seconds)
        {
            int n = (int)Math.Ceiling((double)seconds / frameTime - 1e-3);
            for (int i = 0; i < n; i++) Step();
        }
        static bool Updatable(MonoBehaviour mb) { return mb.started && mb.enabledField && !mb.destroyed && mb.go.live; }
        static void RunStarts()
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.awoken && !mb.started && mb.enabledField && !mb.destroyed && mb.go.live)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
        }
        static void Each(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (Updatable(mb) && Find(mb.GetType(), message) != null) Call(mb, message);
        }

        // ---------- coroutines ----------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = name };
            if (routine == null) { c.done = true; return c; }
            if (!owner.go.live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                c.done = true;
                return c;
            }
            coroutines.Add(c);
            Advance(c);
            return c;
        }
        static void Advance(Coroutine c)
        {
            if (c.done) return;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Report(e, c.owner.GetType().Name + " coroutine " + c.methodName); more = false; }
            if (c.done) return;
            if (!more) { c.done = true; Coroutine w = c.waiter; if (w != null && w.wait == c) Advance(w); return; }
            object y = c.routine.Current;
            c.wait = y;
            c.waitFrame = Time.frameCount;
            if (y is WaitForSeconds) c.waitUntil = Time.t + ((WaitForSeconds)y).seconds;
            else if (y is IEnumerator)
            {
                Coroutine child = StartCoroutine(c.owner, (IEnumerator)y, null);
                c.wait = child.done ? null : child;
                child.waiter = c;
            }
            else if (y is Coroutine)
            {
                Coroutine k = (Coroutine)y;
                if (k.done) c.wait = null; else if (k.waiter == null) k.waiter = c;
            }
        }
        // phase 0: after Update, 1: after FixedUpdate, 2: end of frame
        static void RunCoroutines(int phase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.go.live) { c.done = true; continue; }
                object w = c.wait;
                bool ready;
                if (w is WaitForEndOfFrame) ready = phase == 2;
                else if (w is WaitForFixedUpdate) ready = phase == 1 && Time.frameCount > c.waitFrame;
                else if (phase != 0) ready = false;
                else if (w is WaitForSeconds) ready = Time.frameCount > c.waitFrame && Time.t >= c.waitUntil - 1e-5;
                else if (w is Coroutine) ready = ((Coroutine)w).done;
                else if (w is WWW) ready = ((WWW)w).isDone;
                else if (w is AsyncOperation) ready = ((AsyncOperation)w).isDone;
                else ready = Time.frameCount > c.waitFrame;
                if (ready) Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
        }
        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == owner && (name == null || c.methodName == name)) c.done = true;
        }

        // ---------- Invoke ----------
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeCall { owner = owner, method = method, due = Time.t + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (InvokeCall i in invokes) if (i.owner == owner && (method == null || i.method == method)) i.cancelled = true;
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Exists(i => !i.cancelled && i.owner == owner && (method == null || i.method == method));
        }
        static void RunInvokes()
        {
            foreach (InvokeCall i in invokes.ToArray())
            {
                if (i.cancelled) continue;
                if (Object.IsNull(i.owner)) { i.cancelled = true; continue; }
                if (!i.owner.go.live || Time.t + 1e-5 < i.due) continue;
                if (i.repeat > 0) i.due += i.repeat; else i.cancelled = true;
                Call(i.owner, i.method);
            }
            invokes.RemoveAll(i => i.cancelled);
        }

        // ---------- messages ----------
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
        static MethodInfo[] Find(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] ms;
            if (byName.TryGetValue(name, out ms)) return ms;
            List<MethodInfo> found = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters
                        && !found.Exists(f => f.GetBaseDefinition() == m.GetBaseDefinition())) found.Add(m);
            ms = found.Count > 0 ? found.ToArray() : null;
            byName[name] = ms;
            return ms;
        }
        static MethodInfo Pick(MethodInfo[] ms, object arg, bool hasArg)
        {
            MethodInfo none = null;
            foreach (MethodInfo m in ms)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) { if (!hasArg) return m; none = none ?? m; }
                else if (hasArg && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) return m;
            }
            return none;
        }
        // Calls a message method if the script has one; an IEnumerator result runs as a coroutine (unless raw).
        internal static bool TryInvoke(MonoBehaviour mb, string name, object arg, bool hasArg, bool raw, out object result)
        {
            result = null;
            MethodInfo[] ms = Find(mb.GetType(), name);
            MethodInfo m = ms == null ? null : Pick(ms, arg, hasArg);
            if (m == null) return false;
            try { result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e, mb.GetType().Name + "." + name); return true; }
            catch (Exception e) { Report(e, mb.GetType().Name + "." + name); return true; }
            if (!raw && result is IEnumerator && !mb.destroyed) StartCoroutine(mb, (IEnumerator)result, name);
            return true;
        }
        internal static bool TryInvoke(MonoBehaviour mb, string name, object arg, bool hasArg, bool raw)
        {
            object r;
            return TryInvoke(mb, name, arg, hasArg, raw, out r);
        }
        internal static object Invoke(MonoBehaviour mb, string name, object arg, bool hasArg, bool raw)
        {
            object r;
            if (!TryInvoke(mb, name, arg, hasArg, raw, out r)) Debug.LogError(mb.GetType().Name + " has no method " + name);
            return r;
        }
        internal static void Call(MonoBehaviour mb, string name) { TryInvoke(mb, name, null, false, false); }
        // SendMessage: every script on the object (enabled or not); inactive objects get nothing.
        internal static bool Send(GameObject g, string name, object arg, bool hasArg, SendMessageOptions options)
        {
            if (Object.IsNull(g) || !g.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in g.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed && TryInvoke(mb, name, arg, hasArg, false)) any = true;
            }
            if (!any && options == SendMessageOptions.RequireReceiver)
                Console.Error.WriteLine("SendMessage " + name + " has no receiver on '" + g.name + "'");
            return any;
        }

        internal static void Report(Exception e, string where)
        {
            string msg = e.GetType().Name + ": " + e.Message + " (in " + where + ")";
            Console.Error.WriteLine("EXCEPTION " + msg + Environment.NewLine + e.StackTrace);
            errs.Add(msg);
        }
        internal static void LogError(string msg) { errs.Add(msg); }

        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        // A Component class by (full) name, searched in all loaded assemblies.
        internal static Type FindType(string name)
        {
            Type found;
            if (typeCache.TryGetValue(name, out found)) return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
                if (found != null) break;
            }
            typeCache[name] = found;
            return found;
        }

        // ---------- the stand-in device ----------
        public static void TouchBegin(int fingerId, float x, float y) { Input.Queue(0, fingerId, x, y); }
        public static void TouchMove(int fingerId, float x, float y) { Input.Queue(1, fingerId, x, y); }
        public static void TouchEnd(int fingerId) { Input.Queue(2, fingerId, 0, 0); }
        public static void Tap(float x, float y)
        {
            int id = Input.FreeFinger();
            TouchBegin(id, x, y);
            Step();
            TouchEnd(id);
            Step();
        }
        public static void KeyPress(string key) { Input.QueueKey(key); }
        public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
        public static void SetScreen(int width, int height) { Screen.w = width; Screen.h = height; }
    }
}
