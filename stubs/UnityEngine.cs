// A plain stand-in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public static implicit operator bool(Object o) => o != null && !o.destroyed;

    /// <summary>
    /// This takes effect at once here, while Unity waits until the end of the current frame; a
    /// destroyed GameObject is only detached from its parent, and its children are not marked
    /// destroyed.
    /// </summary>
    public static void Destroy(Object o)
    {
        o.destroyed = true;
        if (o is Component c)
        {
            c.gameObject.components.Remove(c);
        }
        else
        {
            ((GameObject)o).transform.SetParent(null);
        }
    }

    /// <summary>
    /// Position and rotation are ignored here, though Unity applies them; Awake runs on every
    /// copied behaviour, inactive ones too, and copied fields keep pointing at the original's
    /// objects where Unity would point them at the copy.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
    {
        GameObject copy = Copy(original as GameObject ?? (original as Component).gameObject, parent);
        Array.ForEach(copy.transform.GetComponentsInChildren<MonoBehaviour>(), b => b.Call("Awake"));
        return copy as T ?? copy.GetComponent<T>();
    }

    private static GameObject Copy(GameObject original, Transform parent)
    {
        GameObject copy = new GameObject();
        copy.SetActive(original.activeSelf);
        copy.transform.SetParent(parent);
        foreach (Component c in original.components.Where(c => !(c is Transform)))
        {
            Component k = (Component)c.MemberwiseClone();
            foreach (FieldInfo f in k.GetType().GetFields().Where(f => f.GetValue(k) is IList))
            {
                f.SetValue(k, Activator.CreateInstance(f.FieldType, f.GetValue(k)));
            }
            copy.Add(k);
        }
        foreach (Transform child in original.transform.children)
        {
            Copy(child.gameObject, copy.transform);
        }
        return copy;
    }

    public static T FindObjectOfType<T>() => Scene.Live().OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();
    public Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject()
    {
        transform = AddComponent<Transform>();
        Scene.objects.Add(this);
    }

    public GameObject gameObject => this;
    public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

    /// <summary>
    /// This only sets the flag; Unity would also call OnEnable or OnDisable.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

    /// <summary>
    /// Inactive objects are included here, though Unity's default call skips them.
    /// </summary>
    public T[] GetComponentsInChildren<T>() => transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();

    public T GetComponentInParent<T>() => GetComponent<T>() is T c ? c : transform.parent ? transform.parent.GetComponentInParent<T>() : default;
}

public class Transform : Component
{
    internal List<Transform> children = new List<Transform>();
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Transform parent;
    public int childCount => children.Count;

    public Transform GetChild(int index) => children[index];

    public void SetParent(Transform p)
    {
        parent?.children.Remove(this);
        parent = p;
        p?.children.Add(this);
    }

    public void SetSiblingIndex(int index)
    {
        parent.children.Remove(this);
        parent.children.Insert(index, this);
    }

    public void Rotate(float x, float y, float z) => rotation *= Quaternion.Euler(x, y, z);

    internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
}

public class MonoBehaviour : Component
{
    internal void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Light : Component { }

public class Renderer : Component
{
    public Material material = new Material();
}

public class Material
{
    public Color color;
}

public record struct Color(float r, float g, float b);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion
{
    private const float Rad = MathF.PI / 180;
    private System.Numerics.Quaternion q;

    public static readonly Quaternion identity = Euler(0, 0, 0);

    public static Quaternion Euler(float x, float y, float z) => new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad) };

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };

    // The angles of Euler (z, then x, then y) read back, each in [0, 360).
    public Vector3 eulerAngles => new Vector3(
        Degrees(MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
        Degrees(MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
        Degrees(MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))));

    private static float Degrees(float radians) => (radians / Rad % 360 + 360) % 360;
}

public static class Time
{
    public static float deltaTime;
}

// The stand-in's frame loop, in place of the engine's.
public static class Scene
{
    internal static List<GameObject> objects = new List<GameObject>();
    private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public static void Clear()
    {
        objects.Clear();
        started.Clear();
    }

    internal static IEnumerable<Component> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components);

    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        List<MonoBehaviour> live = Live().OfType<MonoBehaviour>().ToList();
        foreach (MonoBehaviour b in live.Where(started.Add))
        {
            b.Call("Start");
        }
        foreach (MonoBehaviour b in live.Where(b => b))
        {
            b.Call("Update");
        }
    }
}
