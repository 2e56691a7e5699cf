/*
 * Clicking loads the scene named by scena, Game by default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class video2 : MonoBehaviour
{
    public string scena = "Game";
    private void OnMouseDown()
    {
        SceneManager.LoadScene(scena);
    }
}
