using System;
using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> which provides the ability to look at a target.
  /// </summary>
  public interface ILookAtView : IView
  {
    /// <summary>
    /// An event fired when beginning to look at a target.
    /// </summary>
    event Action<ILookAtView> OnStartLookAt;

    /// <summary>
    /// An event fired when finished looking at a target.
    /// </summary>
    event Action<ILookAtView> OnFinishLookAt;

    /// <summary>
    /// The <see cref="Vector3"/> where this view is casting its' look at from.
    /// For example, the center of a sniper scope, or the fingertips at the end of
    /// a magic staff.
    /// </summary>
    Vector3 Origin { get; }

    /// <summary>
    /// The current direction this view is heading towards.
    /// </summary>
    Vector3 Direction { get; }

    /// <summary>
    /// Returns true if this <see cref="ILookAtView"/> is currently pointed directly at its' target.
    /// </summary>
    bool IsLookingAtTarget { get; }
    
    /// <summary>
    /// Directs the <see cref="ILookAtView"/> to look at a particular position, using the provided callback.
    /// </summary>
    void LookAt(Func<Vector3> positionFetcher);
    
    /// <summary>
    /// Directs the <see cref="ILookAtView"/> to look at a particular position, using the provided callback
    /// and then applying a relative offset from the <see cref="Origin"/>.
    /// </summary>
    void LookAtRelative(Func<Vector3> relativePositionFetcher);
  }
}
