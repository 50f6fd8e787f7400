using UnityEngine;
using Xunit;

// The engine stand-in holds static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  /// <summary>
  /// The engine's part in the tests: frames of 1/60 s, and vectors compared within a tolerance.
  /// </summary>
  internal static class Play
  {
    public static void Frames(int count)
    {
      for (var i = 0; i < count; i++)
        Engine.Frame(1 / 60f);
    }

    public static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 0.001f)
    {
      Assert.True((expected - actual).magnitude <= tolerance, $"expected {expected}, was {actual}");
    }
  }
}
