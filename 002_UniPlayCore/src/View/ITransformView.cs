/*
 * Declares a view whose position and rotation can be read and written.
 */
using UnityEngine;

namespace UniPlay.Core.View
{
  public interface ITransformView : IView
  {
    Vector3 Position { get; set; }
    Quaternion Rotation { get; set; }
  }
}
