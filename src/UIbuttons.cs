/*
 * Drives the menus and in-game HUD: scene loading from the main menu, a floor selector that shows
 * one floor map and its matching joystick at a time, pausing through Time.timeScale, and the piano
 * minigame overlay. numPiso records the current floor and is read both by Update and by retos,
 * which in turn supplies the ruby, libroR and p2 flags that Update turns into notifications.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIbuttons : MonoBehaviour
{
    public GameObject pisosB;

    public GameObject p1, p2, p3;
    /// <summary>
    /// Toggled by pisos(); the floor buttons reset it so the next pisos() call opens the selector
    /// again.
    /// </summary>
    bool pisoBpress;

    public GameObject MenuPrincipal, credits;

    bool isPause;

    public GameObject pausePanel;
    public GameObject pauseButton;

    public GameObject notiGrande, noti1, noti2, noti3;

    public GameObject piano,salirpiano ,mapa;

    public bool noti1Flag;
    public bool noti2Flag;
    public bool noti3Flag;

    public GameObject joys1, joys2, joys3;
    public bool notiGrandeFlag = true;
    public int numPiso = 1;

    public retos varia;

    // Start is called before the first frame update
    void Start()
    {
        pausePanel.SetActive(false);

        notiGrande.SetActive(true);
        noti1.SetActive(false);
        noti2.SetActive(false);
        noti3.SetActive(false);

        joys1.SetActive(true);
        joys2.SetActive(false);
        joys3.SetActive(false);

        piano.SetActive(false);
        salirpiano.SetActive(false);

        varia = FindObjectOfType<retos>();
    }

    public void play()
    {
        SceneManager.LoadScene("_Scenes/Video");

    }

    public void creditos()
    {
        MenuPrincipal.SetActive(false);
        credits.SetActive(true);
    }

    public void atras()
    {
        MenuPrincipal.SetActive(true);
        credits.SetActive(false);
    }

    public void salir()
    {
        Application.Quit();
    }

    public void pisos()
    {
        pisoBpress = !pisoBpress;

        // Opening the selector hides the large notification and clears notiGrandeFlag.
        if (pisoBpress)
        {
            pisosB.SetActive(true);
            notiGrande.SetActive(false);
            notiGrandeFlag = false;
        }
        else
        {
            pisosB.SetActive(false);
        }
    }

    /// <summary>
    /// Each floor method closes the selector, records numPiso, and shows only that floor's map and
    /// joystick.
    /// </summary>
    public void piso1()
    {
        pisosB.SetActive(false);
        pisoBpress = false;
        numPiso = 1;
        p1.SetActive(true);
        p2.SetActive(false);
        p3.SetActive(false);

        joys1.SetActive(true);
        joys2.SetActive(false);
        joys3.SetActive(false);

        // Dismisses the floor-1 notification if it was raised.
        if (noti1Flag) 
        {
            noti1Flag = false;
            noti1.SetActive(false);
        }
        
    }

    public void piso2()
    {
        pisosB.SetActive(false);
        pisoBpress = false;
        numPiso = 2;
        p1.SetActive(false);
        p2.SetActive(true);
        p3.SetActive(false);

        joys1.SetActive(false);
        joys2.SetActive(true);
        joys3.SetActive(false);

        if (noti2Flag)
        {
            noti2Flag = false;
            noti2.SetActive(false);
        }

    }

    public void piso3()
    {
        pisosB.SetActive(false);
        pisoBpress = false;
        numPiso = 3;
        p1.SetActive(false);
        p2.SetActive(false);
        p3.SetActive(true);

        joys1.SetActive(false);
        joys2.SetActive(false);
        joys3.SetActive(true);

        if (noti2Flag)
        {
            noti2Flag = false;
            noti2.SetActive(false);
        }

    }

    public void pausa()
    {
        // pausa and Resume both flip isPause, so either button alternates between paused and
        // running.
        isPause = !isPause;
        PauseGame(isPause);
    }
    private void PauseGame(bool state)
    {
        if (state)
        {
            pausePanel.SetActive(true);
            pauseButton.SetActive(false);
            // A scale of 0 stops scaled time, so time-driven movement halts until resumed.
            Time.timeScale = 0f;
        } else
        {
            Time.timeScale = 1f;
            pausePanel.SetActive(false);
            pauseButton.SetActive(true);
        }
    }

    public void Resume()
    {
        isPause = !isPause;
        PauseGame(isPause);
    }

    public void MenuPrin()
    {
        // Restores normal time first, because timeScale persists across scene loads and leaving
        // from the pause panel would otherwise start the menu frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene("_Scenes/Menu");
    }

    #region Minijuegos
    #region Piano
    /// <summary>
    /// Hides the map and floor-3 joystick while the piano overlay is open; SalirPia reverses each
    /// change.
    /// </summary>
    public void Cragarpiano()
    {
        piano.SetActive(true);
        salirpiano.SetActive(true);
        mapa.SetActive(false);
        joys3.SetActive(false);
    }

    public void SalirPia()
    {
        piano.SetActive(false);
        salirpiano.SetActive(false);
        mapa.SetActive(true);
        joys3.SetActive(true);
    }
    #endregion
    #endregion

    // Update is called once per frame
    void Update()
    {
        // Raises noti2 once both the ruby and the red book are found; the flag keeps it from being
        // raised again every frame.
        if (varia.ruby && varia.libroR && !noti2Flag)
        {
            noti2.SetActive(true);
            noti2Flag = true;
        }
        // On floor 2 it is dismissed straight away, so while there and the first condition holds
        // it is raised and cleared again each frame.
        if (noti2Flag && numPiso == 2)
        {
            noti2Flag = false;
            noti2.SetActive(false);
        }

        if (varia.p2 && numPiso == 2) {
           
            notiGrande.SetActive(true);
            noti3.SetActive(true);

            noti3Flag = true;

        }

        // Floor 3 clears every notification except noti1.
        if (numPiso == 3)
        {
            notiGrande.SetActive(false);
            noti3.SetActive(false);
            noti3Flag = false;
            noti2Flag = false;
            noti2.SetActive(false);
        }
    }
}
