/*
 * Press and release handlers for on-screen direction buttons set the xmo and ymo axis values of
 * one Movimiento to 1, -1 or 0.
 */
using UnityEngine;

public class Joystick : MonoBehaviour
{
    Movimiento Mov;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first Movimiento found at Start is driven by these buttons.
        Mov = FindObjectOfType<Movimiento>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void derechaON()
    {
        Mov.xmo = 1;

    }
    public void derechaOFF()
    {
        Mov.xmo = 0;

    }
    public void izquierdaON()
    {
        Mov.xmo = -1;

    }
    /// <summary>
    /// Releasing either horizontal button zeroes xmo, even if the opposite one is still held.
    /// </summary>
    public void izquierdaOFF()
    {
        Mov.xmo = 0;

    }

    public void arribaON()
    {
        Mov.ymo = 1;

    }
    public void arribaOFF()
    {
        Mov.ymo = 0;

    }
    public void abajoON()
    {
        Mov.ymo = -1;

    }
    public void abajoOFF()
    {
        Mov.ymo = 0;

    }
}
