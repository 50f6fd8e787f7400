/*
 * Defines the tick callback, which receives an ITime, and the ticker contract that ExternalTicker
 * and SubTicker implement.
 */
using UniPlay.Core.Signal;
using UniPlay.Core.Time;

namespace UniPlay.Core.Ticking
{
  public delegate void OnTickDelegate(ITime time);

  public interface ITicker : ISignal
  {
    void AddDelegate(OnTickDelegate tickDelegate);
    void RemoveDelegate(OnTickDelegate tickDelegate);

    bool Enabled { get; set; }
  }
}
