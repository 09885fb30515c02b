// Stand-in for the Unity engine, not a rebuild of it: only the members that the scripts in src/
// call, plus Engine, through which the start and the tests load scenes, run frames and read them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A new object belongs to the loaded scene, as in Unity.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Finds active objects only.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }

        public override string ToString()
        {
            return name + ": " + (activeSelf ? "active" : "inactive") + string.Concat(components.Select(c => ", " + c));
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public override string ToString()
        {
            return GetType().Name;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Calls the method, private ones too, once that much scaled time has passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            return integers.GetValueOrDefault(name);
        }

        public override string ToString()
        {
            return "Animator" + string.Concat(integers.Select(i => " " + i.Key + "=" + i.Value));
        }
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        /// <summary>
        /// Set by Play; no sound is made here, so it stays set.
        /// </summary>
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public override string ToString()
        {
            return "AudioSource volume=" + volume + (isPlaying ? " played" : "");
        }
    }

    /// <summary>
    /// Ints held in memory for the life of the process.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Every frame lasts 1/60 s of real time.
        /// </summary>
        public static float deltaTime => 1f / 60f * timeScale;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit: the game quits");
            quitting?.Invoke();
        }
    }

    /// <summary>
    /// The host's side: the scenes by build index, the loaded scene's objects, and its frames.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Each builds one scene's objects in code.
        /// </summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int buildIndex;
        /// <summary>
        /// Frames run since the loaded scene was loaded.
        /// </summary>
        public static int frames;
        internal static double time;
        internal static readonly List<(MonoBehaviour behaviour, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static int? pendingLoad;
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;

        /// <summary>
        /// Replaces the loaded scene's objects with a fresh build of the scene at that index, then
        /// calls Awake on each MonoBehaviour of an active object.
        /// </summary>
        public static void Load(int index)
        {
            objects.Clear();
            invokes.Clear();
            buildIndex = index;
            frames = 0;
            scenes[index]();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "Awake");
            }
        }

        /// <summary>
        /// Start for each behaviour that has not started, Update for each, then the invokes that
        /// are due, then the scene load that was asked for.
        /// </summary>
        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "Update");
            }
            frames++;
            time += Time.deltaTime;
            foreach (var invoke in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(invoke);
                Call(invoke.behaviour, invoke.method);
            }
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                Load(index);
            }
        }

        /// <summary>
        /// What a click does, once the loaded scene has had its first frame: the handler, then one
        /// frame.
        /// </summary>
        public static void Click(Action handler)
        {
            if (frames == 0)
            {
                Frame();
            }
            handler();
            Frame();
        }

        /// <summary>
        /// Runs frames for that much real time, 60 a second.
        /// </summary>
        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>
        /// The loaded scene's first component of that type that matches.
        /// </summary>
        public static T Find<T>(Func<T, bool> match = null)
        {
            return objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault(match ?? (c => true));
        }

        /// <summary>
        /// The loaded scene's index and timeScale, each object with its components, and the
        /// PlayerPrefs.
        /// </summary>
        public static string Show()
        {
            return "scene " + buildIndex + ", timeScale " + Time.timeScale + "\n"
                + string.Concat(objects.Select(o => "  " + o + "\n"))
                + "PlayerPrefs:" + string.Concat(PlayerPrefs.ints.Select(i => " " + i.Key + "=" + i.Value));
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, AnyInstance, Type.EmptyTypes)?.Invoke(behaviour, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";

        public override string ToString()
        {
            return "Text \"" + text + "\"";
        }
    }

    public class Image : Component
    {
        float fill = 1;

        /// <summary>
        /// Clamped to 0..1.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }

        public override string ToString()
        {
            return "Image fillAmount=" + fill;
        }
    }

    public class Slider : Component
    {
        public float value;

        public override string ToString()
        {
            return "Slider value=" + value;
        }
    }

    public class Button : Component
    {
        public bool interactable = true;

        public override string ToString()
        {
            return "Button interactable=" + interactable;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The load happens at the end of the frame. An index with no scene loads nothing and logs
        /// an error.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (Engine.scenes.ContainsKey(sceneBuildIndex))
            {
                Engine.pendingLoad = sceneBuildIndex;
            }
            else
            {
                Console.Error.WriteLine("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings");
            }
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.buildIndex };
        }
    }
}
