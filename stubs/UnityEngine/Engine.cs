// Stand-in of the Unity engine (not the engine itself): the frame loop that the console start
// drives. Per frame: Start for new scripts, FixedUpdate steps of 0.02 s each followed by the
// physics, Update, coroutines, LateUpdate, then deferred destroys and scene loads. Awake runs when a
// script is added to an active object, when its object first becomes active, or after a scene's
// builder has made every object of that scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        static bool building;
        static float fixedTimeLeft;

        sealed class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public object wait;
            public float until;
            public int frame;
            public bool stopped;
        }

        internal static List<GameObject> Live() => objects.Where(o => !o.destroyed).ToList();

        /// <summary>Every live object, for the start's screen print.</summary>
        public static IReadOnlyList<GameObject> AllObjects => Live();

        /// <summary>Runs one frame of 1/60 s of game time.</summary>
        public static void Frame()
        {
            SceneManager.LoadPending();
            Time.frameCount++;
            // Each frame counts as exactly 1/60 s of game time, whatever the real time taken,
            // unlike Unity, where time and deltaTime follow the real length of each frame.
            Time.time = (float)(Time.frameCount / 60.0);
            RunStarts();
            fixedTimeLeft += FrameTime;
            while (fixedTimeLeft >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedTimeLeft -= Time.fixedDeltaTime;
                // Time.time keeps the frame's value during these steps, unlike Unity, where it
                // reads Time.fixedTime inside FixedUpdate.
                Time.deltaTime = Time.fixedDeltaTime;
                Call("FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
            }
            Time.deltaTime = FrameTime;
            RunStarts();
            Call("Update");
            RunRoutines();
            Call("LateUpdate");
            Input.EndFrame();
            DestroyDoomed();
            SceneManager.EndFrame();
        }

        /// <summary>Ends every object, kept ones too, and every coroutine: a clean engine.</summary>
        public static void Reset()
        {
            foreach (GameObject o in Live().Where(o => o.transform.parent == null))
            {
                DestroyNow(o);
            }
            objects.Clear();
            scripts.Clear();
            routines.Clear();
            doomed.Clear();
            Physics2D.Clear();
            SceneManager.Clear();
            Input.Clear();
            AudioListener.pause = false;
            Time.frameCount = 0;
            Time.time = 0;
            fixedTimeLeft = 0;
        }

        internal static void Build(Action builder)
        {
            int first = objects.Count;
            building = true;
            try
            {
                builder();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject o in objects.Skip(first).ToList())
            {
                Wake(o);
            }
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour script)
            {
                scripts.Add(script);
                if (!building)
                {
                    Wake(c.gameObject);
                }
            }
        }

        internal static void ActivationChanged(GameObject o)
        {
            if (building)
            {
                return;
            }
            if (o.activeInHierarchy)
            {
                WakeTree(o.transform);
            }
            else
            {
                foreach (Routine r in routines.Where(r => !r.owner.gameObject.activeInHierarchy))
                {
                    r.stopped = true;
                }
            }
        }

        static void WakeTree(Transform t)
        {
            Wake(t.gameObject);
            foreach (Transform child in t.Children.ToList())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    WakeTree(child);
                }
            }
        }

        static void Wake(GameObject o)
        {
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.awoken && !script.destroyed && o.activeInHierarchy)
                {
                    script.awoken = true;
                    // Only Awake is called, and no OnEnable follows it here or on later
                    // activation, unlike Unity, which calls OnEnable right after Awake and each
                    // time the script becomes active.
                    Invoke(script, "Awake");
                }
            }
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.awoken && !script.started && !script.destroyed && script.isActiveAndEnabled)
                {
                    script.started = true;
                    Invoke(script, "Start");
                }
            }
        }

        static void Call(string message)
        {
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.started && !script.destroyed && script.isActiveAndEnabled)
                {
                    Invoke(script, message);
                }
            }
        }

        /// <summary>Calls a script's message, at any visibility, logging what it throws as the engine does.</summary>
        internal static object Invoke(MonoBehaviour script, string message, object value = null, bool withValue = false)
        {
            MethodInfo method = Method(script.GetType(), message, withValue);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(script, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        static MethodInfo Method(Type type, string name, bool withValue)
        {
            if (!methods.TryGetValue((type, name, withValue), out MethodInfo found))
            {
                for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo[] candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
                    found = candidates.FirstOrDefault(m => m.GetParameters().Length == (withValue ? 1 : 0))
                        ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
                }
                methods[(type, name, withValue)] = found;
            }
            return found;
        }

        internal static bool SendMessage(GameObject o, string message, object value)
        {
            bool received = false;
            if (!o.activeInHierarchy)
            {
                return false;
            }
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.destroyed && Method(script.GetType(), message, value != null) != null)
                {
                    received = true;
                    Invoke(script, message, value, value != null);
                }
            }
            return received;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            if (body == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Routine routine = new Routine { owner = owner, name = name, body = body };
            if (Step(routine))
            {
                routines.Add(routine);
            }
            return new Coroutine();
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Routine r in routines.Where(r => r.owner == owner && r.name == name))
            {
                r.stopped = true;
            }
        }

        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            r.wait = r.body.Current;
            r.frame = Time.frameCount;
            if (r.wait is WaitForSeconds w)
            {
                r.until = Time.time + w.seconds;
            }
            return !r.stopped;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToList())
            {
                if (r.stopped || r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                    continue;
                }
                // Any yielded value other than WaitForSeconds or an AsyncOperation waits one
                // frame, a Coroutine included, unlike Unity, where yielding a Coroutine waits
                // until that coroutine has ended.
                bool ready = r.wait is AsyncOperation op ? op.isDone
                    : Time.frameCount > r.frame && (!(r.wait is WaitForSeconds) || Time.time >= r.until - 1e-4f);
                if (ready && !Step(r))
                {
                    routines.Remove(r);
                }
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj)
            {
                doomed.Add(obj);
            }
        }

        /// <summary>
        /// No OnDestroy or OnDisable is called on destroyed scripts, here or in DestroyNow, unlike
        /// Unity, which calls them when a script or its object is destroyed.
        /// </summary>
        static void DestroyDoomed()
        {
            foreach (Object obj in doomed.ToList())
            {
                if (obj is GameObject o)
                {
                    DestroyNow(o);
                }
                else if (obj is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    scripts.Remove(c as MonoBehaviour);
                }
            }
            doomed.Clear();
        }

        internal static void DestroyNow(GameObject o)
        {
            foreach (Transform child in o.transform.Children.ToList())
            {
                DestroyNow(child.gameObject);
            }
            o.transform.SetParent(null);
            o.destroyed = true;
            foreach (Component c in o.components)
            {
                c.destroyed = true;
                scripts.Remove(c as MonoBehaviour);
            }
            objects.Remove(o);
        }

        internal static void Keep(Object target)
        {
            GameObject o = target as GameObject ?? (target as Component)?.gameObject;
            if (o != null && o.transform.parent == null)
            {
                o.kept = true;
            }
        }

        /// <summary>Ends every object of the old scene but the kept ones.</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject o in Live().Where(o => o.transform.parent == null && !o.kept))
            {
                DestroyNow(o);
            }
            Physics2D.Forget();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = Engine.FrameTime;
        public static float time { get; internal set; }
        public static float fixedDeltaTime => 0.02f;
        public static int frameCount { get; internal set; }
    }
}
