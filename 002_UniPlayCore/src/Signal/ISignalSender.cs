namespace UniPlay.Core.Signal
{
  /// <summary>
  /// Marks an object which raises the notifications of an <see cref="ISignal"/>.
  /// </summary>
  public interface ISignalSender
  {
  }
}
