using UnityEngine;

/// <summary>
/// Holds no logic; pausing is handled in UIbuttons.
/// </summary>
public class PauseMenu : MonoBehaviour
{
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
