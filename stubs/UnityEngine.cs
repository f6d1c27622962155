// Stand-in for the Unity engine, which is not served by any registry and cannot run here. It holds
// only the members that the scripts in src/ call, plus the few hooks that the host in example/
// needs to play the engine's part: lay out a scene, send messages and move game time on. Nothing
// is drawn, played or simulated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        internal void Attach(GameObject gameObject)
        {
            owner = gameObject;
        }

        public T GetComponent<T>() where T : class
        {
            return owner.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the method once that many seconds of scaled game time have passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Time.invokes.Add(Tuple.Create(Time.time + time, this, methodName));
        }

        /// <summary>
        /// Calls the method of that name, public or not, with the value where it takes one.
        /// </summary>
        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null)
            {
                return;
            }
            object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// A scene object. The stand-in keeps no hierarchy, so GetComponentInParent looks on the
    /// object itself, where Unity looks first.
    /// </summary>
    public class GameObject
    {
        public string name;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return GetComponent<Transform>(); } }
        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.Attach(this);
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInParent<T>() where T : class
        {
            return GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>
        /// Calls the method of that name on each behaviour of the object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }
    }

    public class Material
    {
        public Color color;
    }

    public class Rigidbody : Component
    {
        public float drag;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
    }

    public class AudioClip
    {
    }

    /// <summary>
    /// There is no sound device: a clip played here is not heard.
    /// </summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>
    /// Int prefs, 0 for a key never set, saved to a plain file in the working folder on every
    /// change so that the next start finds them.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = Load();

        static Dictionary<string, int> Load()
        {
            Dictionary<string, int> loaded = new Dictionary<string, int>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    string[] parts = line.Split(' ');
                    loaded[parts[0]] = int.Parse(parts[1]);
                }
            }
            return loaded;
        }

        static void Save()
        {
            File.WriteAllLines(FileName, values.Select(pair => pair.Key + " " + pair.Value));
        }

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Set by the host from its arguments.
        /// </summary>
        public static int width;
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Scaled game time in seconds since the app started.
        /// </summary>
        public static float time;
        internal static readonly List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();

        /// <summary>
        /// The host's part: that many real seconds pass, game time moves by them times timeScale,
        /// and the Invoke calls that have come due run in the order they are due.
        /// </summary>
        public static void Pass(float seconds)
        {
            time += seconds * timeScale;
            Tuple<float, MonoBehaviour, string> due;
            while ((due = invokes.Where(invoke => invoke.Item1 <= time).OrderBy(invoke => invoke.Item1).FirstOrDefault()) != null)
            {
                invokes.Remove(due);
                due.Item2.Call(due.Item3, null);
            }
        }
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit; the host stops once the message that called it has run.
        /// </summary>
        public static bool quitRequested;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize = 14;
        public bool resizeTextForBestFit;
        public int resizeTextMaxSize;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        /// <summary>
        /// The clicked button, set by the host before it sends the click.
        /// </summary>
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("event " + customEventName + " " + string.Join(" ", eventData.Select(pair => pair.Key + "=" + pair.Value)));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The host's part: lays the scene of that build index out anew and starts it.
        /// </summary>
        public static Action<int> host;

        /// <summary>
        /// The old scene's objects are gone, and their pending Invoke calls with them; static
        /// fields keep their values.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Time.invokes.Clear();
            host(sceneBuildIndex);
        }
    }
}
