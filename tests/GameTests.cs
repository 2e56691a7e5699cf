/*
 * Checks the game's scripts through the same calls the host uses. Each test sends messages to
 * named objects, runs frames, then reads active flags, positions, Animator bools, public script
 * fields and the scene that was asked for. Load runs once per test, so every test starts from the
 * same world, already one frame in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static GameScene;

// The engine's world is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this rebuilds the static world before every
    /// test.
    /// </summary>
    public GameTests()
    {
        Load();
    }

    /// <summary>
    /// Find throws for an unknown name, so a misspelled object fails the test instead of reading as
    /// inactive.
    /// </summary>
    static bool Active(string name) => Find(name).activeSelf;

    static T Script<T>(string name) => Find(name).GetComponent<T>();

    [Fact]
    public void MainMenuPlaysShowsCreditsAndQuits()
    {
        Send("UI", "creditos");
        Assert.False(Active("MenuPrincipal"));
        Assert.True(Active("credits"));
        Send("UI", "atras");
        Assert.True(Active("MenuPrincipal"));
        Assert.False(Active("credits"));
        Send("UI", "play");
        // LoadScene only records the name and the objects stay, so the salir that follows still
        // reaches UI.
        Assert.Equal("_Scenes/Video", SceneManager.requestedScene);
        Send("UI", "salir");
        Assert.True(Application.quitRequested);
    }

    [Theory]
    [InlineData("vid", "_Scenes/videoInicio")]
    [InlineData("video", "VideoInicio")]
    [InlineData("video2", "Game")]
    [InlineData("videoMU", "Menu")]
    public void VideoTargetsAskForTheirScenes(string target, string scene)
    {
        Send(target, "OnMouseDown");
        Assert.Equal(scene, SceneManager.requestedScene);
    }

    [Fact]
    public void LarryWalksWithTheFloorOneArrows()
    {
        Send("joys1", "derechaON");
        // One frame at time scale 1 lasts 0.02 s, and Larry is expected at x 0.2 after it. The 4
        // means the values only have to match to four decimal places.
        Frames(1);
        Animator anim = Script<Animator>("Larry");
        Assert.Equal(0.2f, Find("Larry").transform.position.x, 4);
        Assert.True(anim.GetBool("WalkingRight"));
        Send("joys1", "derechaOFF");
        // The second frame leaves x at 0.2, so releasing the button stops the walk within that
        // frame.
        Frames(1);
        Assert.Equal(0.2f, Find("Larry").transform.position.x, 4);
        Assert.True(anim.GetBool("idle"));
        Assert.False(anim.GetBool("WalkingRight"));
    }

    [Fact]
    public void GhostWalksAndKnowsWhenOnThePillow()
    {
        // Floor 2 is chosen first because, as the map test shows, that makes joys2 active.
        Send("UI", "piso2");
        Send("joys2", "abajoON");
        Frames(1);
        Assert.Equal(-0.2f, Find("Fantasma").transform.position.y, 4);
        Assert.True(Script<Animator>("Fantasma").GetBool("FantWalkingFront"));
        // The third argument passes the pillow's Collider2D, whose tag is almoa.
        Send("Fantasma", "OnTriggerEnter2D", "Almohada");
        Assert.True(Script<MovFantasma>("Fantasma").almoada);
        Send("Fantasma", "OnTriggerExit2D", "Almohada");
        Assert.False(Script<MovFantasma>("Fantasma").almoada);
    }

    [Fact]
    public void EmmaWalksAndWinsOnTheRug()
    {
        Send("UI", "piso3");
        Send("joys3", "izquierdaON");
        Frames(1);
        Assert.Equal(-0.2f, Find("Emma").transform.position.x, 4);
        Assert.True(Script<Animator>("Emma").GetBool("EmWalkingLeft"));
        Send("Emma", "OnTriggerEnter2D", "mueble");
        Assert.Null(SceneManager.requestedScene);
        // Touching mueble asked for no scene, so only the rug's touch wins.
        Send("Emma", "OnTriggerEnter2D", "tapete");
        Assert.Equal("_Scenes/VideoGanar", SceneManager.requestedScene);
    }

    [Fact]
    public void MapShowsFloorsAndSwitchesPanels()
    {
        UIbuttons ui = Script<UIbuttons>("UI");
        Send("UI", "pisos");
        Assert.True(Active("pisosB"));
        Assert.False(Active("notiGrande"));
        Send("UI", "pisos");
        Assert.False(Active("pisosB"));
        Frames(1);
        Assert.False(Active("notiGrande"));

        foreach (int piso in new[] { 2, 3 })
        {
            Send("UI", "piso" + piso);
            Assert.Equal(piso, ui.numPiso);
            for (int i = 1; i <= 3; i++)
            {
                // For each floor, only the p and joys objects of that number are active. For floor
                // 3, p1 and p2 are hidden and p3 is shown.
                Assert.Equal(i == piso, Active("p" + i));
                Assert.Equal(i == piso, Active("joys" + i));
            }
        }
    }

    [Fact]
    public void PauseFreezesTheGameUntilResumed()
    {
        Send("UI", "pausa");
        Assert.True(Active("pausePanel"));
        Assert.False(Active("pauseButton"));
        // With time scale 0, Frame sets deltaTime to 0, so the held button moves Larry nowhere
        // over three frames.
        Assert.Equal(0f, Time.timeScale);
        Send("joys1", "derechaON");
        Frames(3);
        Assert.Equal(0f, Find("Larry").transform.position.x);

        Send("UI", "Resume");
        Assert.False(Active("pausePanel"));
        Assert.True(Active("pauseButton"));
        // derechaON is still in effect from before the pause, so one frame after resuming moves
        // Larry by 0.2.
        Frames(1);
        Assert.Equal(0.2f, Find("Larry").transform.position.x, 4);

        Send("UI", "pausa");
        Send("UI", "MenuPrin");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("_Scenes/Menu", SceneManager.requestedScene);
    }

    [Fact]
    public void PianoOpensAndCloses()
    {
        Send("UI", "piso3");
        Send("UI", "Cragarpiano");
        Assert.True(Active("piano") && Active("salirpiano"));
        Assert.False(Active("mapa") || Active("joys3"));
        Send("UI", "SalirPia");
        Assert.False(Active("piano") || Active("salirpiano"));
        Assert.True(Active("mapa") && Active("joys3"));
    }

    [Fact]
    public void FloorOnePuzzleFindsTheRubyThenTheBook()
    {
        retos retos = Script<retos>("retos");
        // Opening the bookcase first shows libroRojo but does not set libroR; the ruby, whose desk
        // is tagged Ruby, comes next.
        Send("Larry", "OnTriggerEnter2D", "mueble");
        Send("mueble", "OnMouseDown");
        Frames(1);
        Assert.True(Active("libroRojo"));
        Assert.False(retos.libroR);

        Send("Larry", "OnTriggerEnter2D", "escritorio");
        Send("escritorio", "OnMouseDown");
        Frames(1);
        Assert.True(retos.ruby);
        Assert.True(Active("rub"));
        // The second frame is needed because hiding the book and light and showing the pillow
        // appear only on a later Update.
        Frames(1);
        Assert.False(Active("libroRojo") || Active("luz"));
        Assert.True(Active("Almohada"));
        Assert.True(Active("noti2"));
    }

    [Fact]
    public void FloorTwoPuzzleShowsTheLetter()
    {
        Send("Larry", "OnTriggerEnter2D", "escritorio");
        Send("escritorio", "OnMouseDown");
        Send("Larry", "OnTriggerEnter2D", "mueble");
        Send("mueble", "OnMouseDown");
        Frames(1);
        Send("UI", "piso2");
        // Clicking the pillow alone leaves Carta1 hidden; it is the ghost touching the pillow that
        // shows the letter.
        Send("Almohada", "OnMouseDown");
        Frames(1);
        Assert.False(Active("Carta1"));

        Send("Fantasma", "OnTriggerEnter2D", "Almohada");
        Frames(1);
        Assert.True(Active("luz") && Active("Carta1"));
        Assert.True(Script<retos>("retos").p2);
        Frames(1);
        Assert.True(Active("notiGrande") && Active("noti3"));
        Send("UI", "piso3");
        Frames(1);
        // Moving to floor 3 hides both notices again after one frame.
        Assert.False(Active("notiGrande") || Active("noti3"));
    }

    [Fact]
    public void BookParticlesShowWhileThePlayerIsInside()
    {
        // Only Larry, tagged player, changes the particles. Fantasma's enter and exit have no
        // effect.
        Send("mueble", "OnTriggerEnter2D", "Fantasma");
        Assert.False(Active("particulasLibro"));
        Send("mueble", "OnTriggerEnter2D", "Larry");
        Assert.True(Active("particulasLibro"));
        Send("mueble", "OnTriggerExit2D", "Fantasma");
        Assert.True(Active("particulasLibro"));
        Send("mueble", "OnTriggerExit2D", "Larry");
        Assert.False(Active("particulasLibro"));
    }

    [Fact]
    public void ImageShowsTheSpriteForTheTimeAndStaysStillWhilePaused()
    {
        AnimarImagenUi animar = Script<AnimarImagenUi>("imagen");
        Image image = Script<Image>("imagen");
        Frames(10);
        // Load's frame plus ten more gives about 0.22 s, and 0.22 × 12 fps = 2.64. That truncates
        // to 2, and 2 % 4 = 2.
        Assert.Same(animar.imagenes[(int)(Time.timeSinceLevelLoad * animar.fps) % animar.imagenes.Length], image.sprite);
        Assert.Same(animar.imagenes[2], image.sprite);
        Send("UI", "pausa");
        // While paused, deltaTime is 0 and timeSinceLevelLoad stays at 0.22, so the sprite does
        // not change.
        Frames(10);
        Assert.Same(animar.imagenes[2], image.sprite);
    }

    [Fact]
    public void ClickFlagsFollowTheirTags()
    {
        Send("ventana", "OnMouseDown");
        Assert.True(Script<clickVentana>("ventana").verifi);
        Assert.Equal(1, Script<clickVentana>("ventana").val);
        // The piano keeps tocado after the mouse is released, while the bookcase clears it.
        Send("pianoMueble", "OnMouseDown");
        Send("pianoMueble", "OnMouseUp");
        Assert.True(Script<clickpiano>("pianoMueble").tocado);
        Send("mueble", "OnMouseDown");
        Assert.True(Script<librero>("mueble").tocado);
        Send("mueble", "OnMouseUp");
        Assert.False(Script<librero>("mueble").tocado);
        Send("tapete", "OnMouseDown");
        Send("tapete", "OnMouseUp");
        Assert.True(Script<tapete>("tapete").tap);

        // With its Ruby tag removed, the same desk no longer sets tocado, so the flag depends on
        // the tag.
        Find("escritorio").tag = "Untagged";
        Send("escritorio", "OnMouseDown");
        Assert.False(Script<clickp1>("escritorio").tocado);
    }

    [Fact]
    public void DiagonalPlaysTheSideAnimationOnly()
    {
        Send("joys1", "arribaON");
        Send("joys1", "izquierdaON");
        Frames(1);
        Animator anim = Script<Animator>("Larry");
        Assert.True(anim.GetBool("WalkingLeft"));
        // Single requires exactly one true bool: pressing up and left together plays WalkingLeft
        // alone.
        Assert.Single(anim.bools, b => b.Value);
    }
}
