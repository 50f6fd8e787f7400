// A stand-in for the Unity engine's UI, not that code: the Text component that the project's
// scripts use. Nothing is drawn.
namespace UnityEngine.UI
{
  public class Text : MonoBehaviour
  {
    public Color color { get; set; } = new Color(1, 1, 1, 1);
  }
}
