// A plain stand-in for the Unity engine: only what src/ and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    public static Object FindObjectOfType(Type type) =>
        GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

    public static T FindObjectOfType<T>() where T : Object => (T) FindObjectOfType(typeof(T));

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        // Components after the Transform are copied memberwise, get no Awake, and children are not
        // copied; Unity copies the whole hierarchy and wakes its scripts.
        foreach (var component in original.components.Skip(1))
            copy.Add((Component) component.MemberwiseClone());
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }
}

public class GameObject : Object
{
    public static List<GameObject> all = new(); // the loaded scene's
    internal List<Component> components = new();
    public string tag;
    public Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = Add(new Transform());
        all.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = Add(new T());
        component.Send("Awake");
        return component;
    }

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.activeSelf && g.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponents<T>() => gameObject.GetComponents<T>();

    internal void Send(string message) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Behaviour : Component
{
    public bool enabled = true;
    internal bool started;
}

public class MonoBehaviour : Behaviour { }
public class Camera : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    /// <summary>
    /// Fixed axes that ignore rotation, unlike Unity, which derives them from it.
    /// </summary>
    public Vector3 forward = new(0, 0, 1), up = new(0, 1, 0);
    List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    /// <summary>
    /// The old parent keeps the child and a null parent throws here, where Unity moves the child
    /// and treats null as the root.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion { }

public struct Bounds { public Vector3 max; }

public class Collider : Component
{
    public Vector3 size = new(1, 1, 1);
    public Bounds bounds => new Bounds { max = transform.position + size * 0.5f };
}

public class CharacterController : Collider { }

public enum ForceMode { Impulse }

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// The mode is ignored and velocity changes at once, and nothing here moves a body by it; Unity
    /// applies forces in its physics step.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class Animator : Behaviour
{
    public List<string> triggers = new();
    public void SetTrigger(string name) => triggers.Add(name);
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = clip != null;
    public void Stop() => isPlaying = false;
}

public static class Resources
{
    public static T Load<T>(string path) where T : Object, new() =>
        Directory.EnumerateFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Any()
            ? new T { name = Path.GetFileName(path) } : null;
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}

public enum KeyCode { None, Mouse0 }

public static class Input
{
    internal static KeyCode down;
    public static bool GetKeyDown(KeyCode key) => key == down;
}

public static class Time { public static float time; }

public class RequireComponent : Attribute
{
    public RequireComponent(Type type) { }
}

// The frame: Start once, then Update, on each enabled script of an active object.
public static class Engine
{
    public static void Frame(KeyCode key)
    {
        Input.down = key;
        foreach (var script in GameObject.all.ToList().Where(g => g.activeSelf).SelectMany(g => g.GetComponents<MonoBehaviour>()))
            if (script.enabled)
            {
                if (!script.started)
                    script.Send("Start");
                script.started = true;
                script.Send("Update");
            }
    }
}
