using UniPlay.Core.Ticking;
using UniPlay.Core.Time;
using UniPlay.Core.Verification;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="PeriodicTimerView"/> is used for providing periodic timers
  /// to logical actors.
  /// </summary>
  public sealed class PeriodicTimerView : ITimerView
  {
    private readonly float m_period;
    private float m_elapsed;

    /// <summary>
    /// Raised each time the ticker's time has advanced by the period.
    /// </summary>
    public event System.Action<ITimerView> OnTrigger;

    public PeriodicTimerView(ITicker ticker, float period)
    {
      period.CheckGreaterThanZero();
      m_period = period;

      ticker.AddDelegate(OnTick);
    }

    private void OnTick(ITime time)
    {
      m_elapsed += time.DeltaTime;
      while (m_elapsed >= m_period)
      {
        m_elapsed -= m_period;
        OnTrigger?.Invoke(this);
      }
    }
  }
}
