/*
 * Relays Unity's 3D collision and trigger messages for this GameObject as three events, each
 * passing the other object's GameObject; collisions and triggers share the same events.
 */
using System;
using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="CollisionView"/> is used for providing basic collision and trigger information
  /// from a view within the <see cref="UnityEngine.GameObject"/>.
  /// </summary>
  [DisallowMultipleComponent]
  public sealed class CollisionView : MonoBehaviour,
    ICollisionView
  {
    public event Action<UnityEngine.GameObject> OnCollisionEntered;
    public event Action<UnityEngine.GameObject> OnCollisionStayed;
    public event Action<UnityEngine.GameObject> OnCollisionExited;

    private void OnCollisionEnter(Collision other)
    {
      OnCollisionEntered?.Invoke(other.gameObject);
    }

    /// <summary>
    /// Unity sends stay messages on each physics step for as long as the contact lasts.
    /// </summary>
    private void OnCollisionStay(Collision other)
    {
      OnCollisionStayed?.Invoke(other.gameObject);
    }

    private void OnCollisionExit(Collision other)
    {
      OnCollisionExited?.Invoke(other.gameObject);
    }

    /// <summary>
    /// Trigger messages raise the same events as collisions, so a subscriber cannot tell whether a
    /// contact came from a trigger or a solid collision.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
      OnCollisionEntered?.Invoke(other.gameObject);
    }

    private void OnTriggerStay(Collider other)
    {
      OnCollisionStayed?.Invoke(other.gameObject);
    }

    private void OnTriggerExit(Collider other)
    {
      OnCollisionExited?.Invoke(other.gameObject);
    }
  }
}
