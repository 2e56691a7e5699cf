using UnityEngine;

/// <summary>
/// Latches true on the first click on an object tagged "almoa"; nothing here resets it.
/// </summary>
public class clickAlmohada : MonoBehaviour
{
    public bool almo;

    private void OnMouseDown()
    {
        if (this.tag == "almoa")
        {
            almo = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
