/*
 * Wraps a Transform given at construction and forwards Position and Rotation to its world-space
 * position and rotation, without caching either value.
 */
using UnityEngine;

namespace UniPlay.Core.View
{
  public sealed class TransformView : ITransformView
  {
    private readonly Transform m_transform;

    public TransformView(Transform transform)
    {
      m_transform = transform;
    }

    public Vector3 Position
    {
      get => m_transform.position;
      set => m_transform.position = value;
    }

    public Quaternion Rotation
    {
      get => m_transform.rotation;
      set => m_transform.rotation = value;
    }
  }
}
