/*
 * Declares a spawner that turns a prefab Object into a Promise of T.
 */
using UnityEngine;
using UniPlay.Core.Tasks;

namespace UniPlay.Core.Spawning
{
  public interface ISpawner<T>
  {
    Promise<T> Spawn(Object prefab);
  }
}
