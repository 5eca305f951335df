// Stand-in of the Unity engine, not the engine: only the members that the game's scripts and the
// example call, with a fixed-step loop (Engine) that the host runs in place of the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        static float distance(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Equal when the two points differ by less than 1e-5 in length.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public override string ToString() => $"({x}, {y}, {z})";

        /// <summary>
        /// Moves current by at most maxDistanceDelta towards target, and returns target itself once
        /// it is within that step.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float d = distance(current, target);
            if (d <= maxDistanceDelta || d == 0f)
                return target;
            float f = maxDistanceDelta / d;
            return new Vector3(current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
        }
    }

    public class GameObject
    {
        public string name;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Deactivating stops the coroutines of every behaviour that is no longer active in the
        /// hierarchy, this object's and its children's.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!value)
                Engine.stopInactive();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
                Engine.behaviours.Add(b);
            return c;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Vector3 pos;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent { get; private set; }

        /// <summary>
        /// A change of position tells the loop that something moved in this step.
        /// </summary>
        public Vector3 position
        {
            get => pos;
            set
            {
                if (value.x != pos.x || value.y != pos.y || value.z != pos.z)
                    Engine.moved = true;
                pos = value;
            }
        }

        public void SetParent(Transform p)
        {
            parent = p;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the body at once up to its first yield; the loop resumes it later.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.resume(this, routine);
        }

        /// <summary>
        /// A log line, kept off the screen on standard error.
        /// </summary>
        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        public readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The host's side of the loop: each Step is one fixed step of 0.02 s of the stand-in's own
    /// clock. It runs FixedUpdate of every behaviour active in the hierarchy, then the coroutines
    /// whose wait is over. Nothing really waits.
    /// </summary>
    public static class Engine
    {
        internal const float fixedDeltaTime = 0.02f;
        static double clock;
        internal static bool moved;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator body, double at)> waiting = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly Dictionary<Type, MethodInfo> fixedUpdates = new Dictionary<Type, MethodInfo>();

        /// <summary>
        /// Forgets every object, behaviour and coroutine, for a new scene.
        /// </summary>
        public static void Reset()
        {
            behaviours.Clear();
            waiting.Clear();
            clock = 0;
        }

        /// <summary>
        /// Runs one fixed step; true while anything waited, moved or still waits.
        /// </summary>
        public static bool Step()
        {
            bool busy = waiting.Count > 0;
            moved = false;
            clock += fixedDeltaTime;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.gameObject.activeInHierarchy)
                    continue;
                Type type = b.GetType();
                if (!fixedUpdates.TryGetValue(type, out MethodInfo m))
                    fixedUpdates[type] = m = type.GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(b, null);
            }
            foreach (var w in waiting.ToArray())
            {
                if (w.at <= clock + 1e-6 && waiting.Remove(w))
                    resume(w.owner, w.body);
            }
            return busy || moved || waiting.Count > 0;
        }

        internal static void resume(MonoBehaviour owner, IEnumerator body)
        {
            if (!body.MoveNext())
                return;
            double wait = body.Current switch
            {
                WaitForSeconds s => s.seconds,
                WaitForSecondsRealtime r => r.seconds,
                _ => 0
            };
            waiting.Add((owner, body, clock + wait));
        }

        internal static void stopInactive()
        {
            waiting.RemoveAll(w => !w.owner.gameObject.activeInHierarchy);
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    /// <summary>
    /// A blank placeholder for the missing art.
    /// </summary>
    public class Sprite
    {
    }

    /// <summary>
    /// There is no sound device: a play is only counted, and only while its object is active.
    /// </summary>
    public class AudioSource : Component
    {
        public int plays;

        public void Play()
        {
            if (gameObject.activeInHierarchy)
                plays++;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// A whole number from min to max - 1.
        /// </summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime => Engine.fixedDeltaTime;
    }

    public static class Application
    {
        /// <summary>
        /// The browser is the host's: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }
}
