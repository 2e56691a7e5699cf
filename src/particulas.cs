/*
 * Shows the book particle object while a collider tagged player is inside this trigger, and hides
 * it when that collider leaves.
 */
using UnityEngine;

public class particulas : MonoBehaviour
{
    public GameObject particulasLibro;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "player")
        {
            particulasLibro.SetActive(true);
        }


    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "player")
        {
            particulasLibro.SetActive(false);
        }
    }

}
