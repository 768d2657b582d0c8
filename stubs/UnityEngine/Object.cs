// A stand-in for the Unity engine, not the engine: objects in the current scene, their components,
// and messages sent to their scripts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Copies only the name with (Clone) added, the tag and the position, and no components, unlike
    /// Unity, which clones every component.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name + "(Clone)");
        copy.tag = ((GameObject)original).tag;
        copy.transform.position = position;
        Debug.Log("engine: instantiated " + copy.name + " at " + position);
        return copy;
    }

    /// <summary>
    /// Removes a GameObject at once and ignores any other object, unlike Unity, which also destroys
    /// components and only after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj)
    {
        Engine.scene.Remove(obj as GameObject);
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public readonly Transform transform;
    readonly List<Component> components = new List<Component>();

    /// <summary>A new object enters the current scene; one made inScene false is an asset.</summary>
    public GameObject(string name) : this(name, true)
    {
    }

    internal GameObject(string name, bool inScene)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        if (inScene)
        {
            Engine.scene.Add(this);
        }
    }

    public Rigidbody rigidbody => GetComponent<Rigidbody>();
    public Animation animation => GetComponent<Animation>();
    public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

    public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        (component as MonoBehaviour)?.Call("Awake", null);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    internal List<MonoBehaviour> Scripts() => components.OfType<MonoBehaviour>().ToList();

    /// <summary>Calls methodName on each script of this object, as a coroutine where it returns IEnumerator.</summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour script in Scripts())
        {
            script.Call(methodName, value);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public Renderer renderer => gameObject.GetComponent<Renderer>();
    public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
}

public class MonoBehaviour : Component
{
    internal bool started;

    public static void print(object message) => Debug.Log(message);

    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

    internal void Call(string methodName, object value)
    {
        MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (method == null)
        {
            return;
        }
        object result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        if (result is IEnumerator routine)
        {
            StartCoroutine(routine);
        }
    }
}
