// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts
// call, plus the engine's own part, the scene list and the frame loop. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeFieldAttribute : Attribute { }

    public class GameObject
    {
        public string name;
        public Transform transform;
        public List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // The component is only added here, and its Awake waits for the next frame, whereas
            // Unity calls Awake inside AddComponent when the object is active.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
    }

    public class Transform : Component
    {
        public Vector3 position;

        // Turns the position by angle degrees about the axis through point.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            double a = angle * Math.PI / 180, n = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z), c = Math.Cos(a), s = Math.Sin(a);
            double kx = axis.x / n, ky = axis.y / n, kz = axis.z / n;
            double vx = position.x - point.x, vy = position.y - point.y, vz = position.z - point.z;
            double d = (kx * vx + ky * vy + kz * vz) * (1 - c);
            // Only the position turns; Unity's RotateAround also turns the transform's rotation,
            // which this stub has no field for.
            position = new Vector3((float)(point.x + vx * c + (ky * vz - kz * vy) * s + kx * d),
                (float)(point.y + vy * c + (kz * vx - kx * vz) * s + ky * d),
                (float)(point.z + vz * c + (kx * vy - ky * vx) * s + kz * d));
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        public void Invoke(string methodName, float time) => Engine.Timers.Add((Time.time + time, () => Call(methodName)));

        public void StartCoroutine(IEnumerator routine)
        {
            // A yield of anything but WaitForSeconds resumes at the next timer pass, which can
            // fall in the same frame, while Unity resumes a null yield on the next frame.
            if (routine.MoveNext())
                Engine.Timers.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), () => StartCoroutine(routine)));
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1, time;
        public static float deltaTime => Engine.Step * timeScale;
    }

    // Kept in a file in the working folder, so values last from one start to the next.
    public static class PlayerPrefs
    {
        const string Path = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;
        static Dictionary<string, int> Prefs => prefs ??= File.Exists(Path)
            ? File.ReadAllLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Prefs.TryGetValue(key, out var value) ? value : 0;
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
        static void Save() => File.WriteAllLines(Path, Prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public void Play() => Print(clip, loop ? "loop" : "once");
        public void PlayOneShot(AudioClip clip) => Print(clip, "once");

        void Print(AudioClip played, string how)
        {
            if (!AudioListener.pause) Console.WriteLine(FormattableString.Invariant($"Audio: {played.name} {how} at {volume}"));
        }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.scene;
        public static void LoadLevel(int index) => Engine.Load(index);
    }

    // The engine's own part: the build list of scenes that the host sets, and the frame loop.
    public static class Engine
    {
        public const float Step = 0.125f;
        public static List<(string name, Action build)> Scenes = new List<(string, Action)>();
        public static List<GameObject> Objects = new List<GameObject>();
        internal static List<(float due, Action run)> Timers = new List<(float, Action)>();
        internal static int scene, loads;

        // Drops the open scene's objects, Invokes and coroutines, and builds the scene at index.
        internal static void Load(int index)
        {
            Objects.Clear();
            Timers.Clear();
            loads++;
            scene = index;
            Scenes[index].build();
        }

        // Runs the frames of the given seconds, one frame at the least.
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Max(1, Math.Round(seconds / Step)); i++) Frame();
        }

        static void Frame()
        {
            int load = loads;
            var live = Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => !b.awoken)) { b.awoken = true; b.Call("Awake"); }
            foreach (var b in live.Where(b => !b.started && load == loads)) { b.started = true; b.Call("Start"); }
            foreach (var b in live.Where(b => load == loads && b.gameObject.activeSelf)) b.Call("Update");
            foreach (var t in Timers.Where(t => t.due <= Time.time).ToList()) if (Timers.Remove(t)) t.run();
            Time.time += Time.deltaTime;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The load happens at once, replacing the objects before the call returns; Unity's
        /// LoadScene finishes the load in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex);
        /// <summary>
        /// An unknown name gives index -1 and the list access throws, where Unity logs an error and
        /// loads nothing.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.Load(Engine.Scenes.FindIndex(s => s.name == sceneName));
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.scene, name = Engine.Scenes[Engine.scene].name };
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component { }
}

// Imported by the scripts, nothing used from them.
namespace UnityEngine.SocialPlatforms { }
namespace DG.Tweening { }
