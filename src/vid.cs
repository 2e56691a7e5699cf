/*
 * Clicking this object loads the videoInicio scene by path.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class vid : MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("_Scenes/videoInicio");
    }
}
