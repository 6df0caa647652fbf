// A stand-in for the Unity engine.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<MonoBehaviour> components = new();
    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }
    public void SetActive(bool value)
    {
        activeSelf = value;
    }
    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public static GameObject[] FindGameObjectsWithTag(string tag)
    {
        return scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
    }
}

public class MonoBehaviour
{
    static float time;
    static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new();
    static List<GameObject> dying = new();
    public GameObject gameObject;
    bool started;
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // This stub casts every yielded value to WaitForSeconds, so yielding null throws,
            // while Unity treats null as waiting one frame.
            routines.Add((this, routine, time + ((WaitForSeconds)routine.Current).seconds));
        }
    }
    public static T FindObjectOfType<T>()
    {
        return Active().OfType<T>().FirstOrDefault();
    }
    public static void Destroy(GameObject gameObject)
    {
        dying.Add(gameObject);
    }
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag, transform = new() { position = position, rotation = rotation } };
        foreach (var component in original.components)
        {
            // The copy shares the original's reference fields, such as lists, unlike Unity, which
            // gives each instance its own copy of serialized values.
            var clone = (MonoBehaviour)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        return copy;
    }
    internal void Call(string message)
    {
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
    static List<MonoBehaviour> Active()
    {
        return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).ToList();
    }
    static void StartNew()
    {
        foreach (var component in Active().Where(c => !c.started))
        {
            component.started = true;
            component.Call("Start");
        }
    }
    // Start runs last too, for what this frame made.
    public static void Frame(float deltaTime)
    {
        time += deltaTime;
        StartNew();
        Active().ForEach(c => c.Call("Update"));
        var due = routines.FindAll(r => r.wake <= time);
        routines.RemoveAll(due.Contains);
        due.FindAll(r => GameObject.scene.Contains(r.owner.gameObject)).ForEach(r => r.owner.StartCoroutine(r.routine));
        GameObject.scene.RemoveAll(dying.Contains);
        dying.Clear();
        StartNew();
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public struct Vector3
{
    public float x, y, z;
}

public struct Quaternion
{
}

public record WaitForSeconds(float seconds);

public class UnityEvent
{
    Action listeners;
    public void AddListener(Action listener)
    {
        listeners += listener;
    }
    public void Invoke()
    {
        listeners?.Invoke();
    }
}

public class SerializeField : Attribute
{
}

public static class Random
{
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class Application
{
    public static bool quit;
    public static void Quit()
    {
        quit = true;
    }
}

public static class PlayerPrefs
{
    public static int GetInt(string key)
    {
        // The stub keeps each value in a file named by its key in the working folder, not in
        // Unity's preference store; as in Unity, a missing key gives 0.
        return File.Exists(key) ? int.Parse(File.ReadAllText(key)) : 0;
    }
    public static void SetInt(string key, int value)
    {
        File.WriteAllText(key, value.ToString());
    }
}
