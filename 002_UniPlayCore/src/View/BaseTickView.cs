using UnityEngine;
using UniPlay.Core.Ticking;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A base <see cref="ITickView"/> whose <see cref="ITicker"/> is enabled and disabled
  /// together with the component.
  /// </summary>
  public abstract class BaseTickView : MonoBehaviour,
    ITickView
  {
    /// <summary>
    /// Created in Awake, so it is null before Awake runs.
    /// </summary>
    public ITicker Ticker { get; private set; }

    protected abstract ITicker CreateTicker();

    private void Awake()
    {
      Ticker = CreateTicker();
    }

    private void OnEnable()
    {
      SetTickersEnabled(true);
    }

    private void OnDisable()
    {
      SetTickersEnabled(false);
    }

    private void OnDestroy()
    {
      // Also runs on destroy, so the sub ticker leaves its master even if no disable event came
      // first.
      SetTickersEnabled(false);
    }

    private void SetTickersEnabled(bool tickerEnabled)
    {
      Ticker.Enabled = tickerEnabled;
    }
  }
}
