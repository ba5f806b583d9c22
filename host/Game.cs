// Starts the game as the Unity player would (scenes and prefabs registered, scene 0 loaded) and drives the stand-in
// device: the program's typed input and the tests use the same calls.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;

namespace Host
{
    public static class Game
    {
        // A fresh world with its persistent data in dataPath, at the main menu.
        public static void Start(string dataPath)
        {
            Player.Reset(dataPath);
            GoogleMobileAdsDemoScript.Reset();
            Assets.RegisterAll();
            Prefabs.RegisterAll();
            Scenes.RegisterAll();
            Player.LoadScene(0);
            Player.Run(0.5f);
        }

        // The game portal's stand-in at the game's default address, when $GAME_PORTAL_URL is unset and nothing answers
        // there yet (another program's stand-in).
        public static void StartPortal()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_PORTAL_URL")))
                return;
            try
            {
                GamePortal.Start();
            }
            catch (HttpListenerException)
            {
            }
        }

        // Everything on screen, top-most last: UIToolkit sprites and texts, then the IMGUI texts of the last frame.
        public static List<KeyValuePair<string, Rect>> ScreenItems()
        {
            List<KeyValuePair<string, Rect>> all = new List<KeyValuePair<string, Rect>>(UI.listShown());
            all.AddRange(Player.drawnGUI);
            return all;
        }

        // The frame of a shown sprite (image name) or text: the top-most exact match, else one ignoring case.
        public static bool Find(string what, out Rect frame)
        {
            List<KeyValuePair<string, Rect>> all = ScreenItems();
            int i = Index(all, what);
            frame = i < 0 ? new Rect() : all[i].Value;
            return i >= 0;
        }

        static int Index(List<KeyValuePair<string, Rect>> all, string what)
        {
            for (int pass = 0; pass < 2; pass++)
                for (int i = all.Count - 1; i >= 0; i--)
                    if (all[i].Key != null && string.Equals(all[i].Key.Trim(), what, pass == 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                        return i;
            return -1;
        }

        public static bool Shown(string what)
        {
            Rect frame;
            return Find(what, out frame);
        }

        // Taps a shown sprite or text at a point that nothing drawn after it covers (its centre first; the centre when
        // it is all covered); false when it is not shown.
        public static bool Tap(string what)
        {
            List<KeyValuePair<string, Rect>> all = ScreenItems();
            int i = Index(all, what);
            if (i < 0)
                return false;
            Rect f = all[i].Value;
            Func<Vector2, bool> covered = q => all.FindIndex(i + 1, e => e.Value.Contains(q)) >= 0;
            Vector2 p = f.center;
            for (int k = 0; k < 100 && covered(p); k++)
                p = new Vector2(f.x + f.width * (k % 10 + 0.5f) / 10, f.y + f.height * (k / 10 + 0.5f) / 10);
            if (covered(p))
                p = f.center;
            Player.Tap(p.x, p.y);
            return true;
        }

        public static void Tap(float x, float y)
        {
            Player.Tap(x, y);
        }

        // One finger from one point to another over some seconds (screen pixels, origin top-left).
        public static void Drag(float x1, float y1, float x2, float y2, float seconds)
        {
            Fingers(seconds, new Vector4(x1, y1, x2, y2));
        }

        // Two fingers side by side about a point, gap1 apart, moved until they are gap2 apart (a pinch).
        public static void Pinch(float x, float y, float gap1, float gap2, float seconds)
        {
            Fingers(seconds, new Vector4(x - gap1 / 2, y, x - gap2 / 2, y), new Vector4(x + gap1 / 2, y, x + gap2 / 2, y));
        }

        // Fingers 0, 1 ... put down at (x, y) of their path and moved in step to its (z, w) over some seconds.
        static void Fingers(float seconds, params Vector4[] paths)
        {
            int steps = Math.Max(1, (int)Math.Ceiling(seconds / Player.frameTime));
            for (int i = 0; i <= steps; i++)
            {
                float f = (float)i / steps;
                for (int k = 0; k < paths.Length; k++)
                    if (i == 0)
                        Player.TouchBegin(k, paths[k].x, paths[k].y);
                    else
                        Player.TouchMove(k, paths[k].x + (paths[k].z - paths[k].x) * f, paths[k].y + (paths[k].w - paths[k].y) * f);
                Player.Step();
            }
            for (int k = 0; k < paths.Length; k++)
                Player.TouchEnd(k);
            Player.Step();
        }

        // Holds the HUD's joystick in a direction (x right, y up; length 1 is full deflection, at the joystick's radius:
        // half its touch area, which the hero's controller holds) for some seconds.
        public static bool HoldJoystick(float x, float y, float seconds)
        {
            Rect ball;
            if (!Find("joystick_ball.png", out ball) && !Find("joystick_ball_2048.png", out ball))
                return false;
            float cx = ball.x + ball.width / 2, cy = ball.y + ball.height / 2;
            Rect area = HelpFunctions.ReturnHeroFromGSave().GetComponent<HeroController>().jstick.touchFrame;
            float reach = Math.Min(area.width, area.height) / 2;
            Player.TouchBegin(0, cx, cy);
            Player.Step();
            Player.TouchMove(0, cx + x * reach, cy - y * reach);
            Player.Run(seconds);
            Player.TouchEnd(0);
            Player.Step();
            return true;
        }

        public static void Wait(float seconds)
        {
            Player.Run(seconds);
        }

        // Each world object with a renderer in the camera's view: its name (path from its root), its screen point
        // (origin top-left) and, as z, its distance in front of the camera.
        public static List<KeyValuePair<string, Vector3>> WorldItems()
        {
            List<KeyValuePair<string, Vector3>> all = new List<KeyValuePair<string, Vector3>>();
            Camera cam = Camera.main;
            if (cam != null)
                foreach (Renderer r in UnityEngine.Object.FindObjectsOfType(typeof(Renderer)))
                {
                    Vector3 s = cam.WorldToScreenPoint(r.transform.position);
                    s.y = Screen.height - s.y;
                    if (r.enabled && s.z > 0 && new Rect(0, 0, Screen.width, Screen.height).Contains(s))
                        all.Add(new KeyValuePair<string, Vector3>(PathOf(r.transform), s));
                }
            return all;
        }

        static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }

        // One line per shown sprite or text (name and frame), then per world object in view (name, point, distance).
        public static string ListScreen()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, Rect> e in ScreenItems())
                sb.AppendFormat("{0}  [{1:0},{2:0} {3:0}x{4:0}]\n", e.Key, e.Value.x, e.Value.y, e.Value.width, e.Value.height);
            foreach (KeyValuePair<string, Vector3> e in WorldItems())
                sb.AppendFormat("{0}  ({1:0},{2:0}) {3:0.0} m\n", e.Key, e.Value.x, e.Value.y, e.Value.z);
            return sb.ToString();
        }
    }
}
