// Stand-in for the Unity engine: only the members that the project calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal static List<MonoBehaviour> live = new();

    /// <summary>
    /// Ignores parent, unlike Unity, which makes the copy a child of it.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        GameObject copy = new GameObject();
        original.components.ForEach(component => copy.Add((Component)component.MemberwiseClone()));
        return copy;
    }

    /// <summary>
    /// Removes at once, unlike Unity, which destroys after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => live.RemoveAll(b => b.gameObject == obj);

    public static T[] FindObjectsOfType<T>() => live.OfType<T>().ToArray();
}

public class GameObject : Object
{
    internal List<Component> components = new();

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        if (component is MonoBehaviour behaviour)
        {
            live.Add(behaviour);
        }
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    bool started;
    string invoke;
    float wait, rate;

    public void InvokeRepeating(string methodName, float time, float repeatRate) => (invoke, wait, rate) = (methodName, time, repeatRate);

    internal void Play()
    {
        if (!started)
        {
            started = true;
            Call("Start");
        }
        Call("Update");
        if (invoke != null && (wait -= Time.deltaTime) <= 0)
        {
            wait += rate;
            Call(invoke);
        }
    }

    /// <summary>
    /// Finds only non-public methods, unlike Unity, which also calls public Start and Update.
    /// </summary>
    void Call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform : Component { }

public class RectTransform : Transform
{
    public Rect rect;
    public Vector2 anchoredPosition;
}

public class TextAsset : Object { public string text; }

public struct Rect { public float width, height; }

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public static class Time { public static float deltaTime; }

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class PlayerLoop
{
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Object.live.ToList().ForEach(behaviour => behaviour.Play());
    }
}
