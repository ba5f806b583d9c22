// Stand-in for Unity's engine: immediate-mode GUI (records what is drawn, buttons answer taps) and GUI elements.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUIStyle
    {
        public int fontSize;
    }

    public sealed class GUI
    {
        public delegate void WindowFunction(int id);
        /// <summary>
        /// color is kept but never applied to what gets recorded here, whereas Unity tints the
        /// controls drawn after it is set.
        /// </summary>
        public static Color color { get; set; } = Color.white;
        /// <summary>
        /// depth is stored but has no effect on drawing order in this stub, unlike Unity, where it
        /// orders the GUI of different scripts.
        /// </summary>
        public static int depth { get; set; }
        public static bool enabled { get; set; } = true;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        static List<KeyValuePair<string, Rect>> drawing = new List<KeyValuePair<string, Rect>>();
        static List<Vector2> offsets = new List<Vector2>();
        static List<Rect> clips = new List<Rect>();
        static bool tapped, used, down;
        static Vector2 tap, downAt;
        static Rect hot;   // the button a touch began on

        internal static void Reset() { drawing = new List<KeyValuePair<string, Rect>>(); offsets.Clear(); clips.Clear(); }
        internal static void BeginFrame()
        {
            drawing = new List<KeyValuePair<string, Rect>>();
            tapped = Input.EndedTouch(out tap);
            down = Input.BeganTouch(out downAt);
            if (down) hot = new Rect();
            used = false;
        }
        internal static void BeginCall()
        {
            matrix = Matrix4x4.identity; color = Color.white; depth = 0; enabled = true;
            offsets.Clear(); clips.Clear();
        }
        internal static List<KeyValuePair<string, Rect>> EndFrame() { return drawing; }

        // The rect on screen (top-left origin): group/scroll offsets, then GUI.matrix (bounding box of the corners).
        static Rect ToScreen(Rect r)
        {
            Vector2 o = offsets.Count > 0 ? offsets[offsets.Count - 1] : Vector2.zero;
            Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y, 0));
            Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x + r.width, r.y + o.y + r.height, 0));
            Vector3 c = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x + r.width, r.y + o.y, 0));
            Vector3 d = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y + r.height, 0));
            float x0 = Math.Min(Math.Min(a.x, b.x), Math.Min(c.x, d.x)), x1 = Math.Max(Math.Max(a.x, b.x), Math.Max(c.x, d.x));
            float y0 = Math.Min(Math.Min(a.y, b.y), Math.Min(c.y, d.y)), y1 = Math.Max(Math.Max(a.y, b.y), Math.Max(c.y, d.y));
            return new Rect(x0, y0, x1 - x0, y1 - y0);
        }
        static Rect Record(string what, Rect r)
        {
            Rect s = ToScreen(r);
            drawing.Add(new KeyValuePair<string, Rect>(what ?? "", s));
            return s;
        }
        static string Name(Texture t) { return t == null ? "" : t.name; }
        // A button answers a touch that began on it (while it was drawn) and ends inside it.
        static bool Hit(Rect s)
        {
            if (down && hot == new Rect() && enabled && s.Contains(downAt)) hot = s;
            if (!tapped || used || !enabled || s != hot || !s.Contains(tap)) return false;
            foreach (Rect c in clips) if (!c.Contains(tap)) return false;
            used = true;
            return true;
        }

        public static void Label(Rect position, string text) { Record(text, position); }
        /// <summary>
        /// The style argument is ignored, so fontSize has no effect here; Unity draws the label
        /// with the given style.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { Record(text, position); }
        public static void Label(Rect position, Texture image) { Record(Name(image), position); }
        public static void Box(Rect position, string text) { Record(text, position); }
        public static void Box(Rect position, string text, GUIStyle style) { Record(text, position); }
        public static void DrawTexture(Rect position, Texture image) { Record(Name(image), position); }
        public static bool Button(Rect position, string text) { return Hit(Record(text, position)); }
        public static bool Button(Rect position, Texture image) { return Hit(Record(Name(image), position)); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Hit(Record(text, position)); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Hit(Record(Name(image), position)); }
        public static bool Toggle(Rect position, bool value, string text) { return Hit(Record(text, position)) ? !value : value; }
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { return Toggle(position, value, text); }

        /// <summary>
        /// viewRect is ignored, no scrollbars are drawn and scrollPosition comes back unchanged,
        /// whereas Unity's BeginScrollView returns the position the user scrolled to.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { Push(position, scrollPosition); return scrollPosition; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            return BeginScrollView(position, scrollPosition, viewRect);
        }
        public static void EndScrollView() { Pop(); }
        static void Push(Rect position, Vector2 scroll)
        {
            clips.Add(ToScreen(position));
            Vector2 o = offsets.Count > 0 ? offsets[offsets.Count - 1] : Vector2.zero;
            offsets.Add(new Vector2(o.x + position.x - scroll.x, o.y + position.y - scroll.y));
        }
        static void Pop()
        {
            if (offsets.Count > 0) offsets.RemoveAt(offsets.Count - 1);
            if (clips.Count > 0) clips.RemoveAt(clips.Count - 1);
        }
        // Draws the window frame with its title, then its contents relative to the window.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            // func runs inside this call and the rect comes back unchanged; in Unity the returned
            // rect reflects any move made with GUI.DragWindow.
            Record(text, clientRect);
            Push(clientRect, Vector2.zero);
            try { func(id); }
            finally { Pop(); }
            return clientRect;
        }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return Window(id, clientRect, func, text); }
    }

    public class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 p = GUI.matrix.MultiplyPoint3x4(pivotPoint);
            GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, angle), Vector3.one)
                * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
        }
    }

    public class GUIElement : Behaviour { }

    public sealed class GUIText : GUIElement
    {
        public string text = "";
    }
    public sealed class GUITexture : GUIElement
    {
        public Texture texture;
    }
}
