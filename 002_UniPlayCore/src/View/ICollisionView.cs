using System;
using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> which provides collider and trigger information.
  /// </summary>
  public interface ICollisionView : IView
  {
    /// <summary>
    /// An event fired when entering a collision.
    /// </summary>
    event Action<UnityEngine.GameObject> OnCollisionEntered;
    
    /// <summary>
    /// An event fired when a collision is taking place.
    /// </summary>
    event Action<UnityEngine.GameObject> OnCollisionStayed;

    /// <summary>
    /// An event fired when exiting a collision.
    /// </summary>
    event Action<UnityEngine.GameObject> OnCollisionExited;
  }
}
