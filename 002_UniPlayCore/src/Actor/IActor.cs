using UniPlay.Core.Model;
using UniPlay.Core.View;

namespace UniPlay.Core.Actor
{
  /// <summary>
  /// An object which is able to 
  /// <see cref="GetView{T}"/> <see cref="IView"/>s and <see cref="GetModel{T}"/> <see cref="IModel"/>s.
  /// NOTE: Implementers of this interface are expected to be effectively immutable.
  /// </summary>
  public interface IActor
  {
    /// <summary>
    /// No failure contract is declared, so what a lookup for a view or model the actor lacks
    /// returns depends on each implementer.
    /// </summary>
    T GetView<T>() where T : IView;
    T GetModel<T>() where T : IModel;
  }
}
