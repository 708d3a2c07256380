// A plain stand-in for the Unity engine, not Unity: only the members that src/ and example/ call,
// and Engine.Frame, which runs one frame as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T : Component
        {
            return Engine.Active().OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This stub removes a GameObject at once, while Unity destroys it only after the current
        /// Update loop; here a Component passed in is not removed, while Unity destroys it.
        /// </summary>
        public static void Destroy(Object o)
        {
            Engine.objects.Remove(o as GameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Call(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position += translation;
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Vector2
    {
        public float x, y;

        public static Vector2 up => new Vector2 { y = 1 };
        public static Vector2 operator *(float f, Vector2 v) => new Vector2 { x = f * v.x, y = f * v.y };
        public static Vector2 operator *(Vector2 v, float f) => f * v;
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public enum KeyCode { None, Space, R, UpArrow, DownArrow }

    public static class Input
    {
        internal static KeyCode held, last;

        public static bool GetKeyUp(KeyCode key) => last == key && held != key;
        /// <summary>
        /// The axis name is ignored: every axis reads 1 for UpArrow and -1 for DownArrow, unlike
        /// Unity, which reads the named axis from its input settings.
        /// </summary>
        public static float GetAxisRaw(string axis) => held == KeyCode.UpArrow ? 1 : held == KeyCode.DownArrow ? -1 : 0;
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Mathf
    {
        public static float Ceil(float f) => MathF.Ceiling(f);
    }

    public class Animator : Component
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;
        /// <summary>
        /// A name never set throws KeyNotFoundException in this stub, where Unity returns 0 with a
        /// warning.
        /// </summary>
        public float GetFloat(string name) => floats[name];
    }

    // A box: its centre is the object's position plus center.
    public class Collider : Component
    {
        public Vector3 center, size;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position + center - other.transform.position - other.center;
            // Only x and y are compared, so boxes at different depths still overlap, unlike
            // Unity's 3D colliders, which also test depth.
            return Math.Abs(d.x) * 2 < size.x + other.size.x && Math.Abs(d.y) * 2 < size.y + other.size.y;
        }
    }

    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // Runs one frame of the given length with key held: Start, Update, then OnTriggerEnter
        // where two colliders start to overlap; a scene asked for is loaded at the end.
        public static void Frame(float seconds, KeyCode key)
        {
            Load();
            Input.last = Input.held;
            Input.held = key;
            Time.deltaTime = seconds;
            Time.time += seconds;
            var scripts = Active().OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            scripts.ForEach(s => s.Call("Update"));
            var colliders = Active().OfType<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var a in colliders)
            {
                foreach (var b in colliders.Where(b => b != a && a.Overlaps(b)))
                {
                    now.Add((a, b));
                    if (!touching.Contains((a, b)) && objects.Contains(a.gameObject))
                    {
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("OnTriggerEnter", b));
                    }
                }
            }
            touching = now;
            Load();
        }

        internal static IEnumerable<Component> Active() => objects.Where(o => o.activeSelf).SelectMany(o => o.components);

        static void Load()
        {
            if (SceneManager.next is int index)
            {
                SceneManager.next = null;
                objects.Clear();
                SceneManager.scenes[index]();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes of the build, by index.
        public static Action[] scenes;
        internal static int? next;

        public static void LoadScene(int sceneBuildIndex)
        {
            next = sceneBuildIndex;
        }
    }
}
