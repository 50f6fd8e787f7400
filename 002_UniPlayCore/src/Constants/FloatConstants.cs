/*
 * Holds the shared float tolerance that the vector tolerance constants reuse.
 */
namespace UniPlay.Core.Constants
{
  public static class FloatConstants
  {
    public const float DefaultTolerance = 0.00001f;
  }
}
