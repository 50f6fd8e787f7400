using UniPlay.Core.Signal;

namespace UniPlay.Core.Actor
{
  /// <summary>
  /// An <see cref="ISignal"/> which signals that a new <see cref="ActorBinder"/> has been built.
  /// </summary>
  public interface IStartupSignal : ISignal
  {
    /// <summary>
    /// Event raised when a new <see cref="ActorBinder"/> has started up.
    /// </summary>
    event System.Action<ActorBinder> OnStartup;
  }
}
