/*
 * Reports Unity's fixed-step delta and time, both affected by timeScale, as an ITime.
 */
using UnityEngine;

namespace UniPlay.Core.Time
{
  public class FixedScaledTime : ITime
  {
    internal FixedScaledTime()
    {
    }

    public float DeltaTime => UnityEngine.Time.fixedDeltaTime;
    public float Time => UnityEngine.Time.fixedTime;
  }
}
