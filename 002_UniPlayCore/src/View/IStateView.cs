using System;

namespace UniPlay.Core.View
{
  /// <summary>
  /// An abstract <see cref="IView"/> which has a state.
  /// </summary>
  public interface IStateView
  {
    /// <summary>
    /// The current state of the view.
    /// </summary>
    string State { get; }

    /// <summary>
    /// Triggered when the view gets a new state.
    /// </summary>
    event Action<IStateView, string> OnStateChanged;
  }
}
