/*
 * Reports Unity's per-frame delta and time, both scaled by timeScale.
 */
using UnityEngine;

namespace UniPlay.Core.Time
{
  public class ScaledTime : ITime
  {
    internal ScaledTime()
    {
    }

    public float DeltaTime => UnityEngine.Time.deltaTime;
    public float Time => UnityEngine.Time.time;
  }
}
