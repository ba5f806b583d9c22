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
            for (int pass = 0; pass < 2; pass++)
                for (int i = all.Count - 1; i >= 0; i--)
                    if (all[i].Key != null && string.Equals(all[i].Key.Trim(), what, pass == 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                    {
                        frame = all[i].Value;
                        return true;
                    }
            frame = new Rect();
            return false;
        }

        public static bool Shown(string what)
        {
            Rect frame;
            return Find(what, out frame);
        }

        // Taps the centre of a shown sprite or text; false when it is not shown.
        public static bool Tap(string what)
        {
            Rect frame;
            if (!Find(what, out frame))
                return false;
            Player.Tap(frame.x + frame.width / 2, frame.y + frame.height / 2);
            return true;
        }

        public static void Tap(float x, float y)
        {
            Player.Tap(x, y);
        }

        // One finger from one point to another over some seconds (screen pixels, origin top-left).
        public static void Drag(float x1, float y1, float x2, float y2, float seconds)
        {
            Player.TouchBegin(0, x1, y1);
            Player.Step();
            int steps = Math.Max(1, (int)Math.Ceiling(seconds / Player.frameTime));
            for (int i = 1; i <= steps; i++)
            {
                float f = (float)i / steps;
                Player.TouchMove(0, x1 + (x2 - x1) * f, y1 + (y2 - y1) * f);
                Player.Step();
            }
            Player.TouchEnd(0);
            Player.Step();
        }

        // Holds the HUD's joystick in a direction (x right, y up; length up to 1 is full deflection) for some seconds.
        public static bool HoldJoystick(float x, float y, float seconds)
        {
            Rect ball;
            if (!Find("joystick_ball.png", out ball) && !Find("joystick_ball_2048.png", out ball))
                return false;
            float cx = ball.x + ball.width / 2, cy = ball.y + ball.height / 2;
            float reach = Math.Max(ball.width, 100f);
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

        // One line per shown sprite or text: name and frame.
        public static string ListScreen()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, Rect> e in ScreenItems())
                sb.AppendFormat("{0}  [{1:0},{2:0} {3:0}x{4:0}]\n", e.Key, e.Value.x, e.Value.y, e.Value.width, e.Value.height);
            return sb.ToString();
        }
    }
}
