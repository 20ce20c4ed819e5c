// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game's scripts
// call, plain, plus the engine's part of running a scene (Engine below): lifecycle, frames,
// coroutines, contacts. Written from the scripts' calls; the host (host/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the Unity engine for tests. Game objects, components, transforms and math types are
    /// plain classes, and Engine steps a scene on a fixed 0.02 s frame. Load builds a scene, fills
    /// empty serialized fields, runs Awake and then a first frame. Each Frame runs Start once for
    /// new behaviours, then Update, then coroutines that are due, and finally clears that frame's
    /// input.
    /// </summary>
    public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { }

    public class Object
    {
        public string name;

        /// <summary>
        /// Only GameObjects can be cloned here, because any other Object fails the cast; Unity also
        /// clones components and assets. The copy's behaviours get no Awake call, while Unity runs
        /// Awake during Instantiate.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)Engine.Clone((GameObject)(Object)original, null);
        }

        /// <summary>
        /// Removes a GameObject and its children from the scene at once and ignores every other
        /// Object. Unity destroys components too, and does so at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                Engine.Remove(go);
            }
        }
    }

    public class Sprite : Object { }
    public class Material : Object { }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public IEnumerable<Component> Components => components;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag: no OnEnable, OnDisable or first Awake runs, as they would in Unity.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Includes components on inactive children, unlike Unity's overload without arguments,
        /// which skips them.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>(components.OfType<T>());
            foreach (var child in transform.children)
            {
                found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        public static GameObject Find(string path)
        {
            var names = path.Split('/');
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && Matches(o.transform, names, names.Length - 1));
        }

        static bool Matches(Transform t, string[] names, int i)
        {
            if (t == null || t.name != names[i]) return false;
            return i == 0 || Matches(t.parent, names, i - 1);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        internal Component CopyTo(GameObject target)
        {
            // A shallow copy, so fields still point to the original's objects. Unity's Instantiate
            // repoints references inside the cloned hierarchy to the copies.
            var c = (Component)MemberwiseClone();
            c.gameObject = target;
            return c;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }

        public Coroutine StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)method.Invoke(this, null));
        }

        public void StopCoroutine(string methodName) { Engine.StopRoutines(this, methodName); }

        public void Invoke(string methodName, float time) { StartCoroutine(InvokeLater(methodName, time)); }

        IEnumerator InvokeLater(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public IEnumerable<Transform> Children => children;
        public int childCount => children.Count;

        // Setting the parent keeps the world position and rotation, as the engine does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var worldPosition = position;
                var worldRotation = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;

        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Rotates about z, then x, then y, as the engine's Euler angles do.
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        }
        public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public Vector3 eulerAngles
        {
            get
            {
                double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1.0, 1.0));
                double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
                double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(double radians)
        {
            double d = radians * 180 / Math.PI % 360;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                dot = -dot;
            }
            double wa = 1 - t, wb = t;
            if (dot < 0.9995)
            {
                double angle = Math.Acos(dot);
                wa = Math.Sin((1 - t) * angle) / Math.Sin(angle);
                wb = Math.Sin(t * angle) / Math.Sin(angle);
            }
            var q = new Quaternion((float)(a.x * wa + b.x * wb), (float)(a.y * wa + b.y * wb), (float)(a.z * wa + b.z * wb), (float)(a.w * wa + b.w * wb));
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"({r}, {g}, {b}, {a})";
    }

    public static class Time
    {
        /// <summary>
        /// Time is fixed-step: deltaTime is always 0.02, and time is frames run × 0.02, unlike
        /// Unity's measured frame times.
        /// </summary>
        public static float deltaTime => Engine.Step;
        public static float smoothDeltaTime => Engine.Step;
        public static float time => Engine.frame * Engine.Step;
    }

    public enum KeyCode { Space, Escape, L }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        // The host's keyboard and screen: each lasts for the next frame; only a held key goes up.
        public static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void Release(KeyCode key) { if (held.Remove(key)) up.Add(key); }
        public static void TouchAt(float x, float y) { touches = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } }; }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            touches = new Touch[0];
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>
    /// Values live only in memory for the process, unlike Unity, which saves them to disk.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxPlayer }

    public static class Application
    {
        /// <summary>
        /// Always LinuxPlayer here, whatever machine runs the tests.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static event Action quitting;
        /// <summary>
        /// Only raises quitting and the process keeps running, unlike a Unity player, which exits.
        /// </summary>
        public static void Quit() { quitting?.Invoke(); }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 centerOfMass;
    }

    // A box of the given size around its transform's position.
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle, rpm;
        internal Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return ground != null;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider.transform;
    }

    public class Camera : Behaviour
    {
        // One world unit a pixel, the ray looking along +z.
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + new Vector3(position.x, position.y, 0), Vector3.forward);
        }
    }

    public static class Physics
    {
        // The nearest active box that the ray crosses (slab test).
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float nearest = float.MaxValue;
            foreach (var c in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()))
            {
                var p = c.transform.position;
                double enter = 0, exit = double.MaxValue;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 }, hi = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
                for (int i = 0; i < 3 && enter <= exit; i++)
                {
                    if (d[i] == 0)
                    {
                        if (o[i] < lo[i] || o[i] > hi[i]) enter = double.MaxValue;
                        continue;
                    }
                    double t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter <= exit && enter < nearest)
                {
                    nearest = (float)enter;
                    hit = new RaycastHit { collider = c };
                }
            }
            return hit.collider != null;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        internal bool emitting = true;
        public EmissionModule emission => new EmissionModule(this);
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }

        // A handle: writing enabled writes through to the particle system.
        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public bool enabled { get => system.emitting; set => system.emitting = value; }
        }
    }

    public class Animator : Behaviour
    {
        public string state { get; private set; } = "";
        /// <summary>
        /// Records any name, with no check that such a state exists and no animation running,
        /// unlike Unity's Animator.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1, pitch = 1;
        public bool isPlaying { get; private set; }
        public bool paused { get; private set; }
        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public static class Social
    {
        public static readonly List<SocialPlatforms.Achievement> reported = new List<SocialPlatforms.Achievement>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported.RemoveAll(a => a.id == achievementID);
            reported.Add(new SocialPlatforms.Achievement { id = achievementID, percentCompleted = progress });
            callback(true);
        }

        /// <summary>
        /// Writes the reported list to the console instead of opening the platform's achievements
        /// window.
        /// </summary>
        public static void ShowAchievementsUI()
        {
            Debug.Log("Achievements: " + (reported.Count == 0 ? "none yet" : string.Join(", ", reported.Select(a => a.id + " " + a.percentCompleted + "%"))));
        }
    }

    /// <summary>
    /// The engine's part: the loaded scene's objects, its frames on a fixed 0.02 s step, the
    /// components' lifecycle, coroutines and physics contacts.
    /// </summary>
    public static class Engine
    {
        public const float Step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frame;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        public static readonly List<Exception> errors = new List<Exception>();
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>Loads a scene: builds its objects, gives unassigned references their blank
        /// placeholders, runs every Awake, then the first frame.</summary>
        public static void Load(Action build)
        {
            objects.Clear();
            routines.Clear();
            Input.EndFrame();
            build();
            // Awake runs here on every behaviour, inactive objects included, whereas Unity waits
            // until an object is first active.
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            behaviours.ForEach(FillPlaceholders);
            behaviours.ForEach(b => Call(b, "Awake"));
            Frame();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            frame++;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in live.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            live.ForEach(b => Call(b, "Update"));
            foreach (var r in routines.ToList().Where(r => r.wake <= Time.time + 0.0001f))
            {
                routines.Remove(r);
                if (objects.Contains(r.owner.gameObject)) Advance(r.owner, r.routine);
            }
            Input.EndFrame();
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            Advance(owner, routine);
            return new Coroutine();
        }

        // A coroutine's iterator type is named after its method: <name>d__N.
        internal static void StopRoutines(MonoBehaviour owner, string methodName)
        {
            routines.RemoveAll(r => r.owner == owner && r.routine.GetType().Name.StartsWith("<" + methodName + ">"));
        }

        static void Advance(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                {
                    // Anything other than WaitForSeconds, null included, waits half a step. The
                    // routine therefore resumes in the next Frame after Update, as yield null does
                    // in Unity.
                    float wait = routine.Current is WaitForSeconds w ? w.seconds : Step / 2;
                    routines.Add((owner, routine, Time.time + wait));
                }
            }
            catch (Exception e) { Report(e); }
        }

        /// <summary>A and B meet: OnTriggerEnter on both; where A is a wheel, B becomes the ground under it.</summary>
        public static void Contact(GameObject a, GameObject b)
        {
            // OnTriggerEnter is called with no check that either collider is a trigger or that a
            // Rigidbody takes part, both of which Unity requires.
            var wheel = a.GetComponent<WheelCollider>();
            if (wheel != null) wheel.ground = b.GetComponent<Collider>();
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                foreach (var m in self.components.OfType<MonoBehaviour>().ToList())
                {
                    Call(m, "OnTriggerEnter", other.GetComponent<Collider>());
                }
            }
        }

        static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e)
        {
            errors.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        // As the engine fills serialized fields: strings "", arrays and lists empty, and each
        // unassigned engine object a blank placeholder named after its field (missing art).
        static void FillPlaceholders(MonoBehaviour b)
        {
            for (var type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(b) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    var t = f.FieldType;
                    object value = null;
                    if (t == typeof(string)) value = "";
                    else if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
                    else if (t.Assembly == typeof(Object).Assembly && typeof(Object).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t))
                    {
                        // Unity leaves unassigned object references null; here each one gets a new
                        // scene object or asset named after its field.
                        if (t == typeof(GameObject)) value = new GameObject(f.Name);
                        else if (t == typeof(Transform)) value = new GameObject(f.Name).transform;
                        else if (typeof(Component).IsAssignableFrom(t)) value = new GameObject(f.Name).AddComponent(t);
                        else value = CreateAsset(t, f.Name);
                    }
                    if (value != null) f.SetValue(b, value);
                }
            }
        }

        static Object CreateAsset(Type t, string name)
        {
            var asset = (Object)Activator.CreateInstance(t);
            asset.name = name;
            return asset;
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""));
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            copy.components.AddRange(original.components.Where(c => !(c is Transform)).Select(c => c.CopyTo(copy)));
            foreach (var child in original.transform.children.ToList()) Clone(child.gameObject, copy.transform);
            return copy;
        }

        internal static void Remove(GameObject go)
        {
            go.transform.parent = null;
            foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
            objects.Remove(go);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public class Achievement
    {
        public string id;
        public double percentCompleted;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}
