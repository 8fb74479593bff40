// A stand-in for the Unity engine, not Unity itself: only what the game's scripts call, plus the engine's
// frame loop (GameObject.Frame). No renderer, no sound output, no physics beyond box overlaps and one floor at y = 0.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Unity.VisualScripting
{
    public class Placeholder { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<int> build;
        internal static int? pending;

        public static void LoadScene(int index) => pending = index;
    }
}

namespace UnityEngine
{
    using UnityEngine.SceneManagement;

    public enum KeyCode { E, Escape }
    public enum ForceMode2D { Impulse }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    }

    public struct Quaternion { public static Quaternion identity; }

    public static class Mathf { public static float Abs(float f) => Math.Abs(f); }

    public static class Time { public static float time, deltaTime, timeScale = 1; }

    // The host sets this for each frame: the key, button or "Mouse0" pressed in it, and the Horizontal axis.
    public static class Input
    {
        public static string down = "";
        public static float axis;
        public static Vector3 mousePosition;
        public static bool GetMouseButtonDown(int button) => down == "Mouse" + button;
        public static bool GetButtonDown(string name) => down == name;
        public static bool GetKeyDown(KeyCode key) => down == key.ToString();
        /// <summary>
        /// The axis name is ignored here, so every axis reads the host's one value; Unity keeps a
        /// separate, smoothed value per named axis.
        /// </summary>
        public static float GetAxis(string name) => axis;
    }

    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Here a GameObject is removed and hidden at once, and any other object passed is
            // ignored; Unity destroys at the end of the frame and removes a component that is
            // passed.
            if (obj is GameObject g && GameObject.all.Remove(g)) g.SetActive(false);
        }

        // Copies the object and its components; fields that named the original or its parts name the copy's.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.localScale = original.transform.localScale;
            foreach (var c in original.components)
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            foreach (var k in copy.components)
                foreach (var f in k.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    var v = f.GetValue(k);
                    if (v == original) f.SetValue(k, copy);
                    else if (v is Component c && c.gameObject == original) f.SetValue(k, copy.components[original.components.IndexOf(c)]);
                }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject(string name) { this.name = name; all.Add(this); }

        /// <summary>
        /// Only the flag changes here; Unity also calls OnDisable or OnEnable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string t) => tag == t;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);

        static void Send(MonoBehaviour m, string message, object arg = null) =>
            m.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(m, arg == null ? null : new[] { arg });

        // One frame: Awake, Start, Update (newest object first), bodies move, triggers, then a pending scene load.
        public static void Frame()
        {
            // Each frame lasts a fixed 0.02 s times timeScale here, whereas Unity measures
            // deltaTime from the real time elapsed, then scales it.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            var scripts = all.AsEnumerable().Reverse().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            var steps = new[] { "Awake", "Start", "Update" };
            for (int s = 0; s < steps.Length; s++)
                foreach (var m in scripts)
                    if (m.gameObject.activeSelf && m.stage == s)
                    {
                        if (s < 2) m.stage++;
                        Send(m, steps[s]);
                    }
            var live = all.Where(g => g.activeSelf).SelectMany(g => g.components).ToList();
            foreach (var body in live.OfType<Rigidbody2D>()) body.Move();
            var boxes = live.OfType<Collider2D>().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            var begun = now.Except(touching).ToList();
            touching = now;
            foreach (var (a, b) in begun)
                if (a.gameObject.activeSelf && b.gameObject.activeSelf)
                {
                    foreach (var m in a.gameObject.GetComponents<MonoBehaviour>()) Send(m, "OnTriggerEnter2D", b);
                    foreach (var m in b.gameObject.GetComponents<MonoBehaviour>()) Send(m, "OnTriggerEnter2D", a);
                }
            if (SceneManager.pending is int scene)
            {
                SceneManager.pending = null;
                all.Clear();
                touching.Clear();
                SceneManager.build(scene);
            }
        }
    }

    public class Transform
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { internal int stage; }

    // An orthographic camera on an 800 x 600 pixel screen, 60 pixels a world unit.
    public class Camera : Component
    {
        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3(transform.position.x + (p.x - 400) / 60, transform.position.y + (p.y - 300) / 60, p.z);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public void AddForce(Vector2 force, ForceMode2D mode) { velocity.x += force.x; velocity.y += force.y; }

        internal void Move()
        {
            velocity.y -= 9.81f * Time.deltaTime;
            transform.position += (Vector3)velocity * Time.deltaTime;
            if (transform.position.y < 0) { transform.position.y = 0; velocity.y = 0; }
        }
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D o) =>
            Math.Abs(transform.position.x - o.transform.position.x) < (size.x + o.size.x) / 2
            && Math.Abs(transform.position.y - o.transform.position.y) < (size.y + o.size.y) / 2;
    }

    public class Sprite : Object { }
    public class SpriteRenderer : Component { public Sprite sprite; }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
