namespace UniPlay.Core.Tasks
{
  /// <summary>
  /// A result of type <typeparamref name="T"/> which resolves later, such as a spawned object.
  /// </summary>
  public class Promise<T>
  {
  }
}
