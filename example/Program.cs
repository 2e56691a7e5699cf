/*
 * Builds the world, then reads lines until input ends or a script has called Application.Quit,
 * splitting each line on spaces into a command and its arguments. A send reaches one object's
 * scripts, frames runs the player loop, and show prints each object's state. An exception from any
 * command is printed, and reading goes on.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part: loads the game's objects, then plays one command a line from standard input.
GameScene.Load();
string line;
// quitRequested is tested before ReadLine, so a quit ends the loop without waiting for another
// line.
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        // A blank line splits into no words, so FirstOrDefault gives null and the null case skips
        // it.
        switch (words.FirstOrDefault())
        {
            case "send":
                GameScene.Send(words[1], words[2], words.ElementAtOrDefault(3));
                break;
            case "frames":
                GameScene.Frames(int.Parse(words[1]));
                break;
            case "show":
                Show();
                break;
            case null:
                break;
            default:
                Console.WriteLine("commands: send OBJECT MESSAGE [OTHER], frames N, show");
                break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine($"{e.GetType().Name}: {e.Message}");
    }
}
if (Application.quitRequested)
{
    Console.WriteLine("quit");
}

static void Show()
{
    Console.WriteLine($"scene: {SceneManager.requestedScene ?? "(none asked)"}, time scale: {Time.timeScale}");
    foreach (GameObject o in Engine.objects)
    {
        string text = $"{o.name} {(o.activeSelf ? "active" : "hidden")} {o.transform.position}";
        Animator anim = o.GetComponent<Animator>();
        if (anim != null)
        {
            // Only bools set to true are listed, so WalkingRight true with idle false prints
            // [WalkingRight].
            text += " [" + string.Join(" ", anim.bools.Where(b => b.Value).Select(b => b.Key)) + "]";
        }
        Image image = o.GetComponent<Image>();
        if (image != null)
        {
            text += " sprite=" + image.sprite?.name;
        }
        foreach (MonoBehaviour script in o.scripts)
        {
            text += " " + script.GetType().Name + string.Concat(script.GetType().GetFields()
                .Where(f => f.FieldType == typeof(bool) || f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(string))
                .Select(f => $" {f.Name}={f.GetValue(script)}"));
        }
        Console.WriteLine(text);
    }
}
