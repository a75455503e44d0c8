// Stand-in of the Unity engine (not the engine itself): input, saved preferences, logging,
// animation parameters, particles, sound, renderers and the camera, plain, written from the
// game's calls. Input and the animators' states are set by the console start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Escape, Return }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        static readonly bool[] clicked = new bool[3];

        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        /// <summary>A virtual button is the key of the same name.</summary>
        public static bool GetButtonUp(string buttonName) => Enum.TryParse(buttonName, out KeyCode key) && GetKeyUp(key);

        public static bool GetMouseButtonDown(int button) => clicked[button];

        /// <summary>Set by the start: the key goes down or up before the next frame.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
            {
                pressed.Add(key);
            }
            else if (!down && held.Remove(key))
            {
                released.Add(key);
            }
        }

        /// <summary>Set by the start: a click of that button at a screen point in the next frame.</summary>
        public static void Click(int button, Vector3 position)
        {
            mousePosition = position;
            clicked[button] = true;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
            Array.Clear(clicked, 0, clicked.Length);
        }

        internal static void Clear()
        {
            held.Clear();
            EndFrame();
            acceleration = Vector3.zero;
        }
    }

    /// <summary>Kept in a file, PLAYERPREFS_FILE or playerprefs.txt in the working folder, written on every change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(Path)
                        ? File.ReadAllLines(Path).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) =>
            Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        /// <summary>Reads the file again, as a new start of the game would.</summary>
        public static void Reload() { values = null; }

        static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(Path, Values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        /// <summary>The start runs the game as a release build, not a development one.</summary>
        public static bool isDebugBuild => false;

        /// <summary>
        /// A null message is written as an empty text here, as Convert.ToString gives for null,
        /// where Unity logs the word Null.
        /// </summary>
        public static void Log(object message) { Application.Log(Convert.ToString(message, CultureInfo.InvariantCulture), LogType.Log); }
        public static void LogError(object message) { Application.Log(Convert.ToString(message, CultureInfo.InvariantCulture), LogType.Error); }

        public static void LogException(Exception exception)
        {
            string where = exception.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Application.Log(exception.GetType().Name + ": " + exception.Message + " " + where, LogType.Exception);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Without a listener, log lines go to the console.</summary>
        public static event LogCallback logMessageReceived;

        /// <summary>
        /// This only logs the address, while Unity opens it with the system's handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Opening URL: " + url); }

        internal static void Log(string message, LogType type)
        {
            if (logMessageReceived != null)
            {
                // The stack trace passed on is always empty here, where Unity passes the trace
                // text of the log call.
                logMessageReceived(message, "", type);
            }
            else
            {
                Console.WriteLine(message);
            }
        }
    }

    /// <summary>Keeps its parameters; with no animation controllers here, the state is set with Play.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly HashSet<string> triggers = new HashSet<string>();
        string state = "";

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) => floats.TryGetValue(name, out float f) ? f : 0;
        /// <summary>
        /// A trigger stays set until ResetTrigger, since no transition ever consumes it here as one
        /// does in Unity.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }

        /// <summary>The triggers set and not reset, for the start.</summary>
        public IEnumerable<string> Triggers => triggers.OrderBy(t => t).ToList();

        /// <summary>The bools that are true, for the start.</summary>
        public IEnumerable<string> TrueBools => bools.Where(b => b.Value).Select(b => b.Key).OrderBy(b => b).ToList();

        public string CurrentState => state;

        public void Play(string stateName) { state = stateName; }

        /// <summary>
        /// The layer index is ignored, and the whole animator has one state.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        public AnimatorStateInfo(string state) { this.state = state; }

        /// <summary>
        /// Only the exact name given to Play matches here; Unity also accepts the state's name with
        /// its layer in front.
        /// </summary>
        public bool IsName(string name) => state == name;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, as no clip ever runs out here, unlike Unity.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        /// <summary>Pauses all sound while true.</summary>
        public static bool pause;
    }

    public class Material
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) => colors.TryGetValue(name, out Color c) ? c : Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material { get; } = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    /// <summary>Screen points are world points here.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Loads the scenes whose builders the start registered; a load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string active = "";
        static string pending;
        static AsyncOperation loading;

        /// <summary>Set by the start: what makes the objects of the scene of that name.</summary>
        public static void AddScene(string name, Action builder) { builders[name] = builder; }

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName) { pending = sceneName; }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            loading = new AsyncOperation();
            pending = sceneName;
            return loading;
        }

        internal static void EndFrame()
        {
            // Every load takes the same number of frames here, whatever the scene: progress goes
            // 0.3, 0.6, 0.9 over three EndFrame calls, and the fourth marks it done and builds the
            // scene. In Unity the time and the steps depend on the loading.
            if (loading != null && loading.progress < 0.9f)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                return;
            }
            if (loading != null)
            {
                loading.isDone = true;
                loading = null;
            }
            LoadPending();
        }

        internal static void LoadPending()
        {
            if (pending == null || loading != null)
            {
                return;
            }
            string name = pending;
            pending = null;
            if (!builders.TryGetValue(name, out Action builder))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Engine.UnloadScene();
            active = name;
            Engine.Build(builder);
        }

        internal static void Clear()
        {
            pending = null;
            loading = null;
            active = "";
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}
