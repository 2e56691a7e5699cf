/*
 * Press and release handlers for on-screen direction buttons write 1, -1 or 0 into the xmo and ymo
 * axis fields of one MovFantasma.
 */
using UnityEngine;

public class JoystickFan : MonoBehaviour
{
    MovFantasma MovFa;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first MovFantasma found at Start is driven by these handlers.
        MovFa = FindObjectOfType<MovFantasma>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void derechaON()
    {
        MovFa.xmo = 1;

    }
    public void derechaOFF()
    {
        MovFa.xmo = 0;

    }
    public void izquierdaON()
    {
        MovFa.xmo = -1;

    }
    public void izquierdaOFF()
    {
        // Releasing either horizontal button resets xmo to 0, even while the opposite button is
        // still held.
        MovFa.xmo = 0;

    }

    public void arribaON()
    {
        MovFa.ymo = 1;

    }
    public void arribaOFF()
    {
        MovFa.ymo = 0;

    }
    public void abajoON()
    {
        MovFa.ymo = -1;

    }
    public void abajoOFF()
    {
        MovFa.ymo = 0;

    }
}
