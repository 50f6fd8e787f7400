using UniPlay.Core.GameObject;
using UniPlay.Core.Time;

namespace UniPlay.Core.Ticking
{
  /// <summary>
  /// The global tickers, enabled from the start and ticked by the engine once per Update,
  /// LateUpdate or FixedUpdate with the matching <see cref="EngineTimes"/> source. The first use
  /// creates what drives them: a hidden component on a game object of its own, kept across scenes.
  /// </summary>
  public static class EngineTickers
  {
    private static readonly ExternalTicker m_updateTicker = new ExternalTicker { Enabled = true };
    private static readonly ExternalTicker m_unscaledUpdateTicker = new ExternalTicker { Enabled = true };
    private static readonly ExternalTicker m_lateUpdateTicker = new ExternalTicker { Enabled = true };
    private static readonly ExternalTicker m_lateUnscaledUpdateTicker = new ExternalTicker { Enabled = true };
    private static readonly ExternalTicker m_fixedUpdateTicker = new ExternalTicker { Enabled = true };
    private static readonly ExternalTicker m_fixedUnscaledUpdateTicker = new ExternalTicker { Enabled = true };

    public static ITicker UpdateTicker => m_updateTicker;
    public static ITicker UnscaledUpdateTicker => m_unscaledUpdateTicker;
    public static ITicker LateUpdateTicker => m_lateUpdateTicker;
    public static ITicker LateUnscaledUpdateTicker => m_lateUnscaledUpdateTicker;
    public static ITicker FixedUpdateTicker => m_fixedUpdateTicker;
    public static ITicker FixedUnscaledUpdateTicker => m_fixedUnscaledUpdateTicker;

    static EngineTickers()
    {
      var driver = new UnityEngine.GameObject(nameof(EngineTickers));
      UnityEngine.Object.DontDestroyOnLoad(driver);
      driver.AddComponent<Driver>();
    }

    private sealed class Driver : HiddenMonoBehaviour
    {
      private void Update()
      {
        m_updateTicker.Tick(EngineTimes.ScaledTime);
        m_unscaledUpdateTicker.Tick(EngineTimes.UnscaledTime);
      }

      private void LateUpdate()
      {
        m_lateUpdateTicker.Tick(EngineTimes.ScaledTime);
        m_lateUnscaledUpdateTicker.Tick(EngineTimes.UnscaledTime);
      }

      private void FixedUpdate()
      {
        m_fixedUpdateTicker.Tick(EngineTimes.FixedScaledTime);
        m_fixedUnscaledUpdateTicker.Tick(EngineTimes.FixedUnscaledTime);
      }
    }
  }
}
