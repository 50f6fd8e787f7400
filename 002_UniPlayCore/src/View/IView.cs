namespace UniPlay.Core.View
{
  /// <summary>
  /// Marks an object which gives actors access to the engine's objects, events or bodies.
  /// </summary>
  public interface IView
  {
  }
}
