// Stand-in for the Unity engine: time, input, scenes, saved preferences and the player's settings.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Every frame lasts 0.02 s times timeScale, so a timeScale of 0 holds the clock.</summary>
    public static class Time
    {
        internal static double now, sinceLevelLoad;

        public static float timeScale = 1;
        /// <summary>
        /// Each frame here lasts a fixed 0.02 s times timeScale. In Unity, deltaTime is the
        /// measured frame time times timeScale.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
        /// <summary>
        /// Here it is read-only and scales with timeScale. In Unity, fixedDeltaTime is a settable
        /// fixed step that timeScale leaves unchanged.
        /// </summary>
        public static float fixedDeltaTime => 0.02f * timeScale;
        public static float time => (float)now;
        public static float timeSinceLevelLoad => (float)sinceLevelLoad;

        internal static void Advance()
        {
            double dt = 0.02 * timeScale;
            now += dt;
            sinceLevelLoad += dt;
        }
    }

    /// <summary>The host presses buttons and sets axes and tilt; a press is seen during the next frame only.</summary>
    public static class Input
    {
        static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 acceleration { get; set; }

        /// <summary>
        /// An unknown name gives false here, and 0 in GetAxisRaw. Unity throws an ArgumentException
        /// for a button or axis that its input settings lack.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        public static void Press(string buttonName) => pressed.Add(buttonName);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame() => down.Clear();

        internal static void Clear()
        {
            pressed.Clear();
            axes.Clear();
            acceleration = Vector3.zero;
        }
    }

    public static class Application
    {
        /// <summary>Ends the host's run.</summary>
        public static void Quit() => Engine.quit = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class QualitySettings
    {
        internal static int level;

        public static readonly string[] names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };

        public static int GetQualityLevel() => level;

        public static void IncreaseLevel() => level = System.Math.Min(level + 1, names.Length - 1);

        public static void DecreaseLevel() => level = System.Math.Max(level - 1, 0);
    }

    /// <summary>Kept as key=value lines in a text file that the host names, so a later run sees them.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) =>
            values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));

        static void Set(string key, string value)
        {
            if (values.TryGetValue(key, out string old) && old == value) return;
            values[key] = value;
            // Here the file is rewritten on every changed value. Unity writes PlayerPrefs to disk
            // on Save or when the application quits.
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    /// <summary>A load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.sceneIndex, name = Engine.sceneName };

        public static void LoadScene(int sceneBuildIndex) => Engine.LoadAtFrameEnd(sceneBuildIndex);

        public static void LoadScene(string sceneName) => Engine.LoadAtFrameEnd(Engine.IndexOf(sceneName));
    }
}
