namespace UniPlay.Core.Signal
{
  /// <summary>
  /// Marks an object which others can listen to for notifications.
  /// </summary>
  public interface ISignal
  {
  }
}
