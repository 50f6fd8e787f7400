namespace UniPlay.Core.Actor
{
  /// <summary>
  /// Binds an <see cref="IActor"/> together; startup signals announce each one that is built.
  /// </summary>
  public class ActorBinder
  {
  }
}
