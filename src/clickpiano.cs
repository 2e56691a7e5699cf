/*
 * Latches tocado when an object tagged piano is clicked.
 */
using UnityEngine;

public class clickpiano : MonoBehaviour
{
    public bool tocado;

    private void OnMouseDown()
    {
        if (this.tag == "piano")
        {
            tocado = true;
        }
    }

}
