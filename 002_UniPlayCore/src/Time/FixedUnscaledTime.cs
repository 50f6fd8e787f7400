/*
 * Reports Unity's fixed-step delta and time without timeScale applied, as an ITime.
 */
using UnityEngine;

namespace UniPlay.Core.Time
{
  public class FixedUnscaledTime : ITime
  {
    internal FixedUnscaledTime()
    {
    }

    public float DeltaTime => UnityEngine.Time.fixedUnscaledDeltaTime;
    public float Time => UnityEngine.Time.fixedUnscaledTime;
  }
}
