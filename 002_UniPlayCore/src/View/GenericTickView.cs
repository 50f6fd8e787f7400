using System;
using UnityEngine;
using UniPlay.Core.Ticking;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="GenericTickView"/> provides a very simple tick-like access
  /// lifetime for other child actors.
  /// </summary>
  public sealed class GenericTickView : BaseTickView
  {
    private enum TickType
    {
      Normal,
      Late,
      Fixed
    }

    [SerializeField]
    private TickType m_tickType;

    [SerializeField]
    private bool m_unscaled;



    protected override ITicker CreateTicker()
    {
      ITicker globalTicker;

      // The default branch throws for a value outside the enum, such as a bad serialized value.
      switch (m_tickType)
      {
        default:
          throw new ArgumentOutOfRangeException();
        case TickType.Normal:
          globalTicker = m_unscaled ? EngineTickers.UnscaledUpdateTicker : EngineTickers.UpdateTicker;
          break;
        case TickType.Late:
          globalTicker = m_unscaled ? EngineTickers.LateUnscaledUpdateTicker : EngineTickers.LateUpdateTicker;
          break;
        case TickType.Fixed:
          globalTicker = m_unscaled ? EngineTickers.FixedUnscaledUpdateTicker : EngineTickers.FixedUpdateTicker;
          break;
      }

      // Create a tick view, linked to the update or fixed update ticker,
      // and set it to be disabled on initialization.
      return new SubTicker(globalTicker, false);
    }
  }
}
