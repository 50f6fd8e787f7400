using UniPlay.Core.Signal;
using UniPlay.Core.Time;
using UniPlay.Core.Verification;
using UniPlay.Core.View;

namespace UniPlay.Core.Ticking
{
  /// <summary>
  /// A ticker that registers itself with a master ticker only while it is enabled and has
  /// delegates, so an idle or paused group costs the master nothing.
  /// </summary>
  public sealed class SubTicker : ITicker
  {
    private readonly ExternalTicker m_impl = new ExternalTicker();

    private readonly ITicker m_masterTicker;
    /// <summary>
    /// Guards against registering twice or unregistering without having registered.
    /// </summary>
    private bool m_isRegisteredToMaster;

    public SubTicker(ITicker masterTicker, bool startEnabled = true)
    {
      m_masterTicker = masterTicker;
      // Handlers are attached before setting the start state, so enabling at startup already goes
      // through the registration logic.
      m_impl.OnDelegatesChanged += ImplOnOnDelegatesChanged;
      m_impl.OnEnabledChanged += ImplOnOnEnabledChanged;

      // Start up our sub ticker as enabled or disabled.
      m_impl.Enabled = startEnabled;
    }

    public void AddDelegate(OnTickDelegate tickDelegate)
    {
      m_impl.AddDelegate(tickDelegate);
    }

    public void RemoveDelegate(OnTickDelegate tickDelegate)
    {
      m_impl.RemoveDelegate(tickDelegate);
    }

    public bool Enabled
    { 
      get => m_impl.Enabled;
      set => m_impl.Enabled = value;
    }

    /// <summary>
    /// Delegates added while disabled do not register; the enable handler does that later.
    /// </summary>
    private void ImplOnOnDelegatesChanged(ExternalTicker externalTicker)
    {
      // If the ticker is disabled, there's no reason to update the master ticker.
      if(!Enabled)
         return;

      // Check if we have any listeners to the sub ticker.
      if (externalTicker.HasRegisteredDelegates && !m_isRegisteredToMaster)
      {
        // If we do, and we have not yet been added to the master ticker, 
        // register to the master ticker.
        m_isRegisteredToMaster = true;
        // The same method-group delegate is passed to add and remove, and delegate equality makes
        // the removal match the earlier add.
        m_masterTicker.AddDelegate(TickDelegate);
      }
      else if(!externalTicker.HasRegisteredDelegates && m_isRegisteredToMaster)
      {
        // If we have no listeners, and we've already been added to the master ticker,
        // unregister from the master ticker to avoid repeated ticker wake-ups.
        m_isRegisteredToMaster = false;
        m_masterTicker.RemoveDelegate(TickDelegate);
      }
    }


    /// <summary>
    /// Disabling always unregisters, even with delegates, so a paused group is skipped by the
    /// master.
    /// </summary>
    private void ImplOnOnEnabledChanged(ExternalTicker externalTicker)
    {
      // If the ticker has been enabled with listeners, register to the master ticker;
      // if it has been disabled, unregister from it.
      if (Enabled && externalTicker.HasRegisteredDelegates && !m_isRegisteredToMaster)
      {
        // The ticker is enabled, has listeners, and has not yet been added
        // to the master ticker, so register to the master ticker.
        m_isRegisteredToMaster = true;
        m_masterTicker.AddDelegate(TickDelegate);
      }
      else if (!Enabled && m_isRegisteredToMaster)
      {
        // The ticker has been disabled while still registered to the master ticker,
        // so unregister from the master ticker to avoid repeated ticker wake-ups.
        m_isRegisteredToMaster = false;
        m_masterTicker.RemoveDelegate(TickDelegate);
      }
    }

    private void TickDelegate(ITime time)
    {
      m_impl.Tick(time);
    }
  }
}
