// Stand-in for Unity 4's runtime services (the engine is not here): Time, Screen, Input, PlayerPrefs,
// Application and Debug, kept as plain state that the host sets and reads.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        static float scaledTime, realTime, scale = 1;
        internal static float levelLoadTime;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get { return Engine.inFixedUpdate ? fixedDeltaTime : Engine.FrameStep * scale; } }
        public static float time { get { return scaledTime; } }
        public static float timeScale { get { return scale; } set { scale = value; } }
        /// <summary>
        /// This value grows only by the frame step each time Advance runs, not by the wall clock,
        /// unlike Unity, where it is real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup { get { return realTime; } }
        public static float timeSinceLevelLoad { get { return scaledTime - levelLoadTime; } }
        internal static void Advance() { scaledTime += Engine.FrameStep * scale; realTime += Engine.FrameStep; }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        static bool held, down, up;
        static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        /// <summary>
        /// Only "Fire1" is known, and any other name gives false here, unlike Unity, which throws
        /// for a button that is not set up in the Input Manager.
        /// </summary>
        public static bool GetButtonDown(string button) { return button == "Fire1" && down; }
        public static bool GetButton(string button) { return button == "Fire1" && held; }
        public static bool GetButtonUp(string button) { return button == "Fire1" && up; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        // set by the host for the coming frame
        public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0); down = held = true; }
        public static void Release() { up = true; held = false; }
        public static void Key(KeyCode key) { keysDown.Add(key); }
        internal static void EndFrame() { down = up = false; keysDown.Clear(); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return key != null && ints.TryGetValue(key, out v) ? v : defaultValue;
        }
        public static void SetInt(string key, int value) { ints[key] = value; }

        // the device's storage: a file of key=value lines
        public static void LoadFrom(string file)
        {
            ints.Clear();
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) ints[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
            }
        }
        public static void SaveTo(string file) { File.WriteAllLines(file, Dump()); }
        public static IEnumerable<string> Dump()
        {
            var keys = new List<string>(ints.Keys);
            keys.Sort(StringComparer.Ordinal);
            foreach (string k in keys) yield return k + "=" + ints[k];
        }
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        internal string level;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        static List<AsyncOperation> loads = new List<AsyncOperation>();

        public static void LoadLevel(string name)
        {
            if (Engine.HasScene(name)) Engine.pendingLoad = name;
            else Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it is not added to the build settings.");
        }

        // progress rises over a few frames, then the level loads at the end of that frame
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { level = name };
            Engine.StartCoroutine(Loader(), Rise(op));
            return op;
        }
        static MonoBehaviour loader;
        static MonoBehaviour Loader()
        {
            if (!loader) { GameObject go = new GameObject("AsyncLoader"); go.keepOnLoad = true; loader = go.AddComponent<MonoBehaviour>(); loader.awoken = true; }
            return loader;
        }
        static System.Collections.IEnumerator Rise(AsyncOperation op)
        {
            while (op.progress < 1)
            {
                yield return null;
                op.progress = Math.Min(1, op.progress + 0.25f);
            }
            LoadLevel(op.level);
            op.isDone = true;
        }

        public static void Quit()
        {
            if (!Engine.QuitRequested) Engine.Output("[quit]");
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Engine.Output("Error: " + message); }
    }
}
