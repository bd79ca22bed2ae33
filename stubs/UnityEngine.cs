// A stand-in for Unity: no renderer, only what src/ and Program.cs call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public enum KeyCode { Escape, LeftShift }

public struct Quaternion { public static Quaternion identity; }

public record struct Vector3(float x, float y, float z) {
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public record WaitForSeconds(float seconds);

/// <summary>
/// deltaTime stays fixed at one sixtieth here; Unity measures it anew each frame.
/// </summary>
public static class Time { public static float deltaTime = 1 / 60f, time; }

public static class Mathf { public static float Round(float f) => MathF.Round(f); }

public static class Random { public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle(); }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application {
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public static class Input {
    internal static string[] keys = [], last = [];
    public static bool GetKey(KeyCode key) => keys.Contains($"{key}".ToLower());
    public static bool GetKeyDown(KeyCode key) => GetKeyDown($"{key}".ToLower());
    public static bool GetKeyDown(string name) => keys.Contains(name) && !last.Contains(name);
    public static float GetAxisRaw(string axis) => axis == "Horizontal" ? Held("right") - Held("left") : Held("up") - Held("down");
    static int Held(string name) => keys.Contains(name) ? 1 : 0;
}

public class Transform {
    public Vector3 position;
    public void Translate(Vector3 v) => Translate(v.x, v.y, v.z);
    public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public class Object {
    internal static List<GameObject> scene = new();

    /// <summary>
    /// Clones here get no Awake or OnEnable call, unlike Unity's Instantiate, which sends both.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
        var clone = new GameObject(original.name + "(Clone)") { transform = { position = position } };
        foreach (var component in original.components) {
            var copy = (Component)component.MemberwiseClone();
            copy.gameObject = clone;
            clone.components.Add(copy);
        }
        return clone;
    }
    public static void DontDestroyOnLoad(Component target) => target.gameObject.kept = true;
    public static T[] FindObjectsOfType<T>() => scene.SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class GameObject : Object {
    public string name;
    public Transform transform = new();
    internal List<Component> components = new();
    internal bool kept;

    public GameObject(string name) {
        this.name = name;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        component.Send("OnEnable");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public override string ToString() => name;
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// Only non-public methods are found here; Unity also calls public Start, Update and the like.
    /// </summary>
    internal void Send(string message, params object[] args) =>
        GetType().GetMethod(message, NonPublic | Instance)?.Invoke(this, args);
}

public class Collider2D : Component { }

public class Camera : Component {
    /// <summary>
    /// The mapping ignores the camera's position and size here, unlike Unity's, which uses both.
    /// </summary>
    public Vector3 ViewportToWorldPoint(Vector3 v) => new((v.x * 2 - 1) * 80 / 9, (v.y * 2 - 1) * 5, v.z);
}

public class MonoBehaviour : Component {
    public bool enabled = true;
    bool started;
    List<(IEnumerator routine, float due)> routines = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public void StartCoroutine(IEnumerator routine) {
        // Every yield here must be a WaitForSeconds; Unity also accepts null and other yield
        // values.
        if (routine.MoveNext()) {
            routines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
        }
    }

    void Step() {
        if (!started) {
            started = true;
            Send("Start");
        }
        Send("Update");
        foreach (var due in routines.Where(r => r.due <= Time.time).ToArray()) {
            routines.Remove(due);
            StartCoroutine(due.routine);
        }
    }

    // One frame. It walks copies, so a scene may load during it.
    public static void Frame(string[] keys) {
        (Input.last, Input.keys) = (Input.keys, keys);
        Time.time += Time.deltaTime;
        var scripts = FindObjectsOfType<MonoBehaviour>();
        foreach (var key in keys) {
            FindObjectsOfType<UIElements.UIDocument>().FirstOrDefault()?.rootVisualElement.Q<UIElements.Button>(key)?.clicked();
        }
        foreach (var script in scripts.Where(s => s.enabled)) {
            script.Step();
        }
        var colliders = FindObjectsOfType<Collider2D>();
        var now = (from a in colliders from b in colliders
            let p = a.transform.position let q = b.transform.position
            where a != b && Math.Abs(p.x - q.x) < 1 && Math.Abs(p.y - q.y) < 1
            select (a, b)).ToHashSet();
        foreach (var (a, b) in now.Except(touching)) {
            a.gameObject.components.ForEach(c => c.Send("OnTriggerEnter2D", b));
        }
        touching = now;
    }
}
