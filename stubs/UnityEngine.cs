// Stands in for the Unity engine: only what src/ and Program.cs use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;
public class Object {
    public static Object Instantiate(Object o) {
        // The copy gets a new transform, unlike Unity, which copies the original's position.
        var g = new GameObject(((GameObject)o).cs.Select(c => (Component)c.MemberwiseClone()).ToArray());
        Engine.Scene.Add(g);
        return g;
    }
    /// <summary>
    /// Removes the object at once, while Unity delays destruction until after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(Object o) => Engine.Scene.Remove((GameObject)o);
}
public class GameObject : Object {
    internal Component[] cs;
    public bool active = true;
    public Transform transform = new();
    public GameObject(params Component[] c) { cs = c; foreach (var x in c) x.gameObject = this; }
    public void SetActive(bool a) => active = a;
    public T GetComponent<T>() => cs.OfType<T>().FirstOrDefault();
}
public class Component : Object {
    public GameObject gameObject;
    public AudioSource audio => gameObject.GetComponent<AudioSource>();
    public Renderer renderer => gameObject.GetComponent<Renderer>();
    public GUIText guiText => gameObject.GetComponent<GUIText>();
}
public class Behaviour : Component { public bool enabled = true; }
public class GUIText : Behaviour { public string text; }
public class Renderer : Behaviour { }
public class Transform { public Vector3 position; }
public record struct Vector3(float x, float y);
public class AudioClip : Object { public float length; }
public class AudioSource : Component { public void PlayOneShot(AudioClip c, float volume) => Engine.played++; }
public record WaitForSeconds(float seconds);
public class MonoBehaviour : Behaviour {
    public void StartCoroutine(IEnumerator e) {
        if (e.MoveNext()) Engine.co.Add((this, e, Engine.now + ((WaitForSeconds)e.Current).seconds));
    }
}
public static class Random { static System.Random r = new(); public static int Range(int min, int max) => r.Next(min, max); }
public static class Mathf { public static int Min(int a, int b) => System.Math.Min(a, b); }
/// <summary>
/// Fixed at 1/60, unlike Unity, where deltaTime varies from frame to frame.
/// </summary>
public static class Time { public const float deltaTime = 1f / 60; }
public static class Input { public static string key; public static bool GetKey(string name) => name == key; }
public static class Application { public static bool quit; public static void Quit() => quit = true; }
public static class Resources { public static Dictionary<string, Object> prefabs = new(); public static Object Load(string name) => prefabs[name]; }

// The frame loop: a frame calls Start once, then Update, on each active script, then resumes due coroutines.
public static class Engine {
    public static List<GameObject> Scene;
    public static int played;
    internal static float now;
    internal static HashSet<MonoBehaviour> started;
    internal static List<(MonoBehaviour m, IEnumerator e, float t)> co;
    public static void Reset() { Scene = new(); started = new(); co = new(); played = 0; }
    public static void Click(float x, float y) {
        foreach (var m in Scene.Where(g => g.transform.position == new Vector3(x, y)).SelectMany(g => g.cs)) Call(m, "OnMouseDown");
    }
    public static void Play(float seconds) { for (var i = System.Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame(); }
    public static void Frame() {
        now += Time.deltaTime;
        foreach (var g in Scene.ToList())
            foreach (var m in g.cs.OfType<MonoBehaviour>())
                if (g.active && Scene.Contains(g)) { if (started.Add(m)) Call(m, "Start"); Call(m, "Update"); }
        foreach (var c in co.Where(c => c.t <= now).ToList()) {
            co.Remove(c);
            if (Scene.Contains(c.m.gameObject)) c.m.StartCoroutine(c.e);
        }
        Input.key = null;
    }
    /// <summary>
    /// Finds only non-public methods, so a public Start, Update or OnMouseDown is not called here,
    /// unlike Unity.
    /// </summary>
    static void Call(object m, string name) => m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(m, null);
}
