namespace UniPlay.Core.Logic
{
  /// <summary>
  /// An object which behaves in a logical manner.
  /// </summary>
  public interface ILogic
  {
    /// <summary>
    /// Whether or not this <see cref="ILogic"/> is enabled.
    /// </summary>
    bool Enabled { get; set; }
  }
}
