// Stand-in for Unity's engine: Input (touches, mouse, keys, axes) fed by the host through Player.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        internal int id;
        internal Vector2 pos, delta;
        internal TouchPhase ph;
        public int fingerId { get { return id; } }
        public Vector2 position { get { return pos; } }
        public Vector2 deltaPosition { get { return delta; } }
        public TouchPhase phase { get { return ph; } }
    }

    public sealed class Input
    {
        struct Ev { public int kind, id; public float x, y; }
        static List<Ev> queue = new List<Ev>();
        static List<Touch> live = new List<Touch>();
        static Touch[] current = new Touch[0];
        static List<string> keyQueue = new List<string>();
        static HashSet<string> keysNow = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        static Vector3 mouse;
        static bool mouseHeld, mouseDown, mouseUp;

        internal static void Reset()
        {
            queue.Clear(); live.Clear(); current = new Touch[0]; keyQueue.Clear(); keysNow.Clear(); axes.Clear();
            mouse = Vector3.zero; mouseHeld = mouseDown = mouseUp = false;
        }
        internal static void Queue(int kind, int id, float x, float y) { queue.Add(new Ev { kind = kind, id = id, x = x, y = y }); }
        internal static void QueueKey(string key) { keyQueue.Add(key); }
        internal static int FreeFinger()
        {
            int id = 0;
            while (live.Exists(t => t.id == id) || queue.Exists(e => e.id == id && e.kind == 0)) id++;
            return id;
        }

        // Applies the events queued since the last frame (host coordinates: top-left origin).
        internal static void BeginFrame()
        {
            live.RemoveAll(t => t.ph == TouchPhase.Ended);
            for (int i = 0; i < live.Count; i++) { Touch t = live[i]; t.ph = TouchPhase.Stationary; t.delta = Vector2.zero; live[i] = t; }
            foreach (Ev e in queue)
            {
                int i = live.FindIndex(t => t.id == e.id);
                Vector2 p = new Vector2(e.x, Screen.height - e.y);
                if (e.kind == 0)
                {
                    Touch t = new Touch { id = e.id, pos = p, ph = TouchPhase.Began };
                    if (i >= 0) live[i] = t; else live.Add(t);
                }
                else if (i >= 0)
                {
                    Touch t = live[i];
                    if (e.kind == 1) { t.delta += p - t.pos; t.pos = p; if (t.ph != TouchPhase.Began) t.ph = TouchPhase.Moved; }
                    else t.ph = TouchPhase.Ended;
                    live[i] = t;
                }
            }
            queue.Clear();
            live.Sort((a, b) => a.id.CompareTo(b.id));
            current = live.ToArray();
            keysNow.Clear();
            foreach (string k in keyQueue) keysNow.Add(k);
            keyQueue.Clear();
            // mouse button 0 mirrors the first touch
            mouseDown = mouseUp = false;
            if (current.Length > 0)
            {
                Touch t = current[0];
                mouse = new Vector3(t.pos.x, t.pos.y, 0);
                mouseDown = t.ph == TouchPhase.Began;
                mouseUp = t.ph == TouchPhase.Ended;
                mouseHeld = t.ph != TouchPhase.Ended;
                if (mouseDown && mouseUp) mouseHeld = false;
            }
            else mouseHeld = false;
        }
        internal static void EndFrame() { }
        // The touch that ended this frame (top-left coordinates), for IMGUI buttons.
        internal static bool EndedTouch(out Vector2 topLeft) { return FirstIn(TouchPhase.Ended, out topLeft); }
        // The touch that began this frame.
        internal static bool BeganTouch(out Vector2 topLeft) { return FirstIn(TouchPhase.Began, out topLeft); }
        static bool FirstIn(TouchPhase phase, out Vector2 topLeft)
        {
            foreach (Touch t in current)
                if (t.ph == phase) { topLeft = new Vector2(t.pos.x, Screen.height - t.pos.y); return true; }
            topLeft = Vector2.zero;
            return false;
        }

        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static int touchCount { get { return current.Length; } }
        public static Touch GetTouch(int index) { return current[index]; }
        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        /// <summary>
        /// GetKey, GetKeyDown and GetKeyUp all answer whether the key was queued for this frame; in
        /// Unity GetKey stays true while the key is held and GetKeyUp is true only on the frame of
        /// release.
        /// </summary>
        public static bool GetKey(string name) { return keysNow.Contains(name); }
        public static bool GetKeyDown(string name) { return keysNow.Contains(name); }
        public static bool GetKeyUp(string name) { return keysNow.Contains(name); }
        /// <summary>
        /// The button name is looked up as a key, with no Input Manager mapping as in Unity.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return keysNow.Contains(buttonName); }
        /// <summary>
        /// An axis the host never set gives 0 and set values come back unsmoothed, whereas Unity
        /// throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
    }
}
