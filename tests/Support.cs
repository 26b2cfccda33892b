using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh, with its saved data in a temporary file.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        UnityEngine.Screen.width = 1280;
        UnityEngine.Screen.height = 720;
    }

    public void Dispose() { File.Delete(prefsFile); }

    protected static GameObject Find(string path) { return Host.Find(path); }

    protected static bool Active(string path) { return GameObject.Find(path); }
}
