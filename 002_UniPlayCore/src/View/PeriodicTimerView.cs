namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="PeriodicTimerView"/> is used for providing periodic timers
  /// to logical actors.
  /// </summary>
  public sealed class PeriodicTimerView : ITimerView
  {
    /// <summary>
    /// Declared only; nothing shown here raises it.
    /// </summary>
    public event System.Action<ITimerView> OnTrigger;
  }
}
