// A stand-in for the iTween asset, not that code: only the move that CameraController asks for,
// run as a component on the target and updated by the engine stand-in's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
  /// <summary>
  /// The one easing used here; every move eases out quadratically.
  /// </summary>
  public enum EaseType
  {
    easeOutQuad
  }

  private Vector3 m_from;
  private Vector3 m_to;
  private float m_duration;
  private double m_elapsed;
  private string m_onComplete;
  private object m_onCompleteParams;

  public static Hashtable Hash(params object[] args)
  {
    var hash = new Hashtable();
    for (var i = 0; i + 1 < args.Length; i += 2)
      hash[args[i]] = args[i + 1];
    return hash;
  }

  /// <summary>
  /// Moves from the current position to "position" over "time" seconds of scaled frame time,
  /// then sends "oncomplete" to the target with "oncompleteparams".
  /// </summary>
  public static void MoveTo(GameObject target, Hashtable args)
  {
    var tween = target.AddComponent<iTween>();
    tween.m_from = target.transform.position;
    tween.m_to = (Vector3)args["position"];
    tween.m_duration = Convert.ToSingle(args["time"]);
    tween.m_onComplete = (string)args["oncomplete"];
    tween.m_onCompleteParams = args["oncompleteparams"];
  }

  private void Update()
  {
    m_elapsed += Time.deltaTime;
    var fraction = (float)Math.Min(m_elapsed / m_duration, 1);
    transform.position = m_from + (m_to - m_from) * (-fraction * (fraction - 2));
    if (fraction < 1)
      return;

    transform.position = m_to;
    Destroy(this);
    if (m_onComplete != null)
      gameObject.SendMessage(m_onComplete, m_onCompleteParams);
  }
}
