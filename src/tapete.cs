/*
 * Latches tap when this object, tagged tapete, is clicked, and logs its value every frame.
 */
using UnityEngine;

public class tapete : MonoBehaviour
{
    public bool tap;
  
    private void OnMouseDown()
    {
        
            if (this.tag == "tapete")
            {
                tap = true;
            }
        

    }
    private void Update()
    {
        Debug.Log(tap);
    }
}
