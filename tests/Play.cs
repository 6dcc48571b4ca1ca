using System.Linq;
using UnityEngine;

/// <summary>The example's game scene, played the way a player would: typed commands, quietly.</summary>
static class Play
{
    public static GameControllerScript Game(string mode = null)
    {
        Output.NewRun();
        GameControllerScript controller = Scene();
        if (mode != null)
            Do("tap " + mode + "Button");
        return controller;
    }

    /// <summary>The game scene built and its first frame run, keeping what PlayerPrefs hold.</summary>
    public static GameControllerScript Scene()
    {
        GameControllerScript controller = null;
        Output.Of(() =>
        {
            controller = Scenes.BuildGame();
            Engine.Frame();
        });
        return controller;
    }

    /// <summary>Runs typed lines and gives what was printed.</summary>
    public static string Do(params string[] lines)
    {
        return Output.Of(() =>
        {
            foreach (string line in lines)
                Host.Command(line);
        });
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public static int Count(string name)
    {
        return Engine.Objects.Count(o => o.name == name && o.activeInHierarchy);
    }

    public static string Label(string name)
    {
        return Find(name).GetComponent<UILabel>().text;
    }

    public static int Score => int.Parse(Label("ScoreText"));
}
