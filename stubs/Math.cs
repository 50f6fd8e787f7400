// A stand-in for the Unity engine, not the engine itself: the vector, rotation and colour values
// that the project's scripts use.
using System;

namespace UnityEngine
{
  /// <summary>
  /// Imitates the engine's vector, rotation and colour values, keeping only the members that the
  /// scripts call.
  /// </summary>
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }

    public static float SqrMagnitude(Vector2 vector) => vector.x * vector.x + vector.y * vector.y;

    public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

    /// <summary>
    /// Drops z.
    /// </summary>
    public static implicit operator Vector2(Vector3 vector) => new Vector2(vector.x, vector.y);

    public static implicit operator Vector3(Vector2 vector) => new Vector3(vector.x, vector.y, 0);
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public float sqrMagnitude => x * x + y * y + z * z;
    public float magnitude => MathF.Sqrt(sqrMagnitude);
    /// <summary>
    /// A zero vector gives NaN components in this stub, unlike Unity, which returns the zero vector
    /// when the magnitude is very small.
    /// </summary>
    public Vector3 normalized => this / magnitude;

    public static float SqrMagnitude(Vector3 vector) => vector.sqrMagnitude;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 vector, float scale) => new Vector3(vector.x * scale, vector.y * scale, vector.z * scale);
    public static Vector3 operator /(Vector3 vector, float divisor) => vector * (1 / divisor);

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
  }

  public struct Quaternion
  {
    public float x;
    public float y;
    public float z;
    public float w;

    public Quaternion(float x, float y, float z, float w)
    {
      this.x = x;
      this.y = y;
      this.z = z;
      this.w = w;
    }

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    /// <summary>
    /// Degrees, applied about z, then x, then y.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z)
    {
      static Quaternion About(float degrees, float ax, float ay, float az)
      {
        var half = degrees * MathF.PI / 360;
        var sin = MathF.Sin(half);
        return new Quaternion(ax * sin, ay * sin, az * sin, MathF.Cos(half));
      }

      return About(y, 0, 1, 0) * About(x, 1, 0, 0) * About(z, 0, 0, 1);
    }

    /// <summary>
    /// The angles that <see cref="Euler"/> takes, each in [0, 360).
    /// </summary>
    public Vector3 eulerAngles
    {
      get
      {
        static float Degrees(float radians) => (radians * 180 / MathF.PI % 360 + 360) % 360;

        var sinX = Math.Clamp(-2 * (y * z - w * x), -1, 1);
        return new Vector3(
          Degrees(MathF.Asin(sinX)),
          Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
          Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
      }
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
      a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
      a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
      a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
      var rotated = rotation * new Quaternion(point.x, point.y, point.z, 0)
                    * new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
      return new Vector3(rotated.x, rotated.y, rotated.z);
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a)
    {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }
  }
}
