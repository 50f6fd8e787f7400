using System;
using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="IView"/> which provides the <see cref="UnityEngine.GameObject"/> which is managed
  /// by that <see cref="IView"/>.
  /// </summary>
  public interface IGameObjectView : IView
  {
    /// <summary>
    /// An event fired when the <see cref="IView"/> has started up.
    /// </summary>
    event Action<GameObjectView> OnStart;
    
    /// <summary>
    /// An event fired when the <see cref="IView"/> has enabled.
    /// </summary>
    event Action<GameObjectView> OnEnabled;
    
    /// <summary>
    /// An event fired when the <see cref="IView"/> has disabled.
    /// </summary>
    event Action<GameObjectView> OnDisabled;
    
    /// <summary>
    /// An event fired when the managed <see cref="UnityEngine.GameObject"/> has been destroyed.
    /// This may have occurred due to a scene reload, or due to destruction.
    /// </summary>
    event Action<GameObjectView> OnDestroyed;

    /// <summary>
    /// The <see cref="UnityEngine.GameObject"/> managed by this <see cref="IView"/>.
    /// </summary>
    UnityEngine.GameObject Root { get; }

    /// <summary>
    /// Removes the <see cref="UnityEngine.GameObject"/> rooted by this view from the game.
    /// </summary>
    void Destroy();
  }
}
