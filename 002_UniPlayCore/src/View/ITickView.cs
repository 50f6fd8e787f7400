using UniPlay.Core.Ticking;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> which provides access to a <see cref="ITicker"/>
  /// linked to the lifetime of the <see cref="ITickView"/>.
  /// </summary>
  public interface ITickView : IView
  {
    /// <summary>
    /// The <see cref="ITicker"/> linked to the lifetime of this <see cref="ITickView"/>.
    /// </summary>
    ITicker Ticker { get; }
  }
}
