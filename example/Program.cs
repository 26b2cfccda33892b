// The start: builds the scenes, shows the splash and the title screen, then runs frames at a fixed
// step and, between them, the commands read from standard input, one a line.
using System;
using System.Collections.Concurrent;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        string prefs = "game.prefs";
        // Flags are read left to right, and a flag that takes a value consumes the next argument
        // through ++i, so "--prefs" given as the last argument is ignored and unknown arguments
        // are skipped.
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
            else if (args[i] == "--cheats") Scenes.AllowCheats = true;
            else if (args[i] == "--tv") Data_Singleton.b_TVPlatform = true;
            else if (args[i] == "--offline") UnityEngine.Application.internetReachability = UnityEngine.NetworkReachability.NotReachable;
            else if (args[i] == "--no-server") Host.NoServer = true;
            else if (args[i] == "--xiaomi") Data_Singleton.thirdPart = ThirdPartSelector.ThirdPart.p_XiaoMi;
            else if (args[i] == "--screen" && i + 1 < args.Length)
            {
                // A value such as "1280x720" gives width 1280 and height 720; a value with no 'x'
                // or with a non-number throws here, before the host starts.
                string[] size = args[++i].Split('x');
                UnityEngine.Screen.width = int.Parse(size[0]);
                UnityEngine.Screen.height = int.Parse(size[1]);
            }
        }
        var lines = new BlockingCollection<string>();
        // Console input is read on a background thread so that the frame loop never waits on it;
        // at end of input CompleteAdding makes IsCompleted turn true once the queued lines have
        // been taken.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        Host.RealTime = true;
        Host.Start(prefs, logErrors: true);
        Console.WriteLine("Scene " + UnityEngine.Application.loadedLevelName + ". Commands: click, press, drag, key, axis, wait, show, quit.");
        while (!lines.IsCompleted)
        {
            // With no line waiting, one Host.Frames(1) passes, so the game keeps running between
            // commands; a command that throws is printed and the loop goes on, while Run returning
            // false leaves the loop.
            if (!lines.TryTake(out var command))
            {
                Host.Frames(1);
                continue;
            }
            try
            {
                if (!Host.Run(command)) break;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        Host.Quit();
    }
}
