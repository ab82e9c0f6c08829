// Stand-in for the Unity engine, which no registry serves and which does not run here. It holds the
// members that the scripts in src/ call, and what the example and the tests need to play the
// engine's part: making objects, adding components and sending messages such as Awake and Start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Takes the object and its children out of the level; null does nothing.
        public static void Destroy (Object obj)
        {
            GameObject.live.RemoveAll (o => o.IsUnder (obj as GameObject));
        }

        public static void DontDestroyOnLoad (Object target)
        {
            GameObject go = target is Component c ? c.gameObject : (GameObject)target;
            go.kept = true;
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> live = new List<GameObject> ();

        public GameObject parent;
        public List<Component> components = new List<Component> ();
        public bool activeSelf { get; private set; } = true;
        public bool kept;

        public GameObject (string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            live.Add (this);
        }

        public string Path ()
        {
            return parent == null ? name : parent.Path () + "/" + name;
        }

        public bool IsUnder (GameObject root)
        {
            for (GameObject o = this; o != null; o = o.parent)
                if (o == root)
                    return true;
            return false;
        }

        // A name or a path of names, matched against the end of each live object's path.
        public static GameObject Find (string name)
        {
            return live.FirstOrDefault (o => ("/" + o.Path ()).EndsWith ("/" + name));
        }

        public T GetComponent<T> ()
        {
            return components.OfType<T> ().FirstOrDefault ();
        }

        public T AddComponent<T> () where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add (component);
            return component;
        }

        public void SetActive (bool value)
        {
            activeSelf = value;
        }

        // Calls the method of that name, private ones too, on each component that has it.
        public void SendMessage (string methodName, object value = null)
        {
            foreach (Component c in components.ToList ()) {
                MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null)
                    m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T> ()
        {
            return gameObject.GetComponent<T> ();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioSource : Component
    {
        public bool mute;
    }

    public class Material : Object
    {
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        public static bool isLoadingLevel;

        // There is no build list here: a level loaded by name has no index.
        public static void LoadLevel (int index)
        {
            Unload ();
            loadedLevel = index;
            loadedLevelName = null;
        }

        public static void LoadLevel (string name)
        {
            Unload ();
            loadedLevel = -1;
            loadedLevelName = name;
        }

        // Every object that is not kept, nor under a kept one, goes; the host then builds the level.
        static void Unload ()
        {
            GameObject.live.RemoveAll (o => !GameObject.live.Any (k => k.kept && o.IsUnder (k)));
            isLoadingLevel = true;
        }

        // Stands for the browser.
        public static void OpenURL (string url)
        {
            Console.WriteLine (url);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color (float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color (1, 1, 1, 1); } }
        public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f, 1); } }

        public override string ToString ()
        {
            return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.AI
{
}

namespace UnityEngine.SceneManagement
{
}
