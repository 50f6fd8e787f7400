using UnityEngine;

// The scene's holder of the levels, which CameraController keeps as a serialized field.
public class LevelContainer : MonoBehaviour
{
}
