/*
 * Runs a scene from text commands. Main starts the named scene and passes each input line to
 * Command. Command parses the line in Run, steps the engine and prints a Report. Report takes a
 * fresh Snapshot of every object's visibility and component values, compares it with the previous
 * one kept in screen and prints only the differences. Engine log lines reach the Log handler that
 * Start attaches: each is printed the first time it comes and counted after that, and FlushLog
 * prints those counts before each report. Start must run before any Command, because it registers
 * the scenes and resets the saved screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Anima2D;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The console start, doing the engine's part: it builds the scene named on the command line, runs
/// it at 60 frames a second of game time, takes one command per line of standard input and prints
/// after each what changed on screen. The game's own print and Debug.Log lines come as they happen.
/// </summary>
public static class Program
{
    /// <summary>
    /// Every printed line goes through this writer, so replacing it redirects the whole transcript.
    /// </summary>
    public static TextWriter Output = Console.Out;

    /// <summary>
    /// The last snapshot. A key is an object's name for its visibility, or its name plus a suffix
    /// such as "text" or "at" for one component value.
    /// </summary>
    static Dictionary<string, string> screen = new Dictionary<string, string>();
    /// <summary>
    /// Each object's parent name, or null for a root object. Every Snapshot refreshes it, and
    /// Report reads it to fold a child's visibility change into its parent's.
    /// </summary>
    static Dictionary<string, string> parents = new Dictionary<string, string>();
    /// <summary>
    /// Null makes the next Report print the scene header and the full shown list.
    /// </summary>
    static string lastScene;
    /// <summary>
    /// Log messages seen since the last flush, each mapped to how many more times it came after it
    /// was first printed.
    /// </summary>
    static Dictionary<string, int> repeats = new Dictionary<string, int>();

    public static int Main(string[] args)
    {
        // With no argument the menu scene "Worlds" starts.
        Start(args.Length > 0 ? args[0] : "Worlds");
        string line;
        // Reading stops at end of input. The FlushLog after the loop prints counts for lines
        // logged after the last report.
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
        FlushLog();
        return 0;
    }

    /// <summary>A clean engine with every scene registered, and SCENE loaded and shown.</summary>
    public static void Start(string scene)
    {
        Engine.Reset();
        Scenes.Register();
        // Removing the handler before adding it keeps exactly one Log handler attached when Start
        // runs more than once. Removing a handler that is not attached does nothing.
        Application.logMessageReceived -= Log;
        Application.logMessageReceived += Log;
        // Clearing these makes the first report a full listing rather than a diff against an
        // earlier scene.
        screen.Clear();
        lastScene = null;
        SceneManager.LoadScene(scene);
        // One frame runs before the report, so the first listing shows the scene after that frame.
        Engine.Frame();
        Report();
    }

    public static void Command(string line)
    {
        try
        {
            // Repeated spaces collapse, so "wait  2" and "wait 2" are the same command.
            Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidOperationException || e is IndexOutOfRangeException)
        {
            // Only parse and lookup failures become an error line; any other exception ends the
            // program. Pending repeat counts print first so they come before the error.
            FlushLog();
            Output.WriteLine("error: " + e.Message);
        }
        Report();
    }

    static void Run(string[] words)
    {
        // An empty line steps no frame, but Command still reports.
        if (words.Length == 0)
        {
            return;
        }
        // The words after the command, joined again with single spaces, so object names may
        // contain spaces.
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "wait":
                // Seconds become frames at 60 per second, rounded. "wait 1.5" runs 90 frames,
                // "wait 0.001" rounds to 0 and runs none, and a negative time also runs none.
                for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0; frames--)
                {
                    Engine.Frame();
                }
                // Returning here skips the single frame that every other command ends with.
                return;
            case "hold":
            case "release":
                // KeyCode names match without regard to case, so "hold space" holds Space. An
                // unknown name throws ArgumentException, which Command prints as an error.
                Input.SetKey(Enum.Parse<KeyCode>(rest, true), words[0] == "hold");
                break;
            case "tap":
                // "tap 3 4" clicks at (3, 4, 0). A missing coordinate throws
                // IndexOutOfRangeException, which Command prints as an error.
                Input.Click(0, new Vector3(Number(words[1]), Number(words[2]), 0));
                break;
            case "click":
                // Only an active object can be clicked, and only if it has a Button.
                Button button = Active(rest).GetComponent<Button>() ?? throw new InvalidOperationException(rest + " is not a button");
                if (!button.interactable)
                {
                    throw new InvalidOperationException(rest + " is not interactable");
                }
                // The listeners run directly, without any pointer event.
                button.onClick.Invoke();
                // Reporting before the frame below keeps the listener's own changes apart from the
                // next frame's changes, which Command's report then shows.
                Report();
                break;
            case "press":
            case "lift":
            case "drag":
                Touch(words);
                Report();
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                break;
            case "state":
                // The last word is the state and the words between are the object name: "state
                // FrontCamera Jump" plays Jump on FrontCamera. Unlike Active, this searches
                // Engine.AllObjects, which also holds hidden objects.
                GameObject animated = Engine.AllObjects.FirstOrDefault(o => o.name == string.Join(" ", words.Skip(1).SkipLast(1)));
                Animator animator = animated?.GetComponent<Animator>() ?? throw new InvalidOperationException("no animator named " + words[1]);
                animator.Play(words.Last());
                break;
            default:
                throw new InvalidOperationException("unknown command " + words[0] + " (wait, hold, release, tap, click, press, lift, drag, tilt, state)");
        }
        // One frame lets the scripts react before Command reports.
        Engine.Frame();
    }

    /// <summary>A touch on a touch button or the joystick; disabled scripts get nothing.</summary>
    static void Touch(string[] words)
    {
        bool drag = words[0] == "drag";
        // A drag's last two words are its position, so "drag Joystick 50 60" drags Joystick to
        // (50, 60). Press and lift use the object's own position with z dropped.
        string name = string.Join(" ", drag ? words.Skip(1).SkipLast(2) : words.Skip(1));
        GameObject target = Active(name);
        PointerEventData data = new PointerEventData
        {
            position = drag ? new Vector2(Number(words[words.Length - 2]), Number(words[words.Length - 1])) : (Vector2)target.transform.position,
        };
        // The same event data goes to each active, enabled Behaviour. A script without the handler
        // for the action is passed over.
        foreach (Behaviour script in target.GetComponents<Behaviour>().Where(b => b.isActiveAndEnabled))
        {
            switch (words[0])
            {
                case "press":
                    (script as IPointerDownHandler)?.OnPointerDown(data);
                    break;
                case "lift":
                    (script as IPointerUpHandler)?.OnPointerUp(data);
                    break;
                // Drag is the only other word Run sends here.
                default:
                    (script as IDragHandler)?.OnDrag(data);
                    break;
            }
        }
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so naming a hidden one gives this error.
    /// </summary>
    static GameObject Active(string name) => GameObject.Find(name) ?? throw new InvalidOperationException("no active object named " + name);

    /// <summary>
    /// Invariant culture makes "1.5" parse the same whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Each line once per command as it comes; its repeats are counted at the end of the command.</summary>
    static void Log(string message, string stackTrace, LogType type)
    {
        // A message repeated within one command is counted instead of printed again. Five
        // identical lines print once, then flush as "(message: 4 more times)".
        if (repeats.ContainsKey(message))
        {
            repeats[message]++;
            return;
        }
        // Zero marks the message as printed with no repeats yet.
        repeats[message] = 0;
        // Plain logs print bare. Other types get their LogType name in front, such as "Warning:
        // ...".
        Output.WriteLine(type == LogType.Log ? message : type + ": " + message);
    }

    static void FlushLog()
    {
        // Messages that came only once print nothing here. Clearing afterwards lets each message
        // print again during the next command.
        foreach (KeyValuePair<string, int> repeat in repeats.Where(r => r.Value > 0))
        {
            Output.WriteLine("  (" + repeat.Key + ": " + repeat.Value + " more times)");
        }
        repeats.Clear();
    }

    /// <summary>
    /// Prints what changed on screen since the last report: an object shown or hidden with its
    /// parent is not named again, and a newly shown object's values are named where they are not
    /// the plain ones. After a scene change it prints what the scene shows.
    /// </summary>
    static void Report()
    {
        // Repeat counts come before the screen changes they go with.
        FlushLog();
        Dictionary<string, string> now = Snapshot();
        string scene = SceneManager.GetActiveScene().name;
        bool newScene = scene != lastScene;
        if (newScene)
        {
            lastScene = scene;
            Output.WriteLine("scene " + scene);
            Output.WriteLine("shown: " + string.Join(", ", now.Where(e => e.Value == "shown").Select(e => e.Key)));
        }
        foreach (KeyValuePair<string, string> entry in now)
        {
            // After a scene change nothing counts as known, so every entry is treated as new.
            bool known = screen.TryGetValue(entry.Key, out string before) && !newScene;
            bool visibility = entry.Value == "shown" || entry.Value == "hidden";
            // Unchanged entries are skipped, and so are new visibility entries and new plain
            // values. Keys missing from now print nothing.
            if ((known && before == entry.Value) || (!known && (visibility || Plain(entry.Value))))
            {
                continue;
            }
            // A visibility change is dropped when the parent's own visibility changed too, so
            // showing FinishLevel prints only "FinishLevel: shown". The null check comes first
            // because a dictionary lookup throws on a null key.
            if (visibility && parents.TryGetValue(entry.Key, out string parent) && parent != null && screen.TryGetValue(parent, out string was) && was != now[parent])
            {
                continue;
            }
            Output.WriteLine(entry.Key + ": " + entry.Value);
        }
        // The new snapshot replaces the old one whole. A hidden object's component keys vanish,
        // and when it shows again they come back as new.
        screen = now;
    }

    /// <summary>
    /// The values a freshly shown component has by default, which the report does not name.
    /// </summary>
    static bool Plain(string value) => value == "" || value == "interactable" || value == "on" || value == "stopped";

    static Dictionary<string, string> Snapshot()
    {
        Dictionary<string, string> now = new Dictionary<string, string>();
        // Objects that share a name share keys, and the one later in Engine.AllObjects wins.
        foreach (GameObject o in Engine.AllObjects)
        {
            string name = o.name;
            now[name] = o.activeInHierarchy ? "shown" : "hidden";
            parents[name] = o.transform.parent?.name;
            // A hidden object records only its visibility; its component keys are absent until it
            // shows again.
            if (!o.activeInHierarchy)
            {
                continue;
            }
            foreach (Component c in o.GetComponents<Component>())
            {
                switch (c)
                {
                    case Text text:
                        now[name + " text"] = text.text;
                        break;
                    case Button button:
                        now[name + " button"] = button.interactable ? "interactable" : "not interactable";
                        break;
                    case Slider slider:
                        // Two decimals, so a slider move under 0.005 goes unreported.
                        now[name + " value"] = slider.value.ToString("0.00", CultureInfo.InvariantCulture);
                        break;
                    case Renderer renderer:
                        // A SpriteMeshInstance on the same object writes the same colour key, and
                        // the one later in GetComponents order wins.
                        now[name + " colour"] = ((Color32)renderer.material.color).ToString();
                        now[name + " sprite"] = renderer.enabled ? "on" : "off";
                        break;
                    case SpriteMeshInstance mesh:
                        now[name + " colour"] = ((Color32)mesh.color).ToString();
                        break;
                    case BoxCollider2D box:
                        now[name + " collider"] = box.enabled ? "on" : "off";
                        break;
                    case AudioSource sound:
                        now[name + " sound"] = sound.isPlaying ? "playing" : "stopped";
                        break;
                    case ParticleSystem effect:
                        now[name + " effect"] = effect.isPlaying ? "playing" : "stopped";
                        break;
                    case Animator animator:
                        // The current state, then each true bool, then each trigger marked with
                        // "!", as in "Idle grounded !jump". Trim removes the leading space left by
                        // an empty state name.
                        now[name + " anim"] = string.Join(" ", new[] { animator.CurrentState }.Concat(animator.TrueBools).Concat(animator.Triggers.Select(t => "!" + t))).Trim();
                        break;
                    case Rigidbody2D body:
                        // Rounding to a tenth hides small drift: x 1.04 and 1.01 both print "x
                        // 1.0", so no change is reported.
                        now[name + " at"] = string.Format(CultureInfo.InvariantCulture, "x {0:0.0} y {1:0.0} speed {2:0.0} {3:0.0} rotation {4:0}",
                            body.transform.position.x, body.transform.position.y, body.velocity.x, body.velocity.y, body.transform.eulerAngles.z);
                        break;
                    case UnityEngine.Camera camera:
                        now[name + " view"] = string.Format(CultureInfo.InvariantCulture, "x {0:0} y {1:0} size {2:0.0}",
                            camera.transform.position.x, camera.transform.position.y, camera.orthographicSize);
                        break;
                }
            }
        }
        now["audio"] = AudioListener.pause ? "paused" : "on";
        return now;
    }
}
