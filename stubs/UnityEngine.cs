// Stand-in for the Unity engine: a plain host-side model with real state, holding only the members
// that the game scripts, the console host and the tests use. It draws, plays and opens nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class Transform : Component
    {
        /// <summary>Rotation in degrees about each axis.</summary>
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
    }

    /// <summary>
    /// A named scene object, active or not, with its Transform and the components added to it.
    /// </summary>
    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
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

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Real length of the current frame in seconds, set by the host.</summary>
        public static float unscaledDeltaTime;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    /// <summary>Ints kept in memory for the process; a key never set reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Writes the URL as a line instead of opening a browser.</summary>
        public static void OpenURL(string url) => Console.WriteLine(url);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>
        /// The scene that the last LoadScene asked for, until the host has built it; null when none.
        /// </summary>
        public static string pending;

        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            pending = sceneName;
        }

        public static Scene GetActiveScene() => active;
    }
}
