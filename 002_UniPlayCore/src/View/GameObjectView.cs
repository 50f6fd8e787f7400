using System;
using UnityEngine;

namespace UniPlay.Core.View
{
  /// <summary>
  /// A <see cref="GameObjectView"/> is used for providing the <see cref="UnityEngine.GameObject"/>,
  /// its lifetime events, and basic management to the actor it is backing.
  /// </summary>
  [DisallowMultipleComponent]
  public sealed class GameObjectView : MonoBehaviour,
    IGameObjectView
  {
    [SerializeField]
    private UnityEngine.GameObject m_gameObjectOverride;
    
    /// <summary>
    /// The engine's null comparison means a destroyed override falls back to this object.
    /// </summary>
    public UnityEngine.GameObject Root => m_gameObjectOverride != null ? m_gameObjectOverride : gameObject;

    public event Action<GameObjectView> OnStart;
    public event Action<GameObjectView> OnEnabled;
    public event Action<GameObjectView> OnDisabled;
    public event Action<GameObjectView> OnDestroyed;

    private void Start()
    {
      OnStart?.Invoke(this);
    }

    private void OnEnable()
    {
      OnEnabled?.Invoke(this);
    }

    private void OnDisable()
    {
      OnDisabled?.Invoke(this);
    }

    private void OnDestroy()
    {
      OnDestroyed?.Invoke(this);
    }

    /// <summary>
    /// Destroys the root, which may be the override and not this object.
    /// </summary>
    public void Destroy()
    {
      UnityEngine.Object.Destroy(Root);
    }
  }
}
