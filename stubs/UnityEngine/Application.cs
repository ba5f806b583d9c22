// Stand-in for Unity's engine: Application, Time, Screen, SystemInfo, Handheld, Debug and their enums.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public sealed class Application
    {
        /// <summary>
        /// The platform is always Android here, whereas Unity reports the platform the game
        /// actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static int loadedLevel { get; internal set; }
        public static int levelCount { get { return Player.sceneCount; } }
        public static int targetFrameRate { get; set; }
        public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "standin-persistent");
        public static void LoadLevel(int index) { Player.RequestLevel(index, null); }
        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation op = new AsyncOperation();
            Player.RequestLevel(index, op);
            return op;
        }
        public static void Quit() { Player.RequestQuit(); }
        /// <summary>
        /// The URL is only written to standard error and nothing is opened.
        /// </summary>
        public static void OpenURL(string url) { Console.Error.WriteLine("[OpenURL] " + url); }
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
            File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : 0f; } }
    }

    public sealed class Time
    {
        internal static double t, levelStart, real;
        static float dt, scale = 1f;
        internal static void Reset() { t = levelStart = real = 0; dt = 0; scale = 1f; frameCount = 0; fixedDeltaTime = 0.02f; }
        internal static void Advance(float frame)
        {
            dt = frame * scale;
            t += dt;
            real += frame;
            frameCount++;
            // Each frame, fixedDeltaTime is overwritten with that frame's scaled delta; in Unity
            // it is a fixed interval that only changes when it is set.
            fixedDeltaTime = dt;
        }
        public static float time { get { return (float)t; } }
        public static float timeSinceLevelLoad { get { return (float)(t - levelStart); } }
        public static float deltaTime { get { return dt; } }
        public static float realtimeSinceStartup { get { return (float)real; } }
        public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int captureFramerate { get; set; }
    }

    public sealed class Screen
    {
        internal static int w = 1280, h = 720;
        internal static void Reset() { w = 1280; h = 720; }
        public static int width { get { return w; } }
        public static int height { get { return h; } }
    }

    public sealed class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "standin-device-0001"; } }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
    public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

    public sealed class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            Console.Error.WriteLine("[PlayFullScreenMovie] " + path);
            // The movie is not played; the path is logged and true is returned at once.
            return true;
        }
    }

    public sealed class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("WARNING: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message)
        {
            Console.Error.WriteLine("ERROR: " + message);
            Player.LogError(message == null ? "Null" : message.ToString());
        }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public sealed class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static Color ambientLight { get; set; }
    }
}
