// A stand-in for the Unity engine, not the engine itself: the player loop (messages, time,
// coroutines), input and the attributes that the project's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  /// <summary>
  /// Stand-in only: the host (a test, the example) runs the player loop one frame at a time.
  /// </summary>
  public static class Engine
  {
    internal static readonly List<GameObject> m_gameObjects = new List<GameObject>();
    private static readonly List<Routine> m_routines = new List<Routine>();
    private static int m_frameCount;

    private sealed class Routine
    {
      public MonoBehaviour Owner;
      public IEnumerator Body;
      public int Frame;
      public double ResumeAt;
      public bool AtEndOfFrame;
    }

    /// <summary>
    /// Start for new behaviours, FixedUpdate per fixed step, Update, coroutines, LateUpdate, then
    /// the coroutines that wait for the end of the frame.
    /// </summary>
    public static void Frame(float deltaTime)
    {
      m_frameCount++;
      Time.Advance(deltaTime);

      foreach (var behaviour in Behaviours())
      {
        if (behaviour.m_started || !behaviour.enabled || behaviour == null)
          continue;
        behaviour.m_started = true;
        Message(behaviour, "Start");
      }

      while (Time.StepFixed())
        Broadcast("FixedUpdate");
      Broadcast("Update");
      ResumeRoutines(false);
      Broadcast("LateUpdate");
      ResumeRoutines(true);
    }

    internal static IEnumerable<T> Components<T>() =>
      m_gameObjects.SelectMany(gameObject => gameObject.m_components).OfType<T>().ToArray();

    private static IEnumerable<MonoBehaviour> Behaviours() => Components<MonoBehaviour>();

    private static void Broadcast(string message)
    {
      foreach (var behaviour in Behaviours())
        if (behaviour.m_started && behaviour.enabled && behaviour != null)
          Message(behaviour, message);
    }

    /// <summary>
    /// Calls the named method, public or private, of the component's class or a base class.
    /// </summary>
    internal static void Message(Component target, string name, object value = null)
    {
      for (var type = target.GetType(); type != null; type = type.BaseType)
      {
        var method = type
          .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
          .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
        if (method == null)
          continue;
        var arguments = method.GetParameters().Length == 0 ? null : new[] { value };
        method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        return;
      }
    }

    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
    {
      var routine = new Routine { Owner = owner, Body = body };
      if (Step(routine))
        m_routines.Add(routine);
    }

    /// <summary>
    /// Runs the routine to its next yield and notes what it waits for; false once it has ended.
    /// </summary>
    private static bool Step(Routine routine)
    {
      if (!routine.Body.MoveNext())
        return false;
      routine.Frame = m_frameCount;
      routine.AtEndOfFrame = routine.Body.Current is WaitForEndOfFrame;
      routine.ResumeAt = Time.time + (routine.Body.Current is WaitForSeconds wait ? wait.m_seconds : 0);
      return true;
    }

    private static void ResumeRoutines(bool atEndOfFrame)
    {
      foreach (var routine in m_routines.ToArray())
      {
        if (routine.Owner == null)
          m_routines.Remove(routine);
        else if (routine.AtEndOfFrame == atEndOfFrame
                 && (atEndOfFrame || (routine.Frame < m_frameCount && Time.time >= routine.ResumeAt))
                 && !Step(routine))
          m_routines.Remove(routine);
      }
    }
  }

  public static class Time
  {
    private static double m_time;
    private static double m_unscaledTime;
    private static double m_fixedTime;
    private static double m_fixedUnscaledTime;

    public static float timeScale { get; set; } = 1;
    public static float fixedDeltaTime { get; set; } = 0.02f;

    public static float deltaTime { get; private set; }
    public static float unscaledDeltaTime { get; private set; }
    public static float fixedUnscaledDeltaTime { get; private set; }
    public static float time => (float)m_time;
    public static float unscaledTime => (float)m_unscaledTime;
    public static float fixedTime => (float)m_fixedTime;
    public static float fixedUnscaledTime => (float)m_fixedUnscaledTime;

    internal static void Advance(float unscaledDelta)
    {
      unscaledDeltaTime = unscaledDelta;
      deltaTime = unscaledDelta * timeScale;
      m_unscaledTime += unscaledDelta;
      m_time += deltaTime;
    }

    /// <summary>
    /// Takes one fixed step where the fixed time lags the scaled time by a whole step.
    /// </summary>
    internal static bool StepFixed()
    {
      if (m_fixedTime + fixedDeltaTime > m_time)
        return false;
      m_fixedTime += fixedDeltaTime;
      fixedUnscaledDeltaTime = fixedDeltaTime / timeScale;
      m_fixedUnscaledTime += fixedUnscaledDeltaTime;
      return true;
    }
  }

  public static class Input
  {
    /// <summary>
    /// The host sets it, as the user's mouse would.
    /// </summary>
    public static Vector3 mousePosition { get; set; }
  }

  public sealed class WaitForSeconds
  {
    internal readonly float m_seconds;

    public WaitForSeconds(float seconds)
    {
      m_seconds = seconds;
    }
  }

  public sealed class WaitForEndOfFrame
  {
  }

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class DisallowMultipleComponent : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class RequireComponent : Attribute
  {
    internal readonly Type m_type;

    public RequireComponent(Type requiredComponent)
    {
      m_type = requiredComponent;
    }
  }
}
