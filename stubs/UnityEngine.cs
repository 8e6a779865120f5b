// Stand-in for the Unity engine (UnityEngine): the members the game scripts use and the engine's part they rely
// on, with Engine.Frame playing one frame. It renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color black => new Color { a = 1 };
        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// A settable field here, whereas Unity's Application.internetReachability is read-only;
        /// the purchase tests assign it.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// A plain field here: changing it sends no OnEnable or OnDisable, as Unity would.
        /// </summary>
        public bool enabled = true;
        internal bool started;
        public static void print(object message) => Console.WriteLine(message);
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class GameObject
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public string name;
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(g => g.name == name && g.activeInHierarchy);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // Awake runs even on an inactive object, and OnEnable checks only activeSelf; Unity
            // holds both back until the object is active in the hierarchy.
            Engine.Send(component, "Awake");
            if (activeSelf) Engine.Send(component, "OnEnable");
            return component;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Only this object's components get OnEnable or OnDisable; Unity also tells the
            // children whose activeInHierarchy changes.
            foreach (Component c in components.ToArray()) Engine.Send(c, value ? "OnEnable" : "OnDisable");
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!components.ToArray().Aggregate(false, (got, c) => Engine.Send(c, methodName, value) | got))
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal IEnumerable<MonoBehaviour> Scripts() => components.OfType<MonoBehaviour>().Where(s => s.enabled);
    }

    public static class Engine
    {
        public static void Frame()
        {
            MonoBehaviour[] scripts = GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.Scripts()).ToArray();
            foreach (MonoBehaviour s in scripts.Where(s => !s.started).ToArray()) { s.started = true; Send(s, "Start"); }
            foreach (MonoBehaviour s in scripts) Send(s, "Update");
            foreach (MonoBehaviour s in scripts) Send(s, "LateUpdate");
        }

        /// <summary>Destroys the scene, as loading another one does.</summary>
        public static void Unload()
        {
            foreach (GameObject g in GameObject.scene.ToArray()) g.SetActive(false);
            GameObject.scene.Clear();
        }

        internal static bool Send(Component c, string methodName, object value = null)
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            return m != null;
        }
    }
}
