/*
 * Declares a class with no state or behaviour beyond a public parameterless constructor.
 */
using UnityEngine;

namespace UniPlay.Core.View
{
  public class AnimationView
  {
    public AnimationView()
    {
    }
  }
}
