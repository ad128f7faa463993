// A plain stand-in for the Unity engine: no physics or rendering.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Vector3 here is a record struct, so == compares all three fields exactly, while Unity's Vector3
/// == allows a tiny tolerance.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

/// <summary>
/// deltaTime is a fixed 0.02 every frame, while in Unity it is the measured frame time.
/// </summary>
public static class Time { public static float time, deltaTime = 0.02f; }
public static class RenderSettings { public static float ambientIntensity; }
public record WaitForSeconds(float seconds);
public record Collision(GameObject gameObject);

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject() { transform = AddComponent<Transform>(); Engine.scene.Add(this); }
    public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string name, object value) { foreach (var m in components.OfType<MonoBehaviour>()) m.Call(name, value); }
}

public class Component
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position;
    public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
}

public class Collider : Component { public bool CompareTag(string tag) => gameObject.tag == tag; }
public class BoxCollider : Collider { }
public class CapsuleCollider : Collider { }
public class Rigidbody : Component { public bool isKinematic; }
public class MeshRenderer : Component { }
public class SpriteRenderer : Component { }
public class Animator : Component { }
public class Light : Component { }
public class TextMesh : Component { public string text; }
public class Camera : Component { public static Camera main; public Camera() => main = this; }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; public void Pause() => isPlaying = false; }

public class MonoBehaviour : Component
{
    bool started;
    List<(IEnumerator routine, float at)> waiting = new();
    public static void print(object message) => Console.Error.WriteLine(message);
    /// <summary>
    /// The object leaves the scene at once, while Unity defers destruction until the end of the
    /// current frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
    }

    /// <summary>
    /// Only non-public instance methods are found, while Unity's SendMessage also calls public
    /// ones.
    /// </summary>
    internal void Call(string name, params object[] args) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);

    internal void Frame()
    {
        if (!started)
            Call("Start");
        started = true;
        Call("FixedUpdate");
        Call("Update");
        foreach (var w in waiting.ToList())
            if (Time.time >= w.at - 0.001f && waiting.Remove(w))
                StartCoroutine(w.routine);
    }
}

public static class Engine
{
    public static List<GameObject> scene = new();

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Time.time += Time.deltaTime;
            foreach (var m in scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                if (m.enabled && m.gameObject.activeInHierarchy)
                    m.Frame();
        }
    }
}
