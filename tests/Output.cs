using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the engine stand-in prints while an action runs, and a clean start for each test.</summary>
static class Output
{
    public static string Of(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static void NewRun()
    {
        File.Delete("PlayerPrefs.txt");
        Engine.Reset(1);
    }
}
