// Stand-in for the Unity engine: the members that are called, and its own GameObject.scene and Play.
using System.Reflection;

namespace UnityEngine;

public class Component {
    public static T FindObjectOfType<T>() {
        // No match throws here, unlike Unity, which returns null.
        return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().First();
    }
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
}
public class MonoBehaviour : Component { }
public class Transform : Component {
    public Transform parent;
    public Transform Find(string name) {
        return GameObject.scene.FirstOrDefault(g => g.transform.parent == this && g.name == name)?.transform;
    }
}
public class GameObject {
    public static List<GameObject> scene = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();
    public GameObject(string name) {
        this.name = name;
        transform.gameObject = this;
        scene.Add(this);
    }
    public static void Play() {
        foreach (string message in new[] { "Awake", "Start" }) {
            // Calls Awake and Start on every MonoBehaviour, inactive ones included, but only if
            // non-public; Unity skips inactive objects and also calls public ones.
            foreach (MonoBehaviour b in scene.SelectMany(g => g.components).OfType<MonoBehaviour>()) {
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
            }
        }
    }
    public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
    /// <summary>
    /// Only sets the flag; Unity would also call OnEnable or OnDisable.
    /// </summary>
    public void SetActive(bool value) { activeSelf = value; }
    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    public static GameObject Find(string name) { return scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }
    public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
    public static GameObject[] FindGameObjectsWithTag(string tag) { return scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }
}
public record struct Color(float r, float g, float b, float a);
public static class Debug {
    public static void Log(object message) { Console.Error.WriteLine(message); }
    public static void LogWarning(object message) { Log(message); }
    public static void LogError(object message) { Log(message); }
}
public static class PlayerPrefs {
    static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
    static Dictionary<string, int> values = File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
    public static int GetInt(string key, int defaultValue) { return values.GetValueOrDefault(key, defaultValue); }
    public static void SetInt(string key, int value) { values[key] = value; }
    public static void Save() { File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value)); }
    public static void DeleteAll() { values.Clear(); }
}
