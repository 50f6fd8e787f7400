// A stand-in for the Unity engine, not the engine itself: objects, game objects and components,
// with only the members that the project's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public enum HideFlags
  {
    None = 0,
    HideInInspector = 2
  }

  public class Object
  {
    internal bool m_destroyed;

    public string name { get; set; }
    public HideFlags hideFlags { get; set; }

    /// <summary>
    /// Destroys at once (the engine waits for the end of the frame); a second call does nothing.
    /// </summary>
    public static void Destroy(Object obj)
    {
      if (obj != null)
        obj.DestroyNow();
    }

    /// <summary>
    /// The stand-in loads no scenes, so every object is already kept.
    /// </summary>
    public static void DontDestroyOnLoad(Object target)
    {
    }

    internal virtual void DestroyNow()
    {
      m_destroyed = true;
    }

    /// <summary>
    /// As in the engine, a destroyed object compares equal to null.
    /// </summary>
    public static bool operator ==(Object a, Object b)
    {
      var aGone = ReferenceEquals(a, null) || a.m_destroyed;
      var bGone = ReferenceEquals(b, null) || b.m_destroyed;
      return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) => !(a == b);

    public override bool Equals(object other) => other is Object obj && this == obj;

    public override int GetHashCode() => base.GetHashCode();
  }

  public sealed class GameObject : Object
  {
    internal readonly List<Component> m_components = new List<Component>();

    public GameObject(string name = "New Game Object")
    {
      this.name = name;
      transform = new Transform { gameObject = this };
      m_components.Add(transform);
      Engine.m_gameObjects.Add(this);
    }

    public Transform transform { get; }
    public int layer { get; set; }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    /// <summary>
    /// Adds what [RequireComponent] asks for first, then calls Awake and, when enabled, OnEnable.
    /// </summary>
    public Component AddComponent(Type type)
    {
      foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
        if (GetComponent(require.m_type) == null)
          AddComponent(require.m_type);

      var component = (Component)Activator.CreateInstance(type, true);
      component.gameObject = this;
      m_components.Add(component);
      Engine.Message(component, "Awake");
      if (component is Behaviour behaviour && behaviour.enabled)
        Engine.Message(component, "OnEnable");
      return component;
    }

    public Component GetComponent(Type type) => m_components.FirstOrDefault(type.IsInstanceOfType);

    public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Calls the named method on each component, passing the value where it takes one argument.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
      foreach (var component in m_components.ToArray())
        Engine.Message(component, methodName, value);
    }

    internal override void DestroyNow()
    {
      foreach (var component in m_components.ToArray())
        Destroy(component);
      base.DestroyNow();
      Engine.m_gameObjects.Remove(this);
    }
  }

  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal override void DestroyNow()
    {
      if (this is Behaviour behaviour && behaviour.enabled)
        Engine.Message(this, "OnDisable");
      Engine.Message(this, "OnDestroy");
      base.DestroyNow();
      gameObject.m_components.Remove(this);
    }
  }

  public class Behaviour : Component
  {
    private bool m_enabled = true;

    /// <summary>
    /// A change calls OnEnable or OnDisable; only enabled behaviours get Start and the updates.
    /// </summary>
    public bool enabled
    {
      get => m_enabled;
      set
      {
        if (m_enabled == value)
          return;
        m_enabled = value;
        Engine.Message(this, value ? "OnEnable" : "OnDisable");
      }
    }
  }

  public class MonoBehaviour : Behaviour
  {
    internal bool m_started;

    public void StartCoroutine(IEnumerator routine)
    {
      Engine.StartCoroutine(this, routine);
    }
  }

  public sealed class Transform : Component
  {
    public Vector3 position { get; set; }
    public Quaternion rotation { get; set; } = Quaternion.identity;
  }
}
