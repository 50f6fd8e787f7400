/*
 * Sets the Vector2 magnitude tolerance, which PreCondition squares before comparing it with
 * squared distances.
 */
using UnityEngine;

namespace UniPlay.Core.Constants
{
  public static class Vector2Constants
  {
    public const float DefaultMagnitudeTolerance = FloatConstants.DefaultTolerance;
  }
}
