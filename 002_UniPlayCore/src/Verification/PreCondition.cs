using System;
using System.Collections.Generic;
using UnityEngine;
using UniPlay.Core.Constants;

namespace UniPlay.Core.Verification
{
  public static class PreCondition
  {
    public static void CheckIsNotNull(this object value)
    {
#if UNITY_EDITOR
      if(value == null)
        throw new ArgumentNullException(nameof(value), "Variable must not be null!");
#endif
    }

    public static void CheckIsNotNullOrEmpty(this string value)
    {
#if UNITY_EDITOR
      if (string.IsNullOrEmpty(value))
        throw value == null ? new ArgumentNullException(nameof(value), "Variable must not be null or empty!") : new ArgumentException("Variable must not be null or empty!", nameof(value));
#endif
    }

    public static void CheckIsNotEmpty<T>(this ICollection<T> collection)
    {
      CheckIsNotNull(collection);

#if UNITY_EDITOR
      if (collection.Count == 0)
        throw new InvalidCastException("Variable must not be an empty!");
#endif
    }

    public static void CheckNotZero(this int value)
    {
#if UNITY_EDITOR
      if (value == 0)
        throw new InvalidCastException("Variable must not be zero!");
#endif
    }

    public static void CheckGreaterThanZero(this int value)
    {
#if UNITY_EDITOR
      if (value <= 0)
        throw new InvalidCastException("Variable must be greater than zero!");
#endif
    }

    public static void CheckNotNegative(this int value)
    {
#if UNITY_EDITOR
      if (value < 0)
        throw new InvalidCastException("Variable must not be negative!");
#endif
    }

    public static void CheckNotZero(this float value)
    {
#if UNITY_EDITOR
      if (value == 0)
        throw new InvalidCastException("Variable must not be zero!");
#endif
    }
    public static void CheckGreaterThanZero(this float value)
    {
#if UNITY_EDITOR
      if (value <= 0)
        throw new InvalidCastException("Variable must be greater than zero!");
#endif
    }
    public static void CheckNotNegative(this float value)
    {
#if UNITY_EDITOR
      if (value < 0)
        throw new InvalidCastException("Variable must not be negative!");
#endif
    }

    public static void CheckNotEqual<T>(this T value, T other)
    {
#if UNITY_EDITOR
      if (Equals(value, other))
        throw new InvalidOperationException("Variable must not be zero!");
#endif
    }

    public static void CheckNotApproximatelyEqual(this float value, float other, float tolerance = FloatConstants.DefaultTolerance)
    {
#if UNITY_EDITOR
      if (Math.Abs(value - other) <= tolerance)
        throw new InvalidOperationException("Variable must not be zero!");
#endif
    }

    public static void CheckNotApproximatelyEqual(this Vector2 value, Vector2 other, float tolerance = Vector2Constants.DefaultMagnitudeTolerance)
    {
#if UNITY_EDITOR
      if (Vector2.SqrMagnitude(value - other) <= tolerance * tolerance)
        throw new InvalidOperationException("Variable must not be zero!");
#endif
    }

    public static void CheckNotApproximatelyEqual(this Vector3 value, Vector3 other, float tolerance = Vector3Constants.DefaultMagnitudeTolerance)
    {
#if UNITY_EDITOR
      if (Vector3.SqrMagnitude(value - other) <= tolerance * tolerance)
        throw new InvalidOperationException("Variable must not be zero!");
#endif
    }

    public static void CheckCondition<T>(this T self, Func<T, bool> condition)
    {
#if UNITY_EDITOR
      if(!condition(self))
        throw new InvalidOperationException("The condition was false!");
#endif
    }
  }
}
