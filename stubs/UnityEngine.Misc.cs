// Stand-in for the Unity engine (not the engine): camera, animator and audio that record what they
// are asked to do, blank art placeholders, UI image, saved settings, keys, scene loading and the
// log. Nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 16f / 9f;

        public static Camera main => Object.FindObjectOfType<Camera>();

        /// <summary>Whether the object's box (or, without one, its position) is in the view.</summary>
        internal bool Sees(GameObject g)
        {
            var box = g.GetComponent<BoxCollider2D>();
            Vector3 c = transform.position, p = g.transform.position;
            Vector3 min = box ? box.bounds.min : p, max = box ? box.bounds.max : p;
            float halfWidth = orthographicSize * aspect;
            return max.x >= c.x - halfWidth && min.x <= c.x + halfWidth && max.y >= c.y - orthographicSize && min.y <= c.y + orthographicSize;
        }
    }

    /// <summary>Plays no clips: it records states played, triggers, bools, floats and layer weights.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] public readonly List<int> played = new List<int>();
        [NonSerialized] public readonly List<string> triggers = new List<string>();
        [NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        [NonSerialized] readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        [NonSerialized] readonly Dictionary<int, float> weights = new Dictionary<int, float>();

        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (byte b in Encoding.UTF8.GetBytes(name)) hash = (hash ^ b) * 16777619;
                return hash;
            }
        }

        public void Play(int stateNameHash) => played.Add(stateNameHash);
        public void SetTrigger(string name) => triggers.Add(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
        public void SetLayerWeight(int layerIndex, float weight) => weights[layerIndex] = weight;
        public float GetLayerWeight(int layerIndex) => weights.TryGetValue(layerIndex, out var v) ? v : 0;
    }

    /// <summary>Records each clip it is asked to play.</summary>
    public class AudioSource : Behaviour
    {
        [NonSerialized] public readonly List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    /// <summary>Blank placeholder for a sound.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Blank placeholder for an image.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public enum KeyCode { UpArrow, H, K }

    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        /// <summary>For whoever drives the host: the key goes down in the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void BeginFrame() { down = pressed; pressed = new HashSet<KeyCode>(); }
        internal static void Clear() { pressed.Clear(); down.Clear(); }
    }

    public static class Application
    {
        public static int loadedLevel => SceneManagement.SceneManager.loaded;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
    }

    public static class Debug
    {
        /// <summary>Every message logged, for whoever drives the host.</summary>
        public static readonly List<string> logs = new List<string>();

        public static void Log(object message)
        {
            logs.Add(message?.ToString());
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            logs.Add(message?.ToString());
            Console.WriteLine("Error: " + message);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static int loaded;

        /// <summary>The scene becomes the loaded one; objects not kept by DontDestroyOnLoad go.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            loaded = sceneBuildIndex;
            foreach (var g in Host.objects.Where(g => g.transform.parent == null && !g.kept).ToList())
                Host.DestroyNow(g);
        }
    }
}
