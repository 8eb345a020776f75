// Stand-in for the Unity engine: what the scripts call, and what the host needs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal float destroyAt = float.MaxValue;
    public string name;

    public static void Destroy(Object obj, float t = 0f)
    {
        obj.destroyAt = Time.time + t;
    }

    /// <summary>
    /// Rotation is ignored here, unlike Unity, which gives the copy that rotation.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var prefab = (GameObject)original;
        var copy = new GameObject(prefab.name) { tag = prefab.tag };
        foreach (var component in prefab.components)
            copy.Add((Component)component.MemberwiseClone());
        copy.transform.position = position;
        return copy;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    public string tag;
    public Transform transform { get; } = new();

    // inScene false makes a prefab, never found nor updated.
    public GameObject(string name, bool inScene = true)
    {
        this.name = name;
        transform.gameObject = this;
        if (inScene)
            scene.Add(this);
    }

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T AddComponent<T>() where T : Component, new() => Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only this object's own components are searched, unlike Unity, which also searches its
    /// children.
    /// </summary>
    public T GetComponentInChildren<T>() => GetComponent<T>();
    /// <summary>
    /// A tag that is not defined just gives null here, unlike Unity, which throws for an undefined
    /// tag.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();

    /// <summary>
    /// A message that no component handles is silently dropped here, unlike Unity, whose default
    /// option logs an error when there is no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var behaviour in components.OfType<MonoBehaviour>())
            behaviour.Call(methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal void Call(string methodName, object value = null)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        try
        {
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
        catch (TargetInvocationException e)
        {
            Debug.Log(e.InnerException.Message);
        }
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);
    /// <summary>
    /// These axes are fixed, unlike Unity, where up and right follow the transform's rotation.
    /// </summary>
    public Vector3 up => new(0, 1, 0);
    public Vector3 right => new(1, 0, 0);
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static Vector2 operator -(Vector2 v) => new(-v.x, -v.y);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
    public static Vector3 operator -(Vector3 v) => v * -1;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collider : Component
{
}

public class BoxCollider : Collider
{
}

public class SphereCollider : Collider
{
}

public class Material
{
    public Vector2 mainTextureOffset;
}

public class Renderer : Component
{
    public Material material = new();
}

public class ParticleSystem : Component
{
    public bool isPlaying;

    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class AudioSource : Component
{
    public float time;
    public bool isPlaying;

    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public enum KeyCode
{
    UpArrow
}

public static class Input
{
    internal static KeyCode[] held = { }, wasHeld = { };

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !wasHeld.Contains(key);
    public static bool GetKeyUp(KeyCode key) => !GetKey(key) && wasHeld.Contains(key);
}

public static class Time
{
    public static float time;

    static HashSet<MonoBehaviour> started = new();

    // Runs a frame. A copy made in this frame starts in the next.
    public static void Frame(float step, params KeyCode[] held)
    {
        time += step;
        Input.wasHeld = Input.held;
        Input.held = held;
        var behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        foreach (var behaviour in behaviours.Where(started.Add))
            behaviour.Call("Start");
        foreach (var behaviour in behaviours)
            behaviour.Call("Update");
        foreach (var g in GameObject.scene)
            g.components.RemoveAll(c => c.destroyAt <= time);
        GameObject.scene.RemoveAll(g => g.destroyAt <= time);
    }
}

public static class Random
{
    public static float Range(float minInclusive, float maxInclusive) => minInclusive + System.Random.Shared.NextSingle() * (maxInclusive - minInclusive);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
