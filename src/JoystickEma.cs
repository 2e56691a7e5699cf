/*
 * Press and release handlers for on-screen direction buttons write 1, -1 or 0 into the xmo and ymo
 * axis fields of one MovEmma.
 */
using UnityEngine;

public class JoystickEma : MonoBehaviour
{
    MovEmma MovEm;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first MovEmma found at Start receives the values.
        MovEm = FindObjectOfType<MovEmma>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void derechaON()
    {
        MovEm.xmo = 1;

    }
    public void derechaOFF()
    {
        MovEm.xmo = 0;

    }
    public void izquierdaON()
    {
        MovEm.xmo = -1;

    }
    public void izquierdaOFF()
    {
        MovEm.xmo = 0;

    }

    public void arribaON()
    {
        MovEm.ymo = 1;

    }
    public void arribaOFF()
    {
        MovEm.ymo = 0;

    }
    public void abajoON()
    {
        MovEm.ymo = -1;

    }
    /// <summary>
    /// Releasing either vertical button zeroes ymo, even if the opposite one is still held.
    /// </summary>
    public void abajoOFF()
    {
        MovEm.ymo = 0;

    }
}
