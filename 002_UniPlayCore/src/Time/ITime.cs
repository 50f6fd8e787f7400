namespace UniPlay.Core.Time
{
  /// <summary>
  /// An object which provides the current time and the time elapsed since the last step.
  /// </summary>
  public interface ITime
  {
    /// <summary>
    /// The time elapsed since the last step.
    /// </summary>
    float DeltaTime { get; }

    /// <summary>
    /// The current time.
    /// </summary>
    float Time { get; }
  }
}
