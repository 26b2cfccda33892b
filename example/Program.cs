// The start: builds the scenes, shows the splash, then reads one command a line from standard input.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        string prefs = args.Length > 1 && args[0] == "--prefs" ? args[1] : "game.prefs";
        Host.Start(prefs, logErrors: true);
        Console.WriteLine("Scene " + UnityEngine.Application.loadedLevelName + ". Commands: click, press, drag, key, axis, wait, show, quit.");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Host.Run(line)) break;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        Host.Quit();
    }
}
