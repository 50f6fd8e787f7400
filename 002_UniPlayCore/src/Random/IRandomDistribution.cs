using System.Collections.Generic;

namespace UniPlay.Core.Random
{
  /// <summary>
  /// An object which generates a distribution of random values.
  /// </summary>
  public interface IRandomDistribution
  {
    /// <summary>
    /// Dynamically generates random values from the distribution on each unique call.
    /// </summary>
    IEnumerable<float> Generate();

    /// <summary>
    /// Retrieves a random value from the distribution.
    /// </summary>
    float GetNext();
  }
}
