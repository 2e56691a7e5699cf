/*
 * Clicking loads the scene named by scena, VideoInicio by default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class video : MonoBehaviour
{
    public string scena = "VideoInicio";
    private void OnMouseDown()
    {
        SceneManager.LoadScene(scena);
    }
}
