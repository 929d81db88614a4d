// Stand-in for the Unity engine: what the game's scripts and their host use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0f, 1f);
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public struct Quaternion
{
}

public struct Resolution
{
    public int width, height;
}

public class Object
{
    /// <summary>
    /// The clone copies only the name (plus "(Clone)"), the tag and the position, and has no
    /// components. Unity's Instantiate also copies the components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { tag = original.tag, transform = { position = position } };
    /// <summary>
    /// Removes the object from the scene list at once, while Unity destroys it after the current
    /// frame's update.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string name;
    public string tag;
    public Transform transform = new();
    List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Calls the method on every component, not only on MonoBehaviours as Unity does. An
            // object with no receiver is skipped silently, where Unity's default logs an error.
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class MonoBehaviour : Component
{
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    void Update()
    {
        velocity.y -= 9.81f * Time.deltaTime;
        transform.position.x += velocity.x * Time.deltaTime;
        transform.position.y += velocity.y * Time.deltaTime;
    }
}

public class Collider2D : Component
{
}

public class Collision2D
{
    public GameObject gameObject;
}

public class Animator : Component
{
    public void SetTrigger(string name) => Console.WriteLine("animation " + name);
}

public class AudioSource : Component
{
    public bool loop;
    public void Play() => Console.WriteLine("sound " + gameObject.name);
}

public static class Time
{
    public static float timeScale = 1f;
    public static float deltaTime => 0.02f * timeScale;
}

public static class Input
{
    public static string heldButton;
    public static bool GetButtonDown(string buttonName) => buttonName == heldButton;
}

public static class Screen
{
    public static Resolution[] resolutions = { new Resolution { width = 1280, height = 720 }, new Resolution { width = 1920, height = 1080 } };
    public static Resolution currentResolution = resolutions[1];
    public static bool fullScreen;
    public static void SetResolution(int width, int height, bool fullscreen) => (currentResolution, fullScreen) = (new Resolution { width = width, height = height }, fullscreen);
}

public static class QualitySettings
{
    public static int level;
    public static void SetQualityLevel(int index) => level = index;
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}
}

namespace UnityEngine.SceneManagement
{
public static class SceneManager
{
    public static int? loaded;
    public static void LoadScene(int sceneBuildIndex) => loaded = sceneBuildIndex;
}
}

namespace UnityEngine.UI
{
public class Text : Component
{
    public string text;
}

public class Dropdown : Component
{
    public List<string> options = new();
    public int value;
    public string shown;
    public void ClearOptions() => options.Clear();
    public void AddOptions(List<string> options) => this.options.AddRange(options);
    public void RefreshShownValue() => shown = options[value];
}
}

namespace UnityEngine.Audio
{
public class AudioMixer : Object
{
    public Dictionary<string, float> parameters = new();
    public void SetFloat(string name, float value) => parameters[name] = value;
}
}
