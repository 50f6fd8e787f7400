// Handed to CameraController.MoveToNextLevel by its caller, and told when the pan ends.
public interface CameraMoveCompleteCallback
{
    void MoveCompleteCallback();
}
