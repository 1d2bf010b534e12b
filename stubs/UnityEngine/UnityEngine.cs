// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// game's scripts call, each doing its plain work, plus the few that a host needs to drive them
// (send a message to an object, click a point, read what was drawn, ask for a level).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Marks the object to be kept when the host builds another level.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).dontDestroyOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public bool dontDestroyOnLoad;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public void SetActive(bool value) { activeSelf = value; }
        public bool CompareTag(string value) { return tag == value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the method of that name, private ones too, on each component that has one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }

    /// <summary>There is no sound device here: playing is silent.</summary>
    public class AudioSource : Component
    {
        public void Play() { }
    }

    public class Renderer : Component
    {
        /// <summary>The same Material objects each time, so a colour set on them stays.</summary>
        public Material[] materials = new Material[0];
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color yellow { get { return new Color(1, 1, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int seed { set { generator = new System.Random(value); } }

        /// <summary>max is exclusive.</summary>
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }

    public static class Application
    {
        /// <summary>The level a script asked for, -1 for none; the host builds it and sets this back.</summary>
        public static int requestedLevel = -1;
        public static bool quitRequested;

        public static void LoadLevel(int index) { requestedLevel = index; }
        public static void Quit() { quitRequested = true; }
    }

    /// <summary>Ints by key, kept in a plain text file beside the running program.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file)
                        ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                        : new Dictionary<string, int>();
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            File.Delete(file);
        }
    }

    /// <summary>Records what each call draws, so a host can show a frame. A host may set one
    /// pending click point; the first Button whose rectangle holds it takes it.</summary>
    public static class GUI
    {
        public struct Drawn
        {
            public string kind, text;
            public Rect rect;
        }

        public static GUISkin skin;
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static float[] click;

        static void Draw(string kind, Rect rect, string text)
        {
            drawn.Add(new Drawn { kind = kind, rect = rect, text = text ?? "" });
        }

        public static void Box(Rect position, string text) { Draw("Box", position, text); }
        public static void Label(Rect position, string text) { Draw("Label", position, text); }
        public static void DrawTexture(Rect position, Texture image) { Draw("Texture", position, image.name); }
        public static bool Button(Rect position, Texture image) { return Button(position, image.name); }

        public static bool Button(Rect position, string text)
        {
            Draw("Button", position, text);
            if (click == null || click[0] < position.x || click[0] >= position.x + position.width
                || click[1] < position.y || click[1] >= position.y + position.height)
                return false;
            click = null;
            return true;
        }
    }
}

namespace UnityEngine.UI { }
