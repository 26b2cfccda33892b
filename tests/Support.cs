using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine and the game's static state afresh, with its saved data in a temporary file.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");

    static readonly (FieldInfo field, object value)[] initialState =
        new[] { typeof(Data_Singleton), typeof(Level_Singleton), typeof(Singleton_GameCurrency), typeof(Singleton_Achievement), typeof(GamePlaySingletonData), typeof(AchievementManager) }
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, Copy(f.GetValue(null)))).ToArray();

    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    protected GameTest()
    {
        foreach (var (field, value) in initialState) field.SetValue(null, Copy(value));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Scenes.AllowCheats = false;
        Scenes.Language = SystemLanguage.English;
        Scenes.EnglishCountry = Country.country.USA;
        Engine.Reset();
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        UnityEngine.Screen.width = 1280;
        UnityEngine.Screen.height = 720;
    }

    public void Dispose()
    {
        Scenes.Server?.Dispose();
        Scenes.Server = null;
        File.Delete(prefsFile);
        File.Delete(prefsFile + ".server");
    }

    protected static GameObject Find(string path) { return Host.Find(path); }

    protected static bool Active(string path) { return GameObject.Find(path); }

    protected static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }

    /// <summary>The title screen with the server stand-in, as the start shows it.</summary>
    protected void StartGame() { Host.Start(prefsFile); }

    /// <summary>Logs in as a guest on the title screen and goes on to the level map.</summary>
    protected void GuestOnTheMap()
    {
        StartGame();
        Host.Click("UIRoot/Panel_Login/Button_TouristLogin", "BttnClick_TouristLogin");
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Logged/Button_Continue")));
        Host.Click("UIRoot/Panel_Logged/Button_Continue", "_ButtonClick_PLAY");
        Assert.True(Host.WaitFor(() => Application.loadedLevelName == "Level_Main"));
        Host.Frames(2);
    }

    /// <summary>The level map with no server: saves go to the local store.</summary>
    protected static void Map()
    {
        Host.Load(Scenes.MapIndex);
    }
}
