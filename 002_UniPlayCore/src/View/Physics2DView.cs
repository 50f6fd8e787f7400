/*
 * Adapts a Rigidbody2D to the 3D IPhysicsView, widening 2D values into Vector3 and Quaternion on
 * get and narrowing them back on set.
 */
using UnityEngine;
using UniPlay.Core.GameObject;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="Physics2DView"/> is used for providing physics simulation
  /// to logical actors.
  /// </summary>
  [RequireComponent(typeof(Rigidbody2D))]
  public sealed class Physics2DView : HiddenMonoBehaviour,
    IPhysicsView
  {
    private Rigidbody2D m_rigidbody;

    /// <summary>
    /// The Rigidbody2D is cached here, so the properties need Start to have run first.
    /// </summary>
    private void Start()
    {
      m_rigidbody = GetComponent<Rigidbody2D>();
    }


    public Vector3 Position
    {
      get => m_rigidbody.position;
      // Converting Vector3 to Vector2 drops z, so setting (1, 2, 5) stores (1, 2).
      set => m_rigidbody.position = value;
    }

    public Quaternion Rotation
    {
      get => Quaternion.Euler(0, 0, m_rigidbody.rotation);
      // Only the z Euler angle in degrees is kept; x and y rotation are lost.
      set => m_rigidbody.rotation = value.eulerAngles.z;
    }

    public Vector3 Velocity
    {
      get => m_rigidbody.velocity;
      set => m_rigidbody.velocity = value;
    }

    public Vector3 AngularVelocity
    {
      get => new Vector3(0, 0, m_rigidbody.angularVelocity);
      set => m_rigidbody.angularVelocity = value.z;
    }

    public float Mass => m_rigidbody.mass;
  }
}
