// The program: starts the game at the main menu and plays the commands typed on standard input, one a line.
//   tap X Y | tap <sprite name or text> | drag X1 Y1 X2 Y2 [SECONDS] | pinch X Y GAP1 GAP2 [SECONDS]
//   joystick DX DY SECONDS | key NAME | wait SECONDS | list | quit
// Coordinates are screen pixels, origin top-left. Saves and settings go to $GAME_DATA_PATH (default: "save" beside
// the program). It ends at quit, at the end of the input, or when the game quits (menu Exit).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
            if (string.IsNullOrEmpty(data))
                data = Path.Combine(AppContext.BaseDirectory, "save");
            Game.StartPortal();
            Game.Start(data);

            string line;
            while (!Player.quitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (!Run(line))
                    break;
            }
            PlayerPrefs.Save();
            return 0;
        }

        // One command; false at quit.
        static bool Run(string line)
        {
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string rest = line.Substring(w[0].Length).Trim();
            float[] n = Numbers(w);
            switch (w[0].ToLowerInvariant())
            {
                case "tap":
                    if (n.Length == 2)
                        Game.Tap(n[0], n[1]);
                    else if (!Game.Tap(rest))
                        Console.WriteLine("not shown: " + rest);
                    return true;
                case "drag":
                    if (n.Length < 4)
                        break;
                    Game.Drag(n[0], n[1], n[2], n[3], n.Length > 4 ? n[4] : 0.5f);
                    return true;
                case "pinch":
                    if (n.Length < 4)
                        break;
                    Game.Pinch(n[0], n[1], n[2], n[3], n.Length > 4 ? n[4] : 0.5f);
                    return true;
                case "joystick":
                    if (n.Length < 3)
                        break;
                    if (!Game.HoldJoystick(n[0], n[1], n[2]))
                        Console.WriteLine("no joystick shown");
                    return true;
                case "key":
                    if (rest.Length == 0)
                        break;
                    Player.KeyPress(rest);
                    Player.Step();
                    return true;
                case "wait":
                    if (n.Length < 1)
                        break;
                    Game.Wait(n[0]);
                    return true;
                case "list":
                    Console.Write(Game.ListScreen());
                    return true;
                case "quit":
                    return false;
            }
            Console.WriteLine("? " + line);
            return true;
        }

        // The numbers after the command word, or none if any word is not a number.
        static float[] Numbers(string[] w)
        {
            float[] n = new float[w.Length - 1];
            for (int i = 1; i < w.Length; i++)
                if (!float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1]))
                    return new float[0];
            return n;
        }
    }
}
