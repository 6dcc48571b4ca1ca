/*
 * Turns typed lines into input for the engine and prints what the screen currently shows. Command
 * splits a line into words and picks a case by the first word, guarded by the word count and by
 * number parsing. A tap by name goes through TapOn, which projects the first active object of that
 * name through the main camera. The look command goes through Look, which lists active objects'
 * sprites, labels and newest floating text, then the recorded GUI draws.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's part beside the frame loop: typed lines become input, and look tells what the
/// screen shows.
/// </summary>
public static class Host
{
    /// <summary>
    /// Projects the object's world position through Camera.main; in the game scene that is the
    /// object tagged MainCamera.
    /// </summary>
    static Vector3 ScreenPoint(GameObject gameObject)
    {
        return Camera.main.WorldToScreenPoint(gameObject.transform.position);
    }

    /// <summary>A tap at the screen point of the first shown object of that name.</summary>
    public static bool TapOn(string name)
    {
        // The name must match exactly, and objects under an inactive parent are skipped. The game
        // scene has a RestartButton in both the in-game and high-score menus, and only the one in
        // the menu being shown can match.
        GameObject target = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (target == null)
            return false;
        Engine.Tap(ScreenPoint(target));
        return true;
    }

    public static void Look()
    {
        foreach (GameObject gameObject in Engine.Objects.Where(o => o.activeInHierarchy).ToList())
        {
            SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
            if (renderer != null && renderer.enabled && renderer.sprite != null)
                Console.WriteLine("sprite {0} ({1}) at {2}", gameObject.name, renderer.sprite.name, ScreenPoint(gameObject));
            UILabel label = gameObject.GetComponent<UILabel>();
            if (label != null && label.enabled)
                Console.WriteLine("label {0}: \"{1}\" at {2}", gameObject.name, label.text, ScreenPoint(gameObject));
            HUDText hudText = gameObject.GetComponent<HUDText>();
            if (hudText != null && hudText.enabled && hudText.texts.Count > 0)
                Console.WriteLine("floating text {0}: {1}", gameObject.name, hudText.texts.Last());
        }
        foreach (var (texture, rect) in Engine.Draws)
            Console.WriteLine("GUI draw {0} at {1}", texture.name, rect);
    }

    /// <summary>Runs one typed line; an unknown command or name is answered with one line.</summary>
    public static void Command(string line)
    {
        // Removing empty entries makes runs of spaces harmless. A blank line yields no words, so
        // FirstOrDefault gives null and the line is ignored.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0, y = 0;
        KeyCode key;
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            // Invariant culture makes "0.5" parse the same under every locale; a failed parse
            // drops to the unknown-command line.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x):
                Engine.Run(x);
                break;
            case "tap" when words.Length == 1:
                Engine.Tap(Input.mousePosition);
                break;
            case "tap" when words.Length == 2:
                if (!TapOn(words[1]))
                    Console.WriteLine("nothing shown is named " + words[1]);
                break;
            case "mouse" when words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y):
                Engine.MoveMouse(new Vector3(x, y, 0));
                break;
            // This Enum.TryParse overload is case-sensitive and also accepts a number such as 27.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out key):
                Engine.Key(key);
                break;
            case "look" when words.Length == 1:
                Look();
                break;
            default:
                Console.WriteLine("unknown command: " + line + " (wait S, tap [NAME], mouse X Y, key Escape|Menu, look)");
                break;
        }
    }
}
