/*
 * Sets librero once an object tagged mueble is clicked; nothing here resets it.
 */
using UnityEngine;

public class clickObjeto : MonoBehaviour
{
    public bool librero; 

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown() 
    {
        if (this.tag == "mueble")
        {
            librero = true;
        }
    }

    private void OnMouseUp()
    {
    }
}
