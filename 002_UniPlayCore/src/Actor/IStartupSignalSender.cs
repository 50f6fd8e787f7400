using UniPlay.Core.Signal;
using UniPlay.Core.View;

namespace UniPlay.Core.Actor
{
  /// <summary>
  /// A <see cref="ISignalSender"/> which sends startup signals on arrival.
  /// </summary>
  public interface IStartupSignalSender : ISignalSender, IView
  {
    /// <summary>
    /// Raises the startup signal for the given binder as it arrives.
    /// </summary>
    void SendStartupSignal(ActorBinder binder);
  }
}
