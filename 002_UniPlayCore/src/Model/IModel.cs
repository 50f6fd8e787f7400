namespace UniPlay.Core.Model
{
  /// <summary>
  /// Marks an object which holds an actor's state and logic, apart from the engine's views.
  /// </summary>
  public interface IModel
  {
  }
}
