/*
 * Reports Unity's per-frame delta and time, unaffected by timeScale, as an ITime.
 */
using UnityEngine;

namespace UniPlay.Core.Time
{
  public class UnscaledTime : ITime
  {
    internal UnscaledTime()
    {
    }

    public float DeltaTime => UnityEngine.Time.unscaledDeltaTime;
    public float Time => UnityEngine.Time.unscaledTime;
  }
}
