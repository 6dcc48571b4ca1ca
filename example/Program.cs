using System;
using UnityEngine;

// The start: "game" or "health" builds that scene and reads commands from standard input until
// it ends; "vk" runs the VK library once.
switch (args.Length == 1 ? args[0] : null)
{
    case "game":
        Engine.Reset(Environment.TickCount);
        Scenes.BuildGame();
        break;
    case "health":
        Engine.Reset(Environment.TickCount);
        Scenes.BuildHealth();
        break;
    case "vk":
        VkExample.Run();
        return 0;
    default:
        Console.WriteLine("usage: dotnet run --project example -- game|health|vk");
        return 2;
}
Engine.Frame();
string line;
while ((line = Console.ReadLine()) != null)
    Host.Command(line);
Engine.Quit();
return 0;
