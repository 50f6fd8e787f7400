// A stand-in for the Unity engine, not the engine itself: the camera, raycasts, colliders and
// bodies that the project's scripts use. There is no physics simulation.
using System;

namespace UnityEngine
{
  public sealed class Camera : Behaviour
  {
    /// <summary>
    /// Vertical, in degrees.
    /// </summary>
    public float fieldOfView { get; set; } = 60;
    public int pixelWidth { get; set; } = 800;
    public int pixelHeight { get; set; } = 600;

    /// <summary>
    /// A perspective projection; z of the screen point is the distance ahead of the camera.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 position)
    {
      var halfHeight = position.z * MathF.Tan(fieldOfView * MathF.PI / 360);
      var halfWidth = halfHeight * pixelWidth / pixelHeight;
      var local = new Vector3(
        (position.x / pixelWidth * 2 - 1) * halfWidth,
        (position.y / pixelHeight * 2 - 1) * halfHeight,
        position.z);
      return transform.position + transform.rotation * local;
    }
  }

  public struct LayerMask
  {
    public int value;

    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
  }

  public struct Ray
  {
    public Ray(Vector3 origin, Vector3 direction)
    {
      this.origin = origin;
      this.direction = direction.normalized;
    }

    public Vector3 origin { get; }
    public Vector3 direction { get; }
  }

  public struct RaycastHit
  {
    public Vector3 point { get; set; }
  }

  public static class Physics
  {
    /// <summary>
    /// The nearest box collider along the ray, within the distance, on a layer of the mask.
    /// </summary>
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
    {
      hitInfo = default;
      var nearest = float.PositiveInfinity;
      foreach (var box in Engine.Components<BoxCollider>())
      {
        if ((layerMask & (1 << box.gameObject.layer)) == 0)
          continue;
        var distance = box.Distance(ray);
        if (distance <= maxDistance && distance < nearest)
          nearest = distance;
      }

      if (float.IsPositiveInfinity(nearest))
        return false;
      hitInfo.point = ray.origin + ray.direction * nearest;
      return true;
    }
  }

  public class Collider : Component
  {
  }

  /// <summary>
  /// An axis-aligned box centred on its transform's position.
  /// </summary>
  public sealed class BoxCollider : Collider
  {
    public Vector3 size { get; set; } = new Vector3(1, 1, 1);

    /// <summary>
    /// Where the ray enters the box, or infinity where it misses or starts inside.
    /// </summary>
    internal float Distance(Ray ray)
    {
      var centre = transform.position;
      var enter = float.NegativeInfinity;
      var exit = float.PositiveInfinity;

      void Slab(float origin, float direction, float middle, float extent)
      {
        var near = (middle - extent / 2 - origin) / direction;
        var far = (middle + extent / 2 - origin) / direction;
        enter = MathF.Max(enter, MathF.Min(near, far));
        exit = MathF.Min(exit, MathF.Max(near, far));
      }

      Slab(ray.origin.x, ray.direction.x, centre.x, size.x);
      Slab(ray.origin.y, ray.direction.y, centre.y, size.y);
      Slab(ray.origin.z, ray.direction.z, centre.z, size.z);
      return enter >= 0 && enter <= exit ? enter : float.PositiveInfinity;
    }
  }

  /// <summary>
  /// The host delivers it with GameObject.SendMessage, as the engine's physics would.
  /// </summary>
  public sealed class Collision
  {
    public Collision(GameObject other)
    {
      gameObject = other;
    }

    public GameObject gameObject { get; }
  }

  public sealed class Rigidbody : Component
  {
    public Vector3 position { get; set; }
    public Quaternion rotation { get; set; } = Quaternion.identity;
    public Vector3 velocity { get; set; }
    public Vector3 angularVelocity { get; set; }
    public float mass { get; set; } = 1;
  }

  public sealed class Rigidbody2D : Component
  {
    public Vector2 position { get; set; }
    /// <summary>
    /// The z angle, in degrees.
    /// </summary>
    public float rotation { get; set; }
    public Vector2 velocity { get; set; }
    public float angularVelocity { get; set; }
    public float mass { get; set; } = 1;
  }
}
