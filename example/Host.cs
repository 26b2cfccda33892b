// The host's part of the engine: runs frames at a fixed step and turns commands into NGUI's taps,
// presses and drags, keys and axes; `show` prints the scene.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
    public const float Step = 0.02f;
    public const float SplashSeconds = 2f;

    /// <summary>When set, each frame takes its step of real time, as on a device.</summary>
    public static bool RealTime;

    /// <summary>When set, no game server stand-in is started: the title screen has no ServeLogin.</summary>
    public static bool NoServer;

    /// <summary>Empties the engine, opens the saved data, starts the game server stand-in on this
    /// machine (its records kept beside the saved data), registers the scenes and shows the splash, then the title screen.</summary>
    public static void Start(string prefsPath, bool logErrors = false)
    {
        Engine.Reset();
        Engine.logErrors = logErrors;
        PlayerPrefs.Open(prefsPath);
        if (Scenes.Server == null && !NoServer) StartServer(prefsPath + ".server");
        Scenes.Register();
        Load(Scenes.SplashIndex);
        Wait(SplashSeconds);
        Load(Scenes.AfterSplashIndex);
    }

    public static void StartServer(string file)
    {
        Scenes.Server = new GameServer(Scenes.HeroNames.Length, Scenes.ItemCount, Scenes.StartLives + "," + Scenes.StartCoins + "," + Scenes.StartDiamonds, file);
        Scenes.Server.Start();
    }

    public static void Quit()
    {
        PlayerPrefs.Save();
        Scenes.Server?.Dispose();
        Scenes.Server = null;
    }

    /// <summary>Runs frames until the condition holds (a download, a login), for at most the given real seconds.</summary>
    public static bool WaitFor(Func<bool> condition, float seconds = 5f)
    {
        var end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.UtcNow > end) return false;
            Frames(1);
            System.Threading.Thread.Sleep(2);
        }
        return true;
    }

    public static void Load(int index)
    {
        Application.LoadLevel(index);
        Frames(2);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(Step);
            if (RealTime) System.Threading.Thread.Sleep((int)(Step * 1000));
        }
    }

    public static void Wait(float seconds) { Frames((int)Math.Ceiling(seconds / Step - 1e-4)); }

    public static GameObject Find(string path)
    {
        var go = GameObject.Find(path);
        if (!go) throw new ArgumentException("no active object " + path);
        return go;
    }

    /// <summary>A tap, as NGUI gives it: press, release, then OnClick unless a drag cancelled it;
    /// then the button's On Click method, on the object, its parents or else anywhere in the scene,
    /// unless the object's UIButton is disabled.</summary>
    public static void Click(string path, string method = null, int? arg = null)
    {
        var go = Find(path);
        Touch(go, null);
        var button = go.GetComponent<UIButton>();
        if (method != null && (!button || button.enabled))
        {
            var target = OnClickTarget(go, method) ?? Engine.RootObjects().SelectMany(r => r.GetComponentsInChildren<MonoBehaviour>()).FirstOrDefault(c => Method(c, method) != null);
            if (target == null) throw new ArgumentException("no component with " + method);
            Method(target, method).Invoke(target, arg.HasValue ? new object[] { arg.Value } : null);
        }
        Frames(1);
        UICamera.hoveredObject = null;
    }

    public static void Press(string path, bool pressed)
    {
        var go = Find(path);
        UICamera.hoveredObject = go;
        go.SendMessage("OnPress", pressed);
        Frames(1);
    }

    public static void Drag(string path, float dx, float dy)
    {
        Touch(Find(path), new Vector2(dx, dy));
        Frames(1);
    }

    static void Touch(GameObject go, Vector2? drag)
    {
        UICamera.hoveredObject = go;
        UICamera.currentTouch = new UICamera.MouseOrTouch();
        go.SendMessage("OnPress", true);
        if (drag.HasValue) go.SendMessage("OnDrag", drag.Value);
        go.SendMessage("OnPress", false);
        if (UICamera.currentTouch.clickNotification != UICamera.ClickNotification.None) go.SendMessage("OnClick");
    }

    static MonoBehaviour OnClickTarget(GameObject go, string method)
    {
        for (var t = go.transform; t != null; t = t.parent)
        {
            var c = t.gameObject.GetComponents<MonoBehaviour>().FirstOrDefault(m => Method(m, method) != null);
            if (c != null) return c;
        }
        return null;
    }

    static System.Reflection.MethodInfo Method(MonoBehaviour c, string name) { return c.GetType().GetMethod(name); }

    /// <summary>A key down this frame and up the next.</summary>
    public static void Key(string name)
    {
        var key = Input.KeyByName(name);
        Input.SetKey(key, true);
        Frames(1);
        Input.SetKey(key, false);
        Frames(1);
    }

    public static void Axis(string name, float value)
    {
        Input.SetAxis(name, value);
        Frames(1);
    }

    /// <summary>The active objects under the path (or the whole scene), then the player's counters and the scene. A
    /// disabled UIPanel draws none of its widgets, so it is left out as an inactive object is.</summary>
    public static string Show(string path = null)
    {
        var text = new StringBuilder();
        foreach (var root in path == null ? Engine.RootObjects().Where(r => r.activeInHierarchy).ToArray() : new[] { Find(path) })
            Describe(root.transform, 0, text);
        text.AppendLine("lives " + Singleton_GameCurrency.crrtLife + ", coins " + Singleton_GameCurrency.crrtCoin
            + ", diamonds " + Singleton_GameCurrency.crrtDiamond + ", scene " + Application.loadedLevelName);
        return text.ToString();
    }

    static void Describe(Transform t, int depth, StringBuilder text)
    {
        var go = t.gameObject;
        text.Append(new string(' ', depth * 2)).Append(go.name);
        var label = go.GetComponent<UILabel>();
        if (label) text.Append(" \"").Append(label.text).Append('"');
        var sprite = go.GetComponent<UISprite>();
        if (sprite) text.Append(" [").Append(sprite.spriteName).Append(']');
        var animator = go.GetComponent<Animator>();
        if (animator) text.Append(" <").Append(animator.Describe()).Append('>');
        var uiRoot = go.GetComponent<UIRoot>();
        if (uiRoot) text.Append(" height ").Append(uiRoot.manualHeight);
        text.AppendLine();
        foreach (Transform child in t)
            if (child.gameObject.activeSelf && child.GetComponent<UIPanel>()?.enabled != false) Describe(child, depth + 1, text);
    }

    /// <summary>Runs one typed command; false on quit. A path with spaces goes in double quotes.</summary>
    public static bool Run(string line)
    {
        var words = System.Text.RegularExpressions.Regex.Matches(line, "\"([^\"]*)\"|(\\S+)")
            .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
        if (words.Length == 0) return true;
        string Arg(int i) { return words.Length > i ? words[i] : null; }
        float Number(int i) { return float.Parse(words[i], CultureInfo.InvariantCulture); }
        switch (words[0])
        {
            case "click": Click(words[1], Arg(2), Arg(3) == null ? (int?)null : int.Parse(words[3])); break;
            case "press": Press(words[1], bool.Parse(words[2])); break;
            case "drag": Drag(words[1], Number(2), Number(3)); break;
            case "key": Key(words[1]); break;
            case "axis": Axis(words[1], Number(2)); break;
            case "wait": Wait(Number(1)); break;
            case "show": Console.Write(Show(Arg(1))); break;
            case "quit": return false;
            default: Console.WriteLine("unknown command " + words[0]); break;
        }
        return true;
    }
}
