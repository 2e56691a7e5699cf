/*
 * Clicking this object returns to the scene named Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class videoMU : MonoBehaviour
{

    private void OnMouseDown()
    {
        SceneManager.LoadScene("Menu");
    }
}
