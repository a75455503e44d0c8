// Stand-in of the Unity engine (not the engine itself): objects, components and transforms, plain,
// written from the game's calls. The frame loop that drives them is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Takes effect at the end of the frame, as in the engine.</summary>
        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }

        /// <summary>A destroyed object compares equal to null and is false as a bool.</summary>
        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool liveA = a, liveB = b;
            if (!liveA || !liveB)
            {
                return liveA == liveB;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives only the name, unlike Unity, whose ToString adds the type in brackets after it.
        /// </summary>
        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true;
        internal bool kept;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeFlag;
        public bool activeInHierarchy => !destroyed && activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeFlag != value)
            {
                activeFlag = value;
                Engine.ActivationChanged(this);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found && !c.destroyed)
                {
                    return found;
                }
            }
            return default;
        }

        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(System.Type componentType)
        {
            Component c = (Component)System.Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        /// <summary>Active objects only.</summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// A tag that no active object has gives null, and so does a tag that is not defined at
        /// all, unlike Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        /// <summary>Calls the method of that name, at any visibility, on every script of an active object.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Engine.SendMessage(this, methodName, value) && options == SendMessageOptions.RequireReceiver && activeInHierarchy)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (destroyed)
            {
                throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
            }
            gameObject.SendMessage(methodName, value, options);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: setting it calls neither OnEnable nor OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            return Engine.StartCoroutine(this, Engine.Invoke(this, methodName) as IEnumerator, methodName);
        }

        /// <summary>Stops the coroutines of this script that were started by that name.</summary>
        public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>Position, scale and a rotation about z; a child's position follows its parent's.</summary>
    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        float angle;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentTransform; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal IEnumerable<Transform> Children => children;

        /// <summary>
        /// Keeps localPosition, so the world position shifts with the new parent, unlike Unity's
        /// SetParent, which keeps the world position by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public Vector3 position
        {
            // Adds the parent's position only, ignoring the parent's scale and rotation, unlike
            // Unity, which applies both to a child's world position.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 eulerAngles
        {
            get => new Vector3(0, 0, angle);
            set => angle = Wrap(value.z);
        }

        /// <summary>
        /// xAngle and yAngle are ignored, unlike Unity, which rotates about all three axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { angle = Wrap(angle + zAngle); }

        static float Wrap(float degrees) => ((degrees % 360) + 360) % 360;
    }

    public class MissingReferenceException : System.Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public sealed class Coroutine
    {
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
