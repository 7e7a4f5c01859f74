// Stand-in for the Unity engine (not the engine): objects, components, transforms and the frame
// loop that whoever drives the host steps with Host.Step. Only what the scripts, the example and
// the tests call is here; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        [NonSerialized] internal bool destroyed;

        // As in the engine, a destroyed object counts as false and compares equal to null.
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        /// <summary>The object itself, or the object a component is on.</summary>
        static GameObject Owner(Object o) => o is GameObject g ? g : ((Component)o).gameObject;

        public static T Instantiate<T>(T original) where T : Object
        {
            Transform t = Owner(original).transform;
            return Instantiate(original, t.position, t.rotation);
        }

        /// <summary>
        /// Clones the object with its children and its components' field values; references into
        /// the original's hierarchy point to the clone's. The clone is active at once. A prefab is
        /// an object left inactive, so it never runs its own scripts.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = Owner(original);
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(source, null, map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            // Every clone is switched on here, unlike Unity, which gives the clone the same active
            // state as the original; a clone of an inactive object therefore wakes and runs its
            // scripts at once.
            clone.SetActive(true);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            clone.activeSelf = false;
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.SetParent(parent);
            clone.transform.offset = source.transform.offset;
            clone.transform.rotation = source.transform.rotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = clone;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children)
                CloneTree(child.gameObject, clone.transform, map).activeSelf = child.gameObject.activeSelf;
            return clone;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
                    // Private fields are copied too, unlike Unity, which copies only serialized
                    // fields; a list or other reference value is shared with the original here,
                    // where Unity gives the clone its own copy of a serialized list.
                    f.SetValue(to, value);
                }
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj) Host.destroys.Add((obj, Time.time + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = Owner(target).transform;
            while (t.parent != null) t = t.parent;
            t.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; internal set; } = true;
        [NonSerialized] internal bool kept;
        [NonSerialized] internal bool visible;
        [NonSerialized] internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { go = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<GameObject> Tree() =>
            new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree()));

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            var tree = Tree().ToList();
            var before = tree.Select(g => g.activeInHierarchy).ToList();
            activeSelf = value;
            for (int i = 0; i < tree.Count; i++)
            {
                if (!before[i] && tree[i].activeInHierarchy) Host.Activate(tree[i]);
                else if (before[i] && !tree[i].activeInHierarchy) Host.Deactivate(tree[i]);
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>For whoever builds a scene: on an active object Awake and OnEnable run at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { go = this };
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour m && m.enabled) Host.Wake(m);
            return c;
        }

        /// <summary>
        /// Only an exact name on an active object matches here; Unity's Find also accepts a path
        /// with slashes through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        /// <summary>Calls the method on every script of this object, as an animation event does.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (var m in components.OfType<MonoBehaviour>().ToList())
                received |= m.Call(methodName);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject => go;
        public override string name { get => go.name; set => go.name = value; }
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public void SendMessage(string methodName) => go.SendMessage(methodName);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour m && go != null && go.activeInHierarchy)
                {
                    if (value) Host.Wake(m);
                    else if (m.awoken) m.Call("OnDisable");
                }
            }
        }
    }

    /// <summary>
    /// A child keeps its offset from its parent: its place in the world is the parent's place plus
    /// that offset times the scale of the parent and the parent's parents, so a mirrored parent
    /// mirrors its children. Rotation is kept in world space and does not reach the children.
    /// </summary>
    public class Transform : Component
    {
        internal Vector3 offset;
        /// <summary>
        /// Unlike Unity, where a parent's rotation turns and moves its children, children here keep
        /// their own world rotation and an unrotated offset.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get => parent == null ? offset : parent.position + Times(parent.worldScale, offset);
            set
            {
                if (parent == null) { offset = value; return; }
                Vector3 d = value - parent.position, s = parent.worldScale;
                // Along an axis that a parent's scale has squashed to 0, the offset stays.
                offset = new Vector3(s.x == 0 ? offset.x : d.x / s.x, s.y == 0 ? offset.y : d.y / s.y, s.z == 0 ? offset.z : d.z / s.z);
            }
        }

        /// <summary>This scale times the scales of all its parents.</summary>
        Vector3 worldScale => parent == null ? localScale : Times(parent.worldScale, localScale);

        static Vector3 Times(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

        /// <summary>Moves along the object's own rotation, as Space.Self does.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>Keeps the place in the world, as the engine's SetParent does.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));

        public void CancelInvoke() => Host.invokes.RemoveAll(c => c.owner == this);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            c.Resume();
            return c;
        }

        /// <summary>
        /// Calls a parameterless method by name, private ones too; false when there is none. A method
        /// that returns IEnumerator starts as a coroutine of this script, as in the engine.
        /// </summary>
        internal bool Call(string name)
        {
            var m = Find(GetType(), name);
            if (m == null) return false;
            try { if (m.Invoke(this, null) is IEnumerator routine) StartCoroutine(routine); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return true;
        }

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 0);
            return methods[(type, name)] = found;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;

        internal void Resume()
        {
            Host.coroutines.Remove(this);
            if (!routine.MoveNext()) return;
            resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time + Time.deltaTime / 2;
            Host.coroutines.Add(this);
        }
    }

    /// <summary>
    /// The engine's side of the frame loop, for whoever drives the host (the example, the tests).
    /// Each Step: Time.time grows by Time.deltaTime; Start before a script's first update;
    /// FixedUpdate, bodies, Update; due Invokes and coroutines; due Destroys; then
    /// OnBecameVisible/OnBecameInvisible as bounds enter or leave the main camera's view.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Steps as many frames as fit in the given seconds.</summary>
        public static void Run(float seconds) => Step((int)Math.Ceiling(seconds / Time.deltaTime - 0.001));

        /// <summary>Destroys every object and clears time, input, logs and pending calls.</summary>
        public static void Reset()
        {
            foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
            objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear();
            Time.time = 0; Time.frameCount = 0;
            SceneManagement.SceneManager.loaded = 0;
            Input.Clear();
            Debug.logs.Clear();
        }

        static void Frame()
        {
            Time.time += Time.deltaTime;
            Time.frameCount++;
            Input.BeginFrame();
            // FixedUpdate runs exactly once per frame here, and bodies simulate once after it;
            // Unity instead runs FixedUpdate and physics on a fixed timestep, zero or several
            // times per frame.
            foreach (var m in Scripts()) if (Live(m)) { Begin(m); m.Call("FixedUpdate"); }
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>()) body.Simulate();
            foreach (var m in Scripts()) if (Live(m)) { Begin(m); m.Call("Update"); }
            foreach (var call in invokes.Where(c => c.at <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (!call.owner) continue;
                if (!call.owner.Call(call.method))
                    Debug.LogError("Trying to Invoke method: " + call.owner.GetType().Name + "." + call.method + " couldn't be called.");
            }
            foreach (var c in coroutines.Where(c => c.resumeAt <= Time.time).ToList()) c.Resume();
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            UpdateVisibility();
        }

        static MonoBehaviour[] Scripts() => Object.FindObjectsOfType<MonoBehaviour>();

        static bool Live(MonoBehaviour m) => m && m.enabled && m.go.activeInHierarchy;

        static void Begin(MonoBehaviour m)
        {
            if (m.started) return;
            m.started = true;
            m.Call("Start");
        }

        internal static void Wake(MonoBehaviour m)
        {
            if (!m.awoken) { m.awoken = true; m.Call("Awake"); }
            if (Live(m)) m.Call("OnEnable");
        }

        internal static void Activate(GameObject g)
        {
            foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                if (m.enabled && g.activeInHierarchy) Wake(m);
        }

        internal static void Deactivate(GameObject g)
        {
            g.visible = false;
            coroutines.RemoveAll(c => c.owner.go == g);
            foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                if (m.enabled && m.awoken) m.Call("OnDisable");
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (var child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                if (g.activeInHierarchy) Deactivate(g);
                foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                    if (m.awoken) m.Call("OnDestroy");
                foreach (var c in g.components) c.destroyed = true;
                g.transform.SetParent(null);
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour m && m.awoken)
                {
                    if (m.enabled && m.go.activeInHierarchy) m.Call("OnDisable");
                    m.Call("OnDestroy");
                }
                c.go.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void UpdateVisibility()
        {
            // Only the main camera counts here; in Unity a renderer seen by any camera, the scene
            // view included, counts as visible.
            Camera cam = Camera.main;
            foreach (var g in objects.Where(g => g.activeInHierarchy).ToList())
            {
                if (!g.activeInHierarchy) continue;
                bool seen = cam && cam.Sees(g);
                if (seen == g.visible) continue;
                g.visible = seen;
                foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                    if (Live(m)) m.Call(seen ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }
    }
}
