using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> which provides locomotion and access to positional information.
  /// </summary>
  public interface ILocomotionView : IView
  {
    /// <summary>
    /// The <see cref="Vector3"/> direction the object is currently heading in.
    /// </summary>
    Vector3 Direction { get; }
    
    /// <summary>
    /// The current speed the object is traveling at.
    /// </summary>
    float Speed { get; }
    
    /// <summary>
    /// The current position of the object.
    /// </summary>
    Vector3 Position { get; }

    /// <summary>
    /// Instructs the object to move in the specified direction at the specified speed.
    /// </summary>
    void MoveInDirection(Vector3 direction, float speed);
  }
}
