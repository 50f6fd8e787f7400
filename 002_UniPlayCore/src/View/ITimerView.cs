using System;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> that provides a simple periodic timer.
  /// </summary>
  public interface ITimerView
  {
    /// <summary>
    /// An even which is fired when the timer elapses.
    /// </summary>
    event Action<ITimerView> OnTrigger;
  }
}
