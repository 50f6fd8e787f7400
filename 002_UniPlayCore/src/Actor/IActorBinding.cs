using UnityEngine;

namespace UniPlay.Core.Actor
{
  /// <summary>
  /// An object which is able to provide an <see cref="Obj"/>
  /// which it is bound towards the <see cref="Actor"/> of by composition.
  /// </summary>
  public interface IActorBinding
  {
    /// <summary>
    /// The <see cref="IActor"/> which this object is bound to.
    /// </summary>
    IActor Actor { get; }

    /// <summary>
    /// The <see cref="Object"/> which is bound to the <see cref="Actor"/>.
    /// </summary>
    Object Obj { get; }
  }
}
