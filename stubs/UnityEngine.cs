// Stand-in for the Unity engine: what src/ calls, and a frame loop. The console is the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The clone gets only the name, tag and position and no components, whereas Unity copies
        // every component of the original.
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, position = position };
        Console.WriteLine(copy.name + " made at " + position);
        return copy;
    }

    // Goes at the end of the frame
    public static void Destroy(GameObject obj) => obj.destroyed = true;
}

public class GameObject : Object
{
    public string name, tag = "Untagged";
    public Vector3 position;
    public bool activeSelf = true, destroyed;
    public List<MonoBehaviour> components = new();

    // Made in the active scene
    public GameObject(string name)
    {
        this.name = name;
        SceneManager.objects.Add(this);
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        activeSelf = value;
        Console.WriteLine(name + (value ? " shown" : " hidden"));
    }

    /// <summary>
    /// Inactive objects are found too, unlike Unity, which returns only an active object with the
    /// tag.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => SceneManager.objects.Find(o => o.tag == tag);
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public bool started;
    public List<IEnumerator> routines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        var running = Run(routine);
        running.MoveNext();
        routines.Add(running);
    }

    // A WaitForSeconds waits scaled game time
    static IEnumerator Run(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
            float wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
            do
            {
                yield return null;
            }
            while ((wait -= Time.deltaTime * Time.timeScale) > 0);
        }
    }

    // Found by name, as the engine does
    public void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class WaitForSeconds
{
    public float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Engine
{
    // Start, Update, coroutines, then destroys and a scene load
    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        // Components of inactive objects run here as well, while Unity calls neither Start nor
        // Update on them.
        var running = SceneManager.objects.SelectMany(o => o.components).ToList();
        foreach (var component in running.Where(c => !c.started))
        {
            component.started = true;
            component.Call("Start");
        }
        running.ForEach(c => c.Call("Update"));
        running.ForEach(c => c.routines.RemoveAll(r => !r.MoveNext()));
        Input.keyDown = null;
        SceneManager.objects.RemoveAll(o => o.destroyed);
        SceneManager.Load();
    }
}

public enum KeyCode
{
    Escape
}

public static class Input
{
    public static KeyCode? keyDown;

    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Time
{
    public static float timeScale = 1f, deltaTime;
}

public static class Application
{
    // A built game ends
    public static bool hasQuit;

    public static void Quit()
    {
        hasQuit = true;
        Console.WriteLine("Game quit");
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Mathf
{
    /// <summary>
    /// Math.Clamp throws when min exceeds max, which Unity's Mathf.Clamp does not.
    /// </summary>
    public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
}

public static class Random
{
    static System.Random random = new();

    // Leaves out max
    public static int Range(int min, int max) => min <= max ? random.Next(min, max) : max + 1 + random.Next(min - max);

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}
