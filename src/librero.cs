/*
 * tocado is true only while the mouse is held on an object tagged mueble.
 */
using UnityEngine;

public class librero : MonoBehaviour
{

    public bool tocado;

    private void OnMouseDown()
    {
        Debug.Log("librero");
        if (this.tag.Equals("mueble"))
        {
            tocado = true;
            Debug.Log("librerothf");
        }



    }

    private void OnMouseUp()
    {
        tocado = false;

    }
}
