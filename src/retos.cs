/*
 * Tracks puzzle progress per floor: each frame it reads the current floor from UIbuttons and
 * combines player flags from Movimiento and MovFantasma with click flags to reveal the ruby,
 * remove the red book and show letters. ruby and libroR are read back by UIbuttons to raise
 * notifications, and p2 marks the floor-2 puzzle as solved.
 */
using UnityEngine;

public class retos : MonoBehaviour
{
    UIbuttons pisos;
    Movimiento Larry;
    public MovFantasma fanti;

    clickObjeto clickMueble;
    clickp1 escri;
    public clickAlmohada almoa;
    public clickVentana vent;


    public GameObject cajon;

    public bool ruby;
    public GameObject rub;

    public GameObject libroRojo;

    public bool libroR;

    public particulas lib;

    public GameObject luz;
    public GameObject Almohada;
    public GameObject Carta1;
    public bool p2 = false;

    public GameObject mueble;
    public GameObject carta2;

    public GameObject ventana;

    public GameObject tapete;

    public GameObject topacio;

    public GameObject piano;

    public GameObject carta3;

    // Start is called before the first frame update
    void Start()
    {
        // almoa and fanti are not looked up here, so Update uses whatever the Inspector assigned.
        pisos = FindObjectOfType<UIbuttons>();
        Larry = FindObjectOfType<Movimiento>();
        clickMueble = FindObjectOfType<clickObjeto>();
        lib = FindObjectOfType<particulas>();
        escri = FindObjectOfType<clickp1>();
    }

    // Update is called once per frame
    void Update()
    {

      
        // Floor 0 is treated like floor 1.
        if (pisos.numPiso == 0 || pisos.numPiso == 1)
        {
            if (Larry.muebleRuby && escri.tocado)
            {
                ruby = true;
                rub.SetActive(true);

               

            }

            // The red book step requires the ruby to have been found first.
            if (Larry.librero && clickMueble.librero && ruby)
            {
                libroRojo.SetActive(false);
                libroR = true;

                luz.SetActive(false);
                Almohada.SetActive(true);


            }
        }
        
        

        if (pisos.numPiso == 2 )
        {
            if (almoa.almo && fanti.almoada )
            {
                
                luz.SetActive(true);

                Carta1.SetActive(true);
                p2 = true;
            }
            

        }

    }
}
