/*
 * Forwards position, rotation, velocity, angular velocity and mass straight to the GameObject's 3D
 * Rigidbody.
 */
using UnityEngine;
using UniPlay.Core.GameObject;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="PhysicsView"/> is used for providing physics simulation
  /// to logical actors.
  /// </summary>
  [RequireComponent(typeof(Rigidbody))]
  public sealed class PhysicsView : HiddenMonoBehaviour,
    IPhysicsView
  {
    private Rigidbody m_rigidbody;

    /// <summary>
    /// The Rigidbody is fetched here, so the properties need Start to have run first;
    /// RequireComponent keeps one on the GameObject.
    /// </summary>
    private void Start()
    {
      m_rigidbody = GetComponent<Rigidbody>();
    }


    public Vector3 Position
    {
      get => m_rigidbody.position;
      // Setting Rigidbody.position moves the body directly rather than through the physics
      // simulation.
      set => m_rigidbody.position = value;
    }

    public Quaternion Rotation
    {
      get => m_rigidbody.rotation;
      set => m_rigidbody.rotation = value;
    }

    public Vector3 Velocity
    {
      get => m_rigidbody.velocity;
      set => m_rigidbody.velocity = value;
    }

    public Vector3 AngularVelocity
    {
      get => m_rigidbody.angularVelocity;
      set => m_rigidbody.angularVelocity = value;
    }

    public float Mass => m_rigidbody.mass;
  }
}
