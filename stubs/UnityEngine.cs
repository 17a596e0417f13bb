// Stands in for the Unity engine: the members called, and the frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Tooltip : System.Attribute { public Tooltip(string tooltip) { } }
public class SerializeField : System.Attribute { }
public class HideInInspector : System.Attribute { }

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(Vector3 a, Vector3 b) => new(a.x * b.x, a.y * b.y, a.z * b.z);
    public static float Magnitude(Vector3 v) => System.MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Quaternion { public static Quaternion identity; }
/// <summary>
/// Fixed at one sixtieth, unlike Unity, where it is each frame's measured time.
/// </summary>
public static class Time { public static float deltaTime = 1f / 60; }
public static class Random { public static float value => System.Random.Shared.NextSingle(); }

public class Object
{
    public static T FindObjectOfType<T>() => GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    /// <summary>
    /// Removes the object at once, whereas Unity destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        GameObject copy = new GameObject();
        copy.transform.position = position;
        foreach (Component c in original.components.Skip(1)) copy.Add((Component)c.MemberwiseClone());
        return copy;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    public Transform transform;
    public bool activeSelf = true;

    public GameObject() { scene.Add(this); transform = AddComponent<RectTransform>(); }
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    /// <summary>
    /// Start runs as soon as the component is added, unlike Unity, which calls it just before the
    /// first Update.
    /// </summary>
    internal Component Add(Component c) { c.gameObject = this; components.Add(c); Send(c, "Start"); return c; }
    static void Send(Component c, string message) => c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);

    public static void Run(int frames)
    {
        while (frames-- > 0)
            foreach (GameObject o in scene.ToList().Where(o => o.activeSelf))
                o.components.ForEach(c => Send(c, "Update"));
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Canvas : Component { }
public class RectTransform : Transform { public Vector3 sizeDelta; }
public class Transform : Component { public Vector3 position; public Vector3 localPosition { get => position; set => position = value; } }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; public void Pause() => isPlaying = false; }
/// <summary>
/// Returns the point unchanged, unlike Unity, which projects it through the camera.
/// </summary>
public class Camera { public static Camera main = new(); public Vector3 WorldToScreenPoint(Vector3 p) => p; }
