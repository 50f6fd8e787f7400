using UnityEngine;

namespace UniPlay.Core.GameObject
{
  /// <summary>
  /// A <see cref="MonoBehaviour"/> whose component is hidden from the inspector.
  /// </summary>
  public abstract class HiddenMonoBehaviour : MonoBehaviour
  {
    protected virtual void Awake()
    {
      hideFlags = HideFlags.HideInInspector;
    }
  }
}
