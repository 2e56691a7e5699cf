using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's objects as its scene would hold them, since no scene file exists here.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Starts a fresh world, makes the game's objects and runs the first frame, where every script
    /// gets its Start.
    /// </summary>
    public static void Load()
    {
        Engine.NewWorld();

        Character<Movimiento>("Larry", "player");
        MovFantasma fanti = Character<MovFantasma>("Fantasma", "Untagged");
        Character<MovEmma>("Emma", "Untagged");

        Named("joys1").AddComponent<Joystick>();
        Named("joys2").AddComponent<JoystickFan>();
        Named("joys3").AddComponent<JoystickEma>();

        Thing("escritorio", "Ruby").AddComponent<clickp1>();
        GameObject mueble = Thing("mueble", "mueble");
        mueble.AddComponent<clickObjeto>();
        mueble.AddComponent<librero>();
        mueble.AddComponent<particulas>().particulasLibro = Named("particulasLibro");
        clickAlmohada almoa = Thing("Almohada", "almoa").AddComponent<clickAlmohada>();
        Thing("ventana", "ventana").AddComponent<clickVentana>();
        Thing("pianoMueble", "piano").AddComponent<clickpiano>();
        Thing("tapete", "tapete").AddComponent<tapete>();

        Named("vid").AddComponent<vid>();
        Named("video").AddComponent<video>();
        Named("video2").AddComponent<video2>();
        Named("videoMU").AddComponent<videoMU>();

        GameObject imagen = Named("imagen");
        imagen.AddComponent<Image>();
        AnimarImagenUi animar = imagen.AddComponent<AnimarImagenUi>();
        animar.imagenes = Enumerable.Range(0, 4).Select(i => new Sprite { name = "sprite" + i }).ToArray();
        animar.fps = 12;

        Link(Named("UI").AddComponent<UIbuttons>());
        retos retos = Named("retos").AddComponent<retos>();
        retos.fanti = fanti;
        retos.almoa = almoa;
        Link(retos);

        foreach (string hidden in new[] { "rub", "Almohada", "Carta1", "pisosB", "credits", "particulasLibro", "p2", "p3" })
        {
            Find(hidden).SetActive(false);
        }
        Engine.Frame();
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.name == name) ?? throw new System.ArgumentException("no object named " + name);
    }

    /// <summary>
    /// The engine's SendMessage on the named object; the other object's Collider2D goes with a touch.
    /// </summary>
    public static void Send(string name, string message, string other = null)
    {
        Find(name).SendMessage(message, other == null ? null : Find(other).GetComponent<Collider2D>());
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// The object of that name, made if it does not exist yet.
    /// </summary>
    static GameObject Named(string name)
    {
        return Engine.objects.Find(o => o.name == name) ?? new GameObject(name);
    }

    static T Character<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        GameObject character = Thing(name, tag);
        character.AddComponent<Animator>();
        return character.AddComponent<T>();
    }

    static GameObject Thing(string name, string tag)
    {
        GameObject thing = Named(name);
        thing.tag = tag;
        thing.AddComponent<Collider2D>();
        return thing;
    }

    /// <summary>
    /// Sets each GameObject field of the script that is still empty to the object of its name.
    /// </summary>
    static void Link(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            if (field.GetValue(script) == null)
            {
                field.SetValue(script, Named(field.Name));
            }
        }
    }
}
