/*
 * Latches tocado when an object tagged Ruby is clicked.
 */
using UnityEngine;

public class clickp1 : MonoBehaviour
{
    public bool tocado;

    private void OnMouseDown()
    {
        if (this.tag == "Ruby")
        {
            tocado = true;
        }
    }

}
