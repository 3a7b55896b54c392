// A stand-in for Unity: only what src/ and example/ call; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine;

public class GameObject
{
    public bool active;
    List<Component> components = new();
    public GameObject() => AddComponent<Transform>();
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.GetComponent<Transform>();
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position, localPosition;
    public Quaternion localRotation;
    public void Translate(Vector3 v) => position = position + v;
}

public class Animation : Component
{
    public void Play(string name) { }
    public void CrossFade(string name) { }
    public void PlayQueued(string name) { }
}

public class MonoBehaviour : Component
{
    static List<IEnumerator> routines = new();
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add(routine);
    }
    // Once a frame: resumes each routine whose wait has passed in scaled time.
    public static void RunCoroutines()
    {
        foreach (var r in routines.ToArray())
            if ((r.Current is not WaitForSeconds w || (w.seconds -= Time.deltaTime) <= 0) && !r.MoveNext())
                routines.Remove(r);
    }
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion
{
    public static Quaternion Euler(float x, float y, float z) => new();
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// Each frame lasts a fixed 1/64 s times timeScale here, unlike Unity, whose deltaTime is the
    /// measured frame time.
    /// </summary>
    public static float deltaTime => timeScale / 64;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for this process, unlike Unity, where they persist between
    /// sessions.
    /// </summary>
    static Dictionary<string, int> values = new();
    public static int GetInt(string key, int fallback) => values.GetValueOrDefault(key, fallback);
    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Application
{
    /// <summary>
    /// Prints the URL instead of opening it.
    /// </summary>
    public static void OpenURL(string url) => System.Console.WriteLine("open " + url);
}

public class Collider : Component
{
    public string tag;
}
