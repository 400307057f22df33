// Stands in for the Unity engine: only the members that the scripts call, and the few that a host
// needs to build scenes and play frames (Engine). Nothing is drawn; objects, components, frames,
// coroutines, scene loads, prefs and settings do their plain work in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }

        // A destroyed object compares equal to null, as in Unity.
        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b) { return Alive(a) && Alive(b) ? ReferenceEquals(a, b) : !Alive(a) && !Alive(b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return this == o as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// SetActive only sets the flag here, while Unity also runs OnEnable and OnDisable on the
        /// object's scripts when it changes.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    // Objects have no parents here, so the local position is the position.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition { get { return position; } set { position = value; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<KeyValuePair<IEnumerator, double>> coroutines = new List<KeyValuePair<IEnumerator, double>>();

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        // Runs the named IEnumerator method of this behaviour up to its first wait.
        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
            Resume(routine);
        }

        internal void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Each yielded value must be a WaitForSeconds here, since it is cast straight to
                // one; Unity also takes a yield of null as waiting one frame, which would fail
                // this cast.
                coroutines.Add(new KeyValuePair<IEnumerator, double>(routine, Engine.time + ((WaitForSeconds)routine.Current).seconds));
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public static class ColorUtility
    {
        // Reads "#RRGGBB" or "#RRGGBBAA".
        public static bool TryParseHtmlString(string html, out Color color)
        {
            color = new Color();
            string hex = html.TrimStart('#');
            // Only six or eight hex digits are read here, so the short #RGB and #RGBA forms and
            // colour names that Unity accepts give false.
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex.Length == 6 ? hex + "FF" : hex, System.Globalization.NumberStyles.HexNumber, null, out uint v))
            {
                return false;
            }
            color = new Color { r = (v >> 24) / 255f, g = (v >> 16 & 255) / 255f, b = (v >> 8 & 255) / 255f, a = (v & 255) / 255f };
            return true;
        }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        // The upper bound is left out.
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Rendering.AmbientMode ambientMode;
        public static Color ambientSkyColor;
        public static float ambientIntensity = 1;
        public static bool fog;
    }

    // Loads Resources/<path>.mat beside the program as a Material named after the file; null where there is none.
    public static class Resources
    {
        public static Object Load(string path)
        {
            return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".mat")) ? new Material { name = Path.GetFileName(path) } : null;
        }
    }

    // Kept in memory for the run, across scene loads; a missing key reads 0.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static float GetFloat(string key) { return floats.TryGetValue(key, out float v) ? v : 0; }
        public static void SetFloat(string key, float value) { floats[key] = value; }
        public static void DeleteAll() { ints.Clear(); floats.Clear(); }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Application
    {
        internal static int? pending;
        public static int loadedLevel { get; internal set; }

        // Takes effect when the frame ends.
        public static void LoadLevel(int index) { pending = index; }
        /// <summary>
        /// The address is only printed here, where Unity would open it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    // The engine's own part, for the host: scene builders by build index, loading and frames.
    public static class Engine
    {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time;

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        }

        static void StartNew()
        {
            foreach (MonoBehaviour b in Live().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
        }

        // Destroys the loaded scene, builds scene index with its builder and starts its scripts.
        public static void Load(int index)
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            Application.pending = null;
            Application.loadedLevel = index;
            if (scenes.TryGetValue(index, out Action build))
            {
                build();
            }
            StartNew();
        }

        // One frame of the given length: Start where due, Update, coroutines, then the frame's end.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            StartNew();
            foreach (MonoBehaviour b in Live())
            {
                b.Call("Update");
            }
            foreach (MonoBehaviour b in Live().Where(b => b.coroutines.Count > 0))
            {
                foreach (var routine in b.coroutines.ToList())
                {
                    if (!b.destroyed && time >= routine.Value)
                    {
                        b.coroutines.Remove(routine);
                        b.Resume(routine.Key);
                    }
                }
            }
            EndFrame();
        }

        // Where a script asked for a scene, it is loaded now.
        public static void EndFrame()
        {
            if (Application.pending is int index)
            {
                Load(index);
            }
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox, Trilight }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
    }

    public class Text : Component
    {
        public string text;
    }
}
