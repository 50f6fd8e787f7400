using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> which provides physics.
  /// </summary>
  public interface IPhysicsView
  {
    /// <summary>
    /// The position of the actor.
    /// </summary>
    Vector3 Position { get; set; }
    
    
    /// <summary>
    /// The rotation of the actor.
    /// </summary>
    Quaternion Rotation { get; set; }

    /// <summary>
    /// The velocity of the actor.
    /// </summary>
    Vector3 Velocity { get; set; }
    
    /// <summary>
    /// The angular velocity of the actor.
    /// </summary>
    Vector3 AngularVelocity { get; set; }
    
    /// <summary>
    /// Gets the mass of the actor, in kg.
    /// </summary>
    float Mass { get; }
  }
}
