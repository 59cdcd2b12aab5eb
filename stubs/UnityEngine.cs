// Stand-in for the Unity engine: only the types and members that this game's scripts, its own
// classes, the example and the tests call, plus Engine, which runs the frame loop as the engine
// would (Awake on AddComponent, Start once, fixed steps of 0.02 s with FixedUpdate, Invoke, Update).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only a null reference is false here, while in Unity a destroyed object also converts to
        /// false.
        /// </summary>
        public static implicit operator bool(Object o) => !(o is null);
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes: unlike Unity, no OnEnable or OnDisable is called, and a behaviour
        /// first made active here gets its Start on the next Engine.Run.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                // Awake runs at once even on an inactive object, whereas Unity defers it until the
                // object first becomes active in the hierarchy.
                Engine.Call(behaviour, "Awake", null);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Finds nothing when called on an inactive object, as engine versions before includeInactive do.</summary>
        public T GetComponentInParent<T>() where T : class => !activeInHierarchy ? default : GetComponent<T>() ?? (transform.parent == null ? default : transform.parent.gameObject.GetComponentInParent<T>());

        /// <summary>Calls the named method on every MonoBehaviour of this object, private ones too; the value picks the overload.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                throw new InvalidOperationException(name + " is inactive: " + methodName + " was not sent");
            // A message that no behaviour receives throws here, while Unity logs an error instead.
            if (!GetComponents<MonoBehaviour>().Select(b => Engine.Call(b, methodName, value)).ToList().Contains(true))
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;

        public Transform parent
        {
            get => parentTransform;
            // The local position stays as it was, while Unity's parent setter keeps the world
            // position and recomputes localPosition.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started { get; set; }

        /// <summary>Calls the named method after the delay, in scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((Engine.clock + time, this, methodName));
        }
    }

    /// <summary>The stand-in's own frame loop: the part of the engine that runs the scripts.</summary>
    public static class Engine
    {
        public const float FixedStep = 0.02f;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        internal static double clock;

        /// <summary>Unloads the scene: forgets every behaviour and pending Invoke, and sets time back.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            invokes.Clear();
            clock = 0;
            Time.timeScale = 1;
        }

        /// <summary>Lets that many real seconds pass: seconds x timeScale / 0.02 fixed steps. 0 runs only the pending Starts.</summary>
        public static void Run(float seconds)
        {
            StartPending();
            // Update runs once per fixed step here, and not at all while timeScale is 0, whereas
            // Unity calls Update every rendered frame whatever the timeScale.
            for (double left = seconds; Time.timeScale > 0 && left * Time.timeScale >= FixedStep - 1e-6; left -= FixedStep / Time.timeScale)
            {
                StartPending();
                Time.deltaTime = FixedStep;
                clock += FixedStep;
                foreach (var behaviour in Running()) Call(behaviour, "FixedUpdate", null);
                for (int i = Due(); i >= 0; i = Due())
                {
                    var invoke = invokes[i];
                    invokes.RemoveAt(i);
                    Call(invoke.target, invoke.method, null);
                }
                foreach (var behaviour in Running()) Call(behaviour, "Update", null);
            }
        }

        static int Due() => invokes.FindIndex(invoke => invoke.due <= clock + 1e-6);

        static bool Active(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static MonoBehaviour[] Running() => behaviours.Where(b => b.started && Active(b)).ToArray();

        static void StartPending()
        {
            foreach (var behaviour in behaviours.Where(b => !b.started && Active(b)).ToArray())
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
        }

        internal static bool Call(object target, string methodName, object value)
        {
            int count = value == null ? 0 : 1;
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == count
                    && (count == 0 || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
            method?.Invoke(target, value == null ? null : new[] { value });
            return method != null;
        }
    }

    public class Canvas : Behaviour { }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>The speaker: writes a line for each clip it starts or stops.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Audio: play " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine("Audio: stop " + clip.name);
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Console.WriteLine("Audio: play " + oneShot.name + " once");
        }
    }

    public class Sprite : Object { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
    }

    public static class Resources
    {
        /// <summary>Nothing is loaded here, so nothing is freed.</summary>
        public static void UnloadUnusedAssets() { }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
