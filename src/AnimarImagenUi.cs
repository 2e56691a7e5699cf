using UnityEngine;
using UnityEngine.UI;

public class AnimarImagenUi : MonoBehaviour
{
    public Sprite[] imagenes;
    public float fps;

    Image imagenActual;

    // Start is called before the first frame update
    void Start()
    {
        
        imagenActual =  GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Frame index grows with time since scene load; at fps 12 and 2.5 seconds this gives 30,
        // wrapped by the sprite count.
        int imagenIndex = (int)(Time.timeSinceLevelLoad * fps);
        imagenIndex = imagenIndex % imagenes.Length;

        imagenActual.sprite = imagenes[imagenIndex];
        
    }
}
