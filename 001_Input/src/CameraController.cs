using UnityEngine;

public class CameraController : MonoBehaviour
{
    GameObject nextLevelPosition;
    [SerializeField]
    private LevelContainer levelContainer;
    int currentLevel;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Starts a four-second ease-out pan of this object to destination, and passes the optional
    /// callback to iTween, which hands it back to CameraPanComplete when the move ends.
    /// </summary>
    public void MoveToNextLevel(Vector3 destination, CameraMoveCompleteCallback completeCallback = null)
    {
        iTween.MoveTo(gameObject, iTween.Hash
            (
            "position", destination, 
            "time", 4, 
            "easeType", iTween.EaseType.easeOutQuad,
            "oncomplete", "CameraPanComplete",
            "oncompleteparams", completeCallback
            )
        );
    }
    
    /// <summary>
    /// iTween calls this by name through the "oncomplete" string, so renaming it without updating
    /// that string stops the callback.
    /// </summary>
    public void CameraPanComplete(CameraMoveCompleteCallback completeCallback) 
    {
        // The callback is null when MoveToNextLevel was called without one, and then nothing runs.
        if (completeCallback != null) completeCallback.MoveCompleteCallback();
    }


    
   
}
