// Stand-in for the engine's Application, AsyncOperation, Resources, Time, Input, Screen, SystemInfo
// and Debug: scene loads by name or build index, game time advanced by the host's frames, keys and
// axes fed by the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum SystemLanguage { Chinese = 6, English = 10, Thai = 36, Vietnamese = 39, ChineseSimplified = 40, Unknown = 42 }

    public enum KeyCode
    {
        None = 0, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319,
        Q = 113, Y = 121, JoystickButton0 = 330, JoystickButton1 = 331,
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; }
        /// <summary>
        /// A writable field fixed at local-network reach in this stub, where Unity's read-only
        /// property reports the device's real state.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void LoadLevel(string name)
        {
            // A scene that is not in the build throws ArgumentException here, whereas Unity logs
            // an error and loads nothing.
            if (!Engine.HasScene(name)) throw new ArgumentException("Scene '" + name + "' is not in the build");
            Engine.pendingLevel = name;
        }

        public static void LoadLevel(int index) { LoadLevel(Engine.SceneName(index)); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            if (!Engine.HasScene(name)) throw new ArgumentException("Scene '" + name + "' is not in the build");
            var op = new AsyncOperation(name);
            Engine.loads.Add(op);
            return op;
        }

        public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(Engine.SceneName(index)); }
    }

    /// <summary>A scene loading in the background: its progress climbs a quarter a frame up to 1, then the scene switches.</summary>
    public class AsyncOperation : YieldInstruction
    {
        readonly string scene;
        public float progress { get; private set; }
        public bool isDone { get; private set; }

        internal AsyncOperation(string scene) { this.scene = scene; }

        internal void Advance()
        {
            if (progress < 1f) { progress = Math.Min(1f, progress + 0.25f); return; }
            isDone = true;
            Engine.loads.Remove(this);
            Engine.pendingLevel = scene;
        }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.prefabs.TryGetValue(path, out var o) ? o : null; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed, writable sizes in this stub, whereas Unity's Screen.width and height
        /// are read-only and report the real window.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class SystemInfo
    {
        /// <summary>Stable on one machine: derived from the machine's and the user's names.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                var bytes = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(bytes).ToLowerInvariant();
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly HashSet<int> mouseDown = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The host presses (true) or releases (false) a key for the coming frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static void SetMouseButtonDown(int button) { mouseDown.Add(button); }

        internal static void EndFrame() { down.Clear(); up.Clear(); mouseDown.Clear(); }

        internal static void Clear() { EndFrame(); held.Clear(); axes.Clear(); }

        /// <summary>A key by the engine's name: a letter or digit is its character, else the KeyCode's name.</summary>
        public static KeyCode KeyByName(string name)
        {
            if (name.Length == 1 && char.IsLetterOrDigit(name[0])) return (KeyCode)char.ToLowerInvariant(name[0]);
            if (int.TryParse(name, out var number)) return (KeyCode)number;
            // Names go through the KeyCode enum here, so Unity's own key names such as "up" or
            // "left" throw instead of naming the arrow keys.
            return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKey(string name) { return GetKey(KeyByName(name)); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetKeyUp(string name) { return GetKeyUp(KeyByName(name)); }
        public static bool GetMouseButtonDown(int button) { return mouseDown.Contains(button); }
        /// <summary>
        /// An axis that was never set gives 0 in this stub, unlike Unity, which throws
        /// ArgumentException for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out var v) ? v : 0f; }
    }
}
