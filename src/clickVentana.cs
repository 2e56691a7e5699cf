using UnityEngine;

public class clickVentana : MonoBehaviour
{
    public bool verifi;
    public int val = 0;

    /// <summary>
    /// Both verifi and val are set together by the same click and neither is cleared afterwards.
    /// </summary>
    private void OnMouseDown()
    {
        if (this.tag == "ventana")
        {
            verifi = true;
            val = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
