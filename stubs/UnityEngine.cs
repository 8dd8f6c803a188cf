// Stand-in for the Unity engine (UnityEngine), which can't be had here: the objects, components,
// maths and global settings that the scripts use, kept in memory. The host (the example, the tests)
// does the engine's part: it builds the objects, sets the Inspector fields and sends the messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// This only flips the flag. Unity also sends OnEnable or OnDisable to the object's scripts
        /// when its activity changes.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>Only attaches: the host sets the fields and sends Awake, as loading a scene does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        internal IEnumerable<T> GetComponentsInChildren<T>()
        {
            // Inactive children are included here. Unity's GetComponentsInChildren skips inactive
            // objects unless asked to include them.
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>()));
        }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (Receive(methodName, value) == 0 && options == SendMessageOptions.RequireReceiver)
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
        {
            if (Broadcast(methodName, value) == 0 && options == SendMessageOptions.RequireReceiver)
                Console.Error.WriteLine("BroadcastMessage " + methodName + " has no receiver!");
        }

        private int Broadcast(string methodName, object value)
        {
            if (!activeSelf) return 0;
            return Receive(methodName, value) + transform.children.Sum(c => c.gameObject.Broadcast(methodName, value));
        }

        /// <summary>Calls the method, public or private, with its one argument or none, on every enabled MonoBehaviour.</summary>
        private int Receive(string methodName, object value)
        {
            if (!activeSelf) return 0;
            int received = 0;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
            {
                MethodInfo method = behaviour.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                if (method == null) continue;
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
                received++;
            }
            return received;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>Turns to face the target: pitch and yaw in degrees, no roll.</summary>
        public void LookAt(Transform target, Vector3 worldUp)
        {
            Vector3 d = target.position - position;
            if (d.magnitude == 0) return;
            eulerAngles = new Vector3(
                -(float)(Math.Asin(d.y / d.magnitude) * Mathf.Rad2Deg),
                (float)(Math.Atan2(d.x, d.z) * Mathf.Rad2Deg), 0);
        }

        /// <summary>
        /// This adds the angles component by component. Unity's Rotate turns about the object's
        /// local axes by default, which in general gives a different result.
        /// </summary>
        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
    }

    public class Collider : Component { }
    public class CharacterController : Collider { }
    public class NavMeshAgent : Behaviour { }
    public class Camera : Behaviour { }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Renderer : Component
    {
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1, 1, 0, 0);
        public Material material = new Material();
        public bool isPartOfStaticBatch { get; internal set; }
    }

    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : default; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored here. In Unity, adding a component with this attribute also adds the
        /// required component.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 one { get { return new Vector2(1, 1); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator *(Vector2 a, float f) { return new Vector2(a.x * f, a.y * f); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        /// <summary>The angle between two directions, in degrees (0 when either is zero).</summary>
        public static float Angle(Vector3 from, Vector3 to)
        {
            double lengths = from.magnitude * (double)to.magnitude;
            if (lengths == 0) return 0;
            double cos = (from.x * to.x + from.y * to.y + from.z * to.z) / lengths;
            return (float)(Math.Acos(Math.Clamp(cos, -1, 1)) * Mathf.Rad2Deg);
        }

        public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2}, {w:F2})"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"; }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);
        private static readonly int[] permutation = Permutation();

        private static int[] Permutation()
        {
            // The fixed seed makes the table the same on every run, but the values differ from
            // Unity's PerlinNoise at the same point.
            System.Random shuffle = new System.Random(1);
            int[] p = Enumerable.Range(0, 256).OrderBy(_ => shuffle.Next()).ToArray();
            return p.Concat(p).ToArray();
        }

        /// <summary>2-D gradient noise: smooth, between 0 and 1, the same for the same point.</summary>
        public static float PerlinNoise(float x, float y)
        {
            int xi = (int)Math.Floor(x) & 255, yi = (int)Math.Floor(y) & 255;
            double xf = x - Math.Floor(x), yf = y - Math.Floor(y);
            double u = Fade(xf), v = Fade(yf);
            int[] p = permutation;
            double bottom = Lerp(Gradient(p[p[xi] + yi], xf, yf), Gradient(p[p[xi + 1] + yi], xf - 1, yf), u);
            double top = Lerp(Gradient(p[p[xi] + yi + 1], xf, yf - 1), Gradient(p[p[xi + 1] + yi + 1], xf - 1, yf - 1), u);
            // This is clamped here. Unity's PerlinNoise can return values slightly below 0 or
            // above 1.
            return (float)Math.Clamp((Lerp(bottom, top, v) + 1) / 2, 0, 1);
        }

        private static double Fade(double t) { return t * t * t * (t * (t * 6 - 15) + 10); }
        private static double Lerp(double a, double b, double t) { return a + t * (b - a); }

        // One of eight directions around the corner, dotted with the offset from it.
        private static double Gradient(int hash, double x, double y)
        {
            switch (hash & 7)
            {
                case 0: return x + y;
                case 1: return -x + y;
                case 2: return x - y;
                case 3: return -x - y;
                case 4: return x;
                case 5: return -x;
                case 6: return y;
                default: return -y;
            }
        }

        public static float InverseLerp(float a, float b, float value)
        {
            return a == b ? 0f : Math.Clamp((value - a) / (b - a), 0f, 1f);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static float value { get { return (float)random.NextDouble(); } }
    }

    /// <summary>The host sets deltaTime before each frame.</summary>
    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color ambientLight { get; set; }
    }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot)
        {
            // This only marks the renderers. Unity merges their meshes into a static batch.
            foreach (Renderer renderer in staticBatchRoot.GetComponentsInChildren<Renderer>())
                renderer.isPartOfStaticBatch = true;
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        /// <summary>
        /// This does nothing here. Unity writes the preferences to disk.
        /// </summary>
        public static void Save() { }
    }
}
