using System;
using System.Collections.Generic;
using UniPlay.Core.Signal;
using UniPlay.Core.Time;
using UniPlay.Core.Verification;
using UniPlay.Core.View;

namespace UniPlay.Core.Ticking
{
  /// <summary>
  /// Runs tick delegates on demand. Changes made while ticking are queued and applied after the
  /// pass, so the set is never edited mid-enumeration, which would throw.
  /// </summary>
  public sealed class ExternalTicker : ITicker, ISignalSender, IView
  {
    /// <summary>
    /// Hash sets make adding twice a no-op, so each delegate runs at most once per tick, in no
    /// guaranteed order.
    /// </summary>
    private readonly ICollection<OnTickDelegate> m_tickDelegates = new HashSet<OnTickDelegate>();
    private readonly ICollection<OnTickDelegate> m_waitingForAdd = new HashSet<OnTickDelegate>();
    private readonly ICollection<OnTickDelegate> m_waitingForRemoval = new HashSet<OnTickDelegate>();

    /*
     * State
     */
    private bool m_isTicking;
    /// <summary>
    /// Starts false, so a new ticker does nothing until it is enabled.
    /// </summary>
    private bool m_enabled;


    /*
     * Properties
     */

    public bool HasRegisteredDelegates => m_tickDelegates.Count > 0 || m_waitingForAdd.Count > 0;
    

    /*
     * Signals
     */
    public event Action<ExternalTicker> OnDelegatesChanged;
    public event Action<ExternalTicker> OnEnabledChanged;


    /*
     * Functions
     */

    public void AddDelegate(OnTickDelegate tickDelegate)
    {
      // The delegate can will be added in the next tick if the ticker is processing now.
      if (m_isTicking)
      {
        // Add it to be added on the next tick.
        m_waitingForAdd.Add(tickDelegate);

        // Remove it from removal if it's waiting for the removal already.
        m_waitingForRemoval.Remove(tickDelegate);

        // No change event here, because the set has not changed yet; the event fires after the
        // tick applies the queues.
        return;
      }

      // Otherwise add it immediately.
      m_tickDelegates.Add(tickDelegate);

      // Send update notification.
      OnDelegatesChanged?.Invoke(this);
    }

    /// <summary>
    /// While ticking, a removed delegate still runs for the rest of the current pass.
    /// </summary>
    public void RemoveDelegate(OnTickDelegate tickDelegate)
    {
      // The delegate will be removed in the next tick if the ticker is processing now.
      if (m_isTicking)
      {
        // Add it to be removed on the next tick.
        m_waitingForRemoval.Add(tickDelegate);

        // Remove it from adding if it's waiting for addition already.
        m_waitingForAdd.Remove(tickDelegate);
        return;
      }

      // Otherwise remove it immediately.
      m_tickDelegates.Remove(tickDelegate);

      // Send update notification.
      OnDelegatesChanged?.Invoke(this);
    }

    public bool Enabled
    {
      get => m_enabled;
      set
      {
        // Check if the ticker is changing state.
        var tickerEnabledChanged = m_enabled != value;

        // Enable or disable it.
        m_enabled = value;

        //If the ticker is changing state, send an updated notification
        if (tickerEnabledChanged)
        {
          OnEnabledChanged?.Invoke(this);
        }
      }
    }


    public void Tick(ITime time)
    {
      // Don't tick anything if the ticker has been disabled.
      if (!Enabled)
        return;

      // Captured before the queues are cleared, since the change event depends on it afterwards.
      bool addedOrRemovedTickers;

      // Process each delegate, denoting that we're currently processing the ticks.
      {
        m_isTicking = true;

        // Tick all enabled tick delegates.
        foreach (var tickDelegate in m_tickDelegates)
        {
          // If the delegate has been deleted, skip processing.
          if (tickDelegate == null)
            continue;

          // A delegate that throws leaves the ticking flag set and the queues unapplied.
          tickDelegate(time);
        }

        // All tick delegates have been processed. It is now safe to add or remove
        // delegates to the ticker.
        m_isTicking = false;

        // Check if new delegates have been added or removed.
        addedOrRemovedTickers = m_waitingForAdd.Count > 0 || m_waitingForRemoval.Count > 0;


        // Add all delegates which were added while the ticker was busy.
        foreach (var tickDelegate in m_waitingForAdd)
          m_tickDelegates.Add(tickDelegate);
        // Adds are applied before removals, but each request already cancels its opposite, so a
        // delegate is never in both queues.
        m_waitingForAdd.Clear();

        // Remove all delegates which were removed while the ticker was busy.
        foreach (var tickDelegate in m_waitingForRemoval)
          m_tickDelegates.Remove(tickDelegate);
        // An add request cancelled by a later removal still counts as a change, so the event can
        // fire with nothing changed.
        m_waitingForRemoval.Clear();

        // Send update notification if anything was added or removed.
        if (addedOrRemovedTickers)
          OnDelegatesChanged?.Invoke(this);
      }
    }
  }
}
