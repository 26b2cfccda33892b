// The scenes of the build, made as the engine would read them in: each builder creates the objects,
// components and Inspector values that the scene's scripts expect. Art is a placeholder name.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    public const int SplashIndex = 0;
    public const int MainMenuIndex = 1;
    public const int MapIndex = 2;
    /// <summary>
    /// Unlike the indexes above, this is a settable field, not a constant.
    /// </summary>
    public static int AfterSplashIndex = MainMenuIndex;

    /// <summary>
    /// Both the scene registration below and HiddenButtons walk this array in order, so its order
    /// fixes each hidden level's scene index and its star requirement.
    /// </summary>
    static readonly int[] HiddenLevels = { 6, 11, 16, 21, 26 };
    static readonly string[] Modes = { "Easy", "Hard", "Hell" };

    public static void Register()
    {
        RegisterPrefabs();
        Engine.RegisterScene("Splash", SplashIndex, Splash);
        Engine.RegisterScene("Level_MainMenu", MainMenuIndex, MainMenu);
        Engine.RegisterScene("Level_Main", MapIndex, LevelMap);
        // Normal levels get index i + 2 + 30 × (mode − 1): Easy level 1 is "Level_UP" at 3, Hard
        // level 1 is 33, and Hell level 26 would be 88; the three ranges stay apart and below 91
        // only while maxLevelIndex is at most 28.
        for (int mode = 1; mode <= 3; mode++)
            for (int i = 1; i <= Level_Singleton.maxLevelIndex; i++)
                Engine.RegisterScene(mode == 1 && i == 1 ? "Level_UP" : "Level_" + mode + "_" + i, i + 2 + 30 * (mode - 1), Gameplay);
        Engine.RegisterScene("Level_4_1", 91, () => RewardLevel(false));
        Engine.RegisterScene("Level_5_1", 92, () => RewardLevel(true));
        Engine.RegisterScene("Loading", 93, Loading);
        // Hidden levels follow from 94, mode by mode and in HiddenLevels order, so "Level_1_6_1"
        // is 94, "Level_2_6_1" is 99 and "Level_3_26_1" is 108.
        int index = 94;
        for (int mode = 1; mode <= 3; mode++)
            foreach (int i in HiddenLevels)
                Engine.RegisterScene("Level_" + mode + "_" + i + "_1", index++, Gameplay);
    }

    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // The bool test is Unity's object check, so a null parent leaves the object at the root;
        // worldPositionStays false keeps its local position, rotation and scale as they are.
        if (parent) go.transform.SetParent(parent.transform, false);
        if (!active) go.SetActive(false);
        return go;
    }

    public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
    {
        // The setter runs only after AddComponent has returned, so anything the component does
        // while it is being added still sees its default fields.
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    public static GameObject Label(string name, GameObject parent, string text = "")
    {
        var go = Obj(name, parent);
        go.Add<UILabel>(l => l.text = text);
        return go;
    }

    public static GameObject Sprite(string name, GameObject parent, string sprite)
    {
        var go = Obj(name, parent);
        go.Add<UISprite>(s => s.spriteName = sprite);
        return go;
    }

    public static GameObject UIRootObject()
    {
        var root = Obj("UIRoot");
        root.Add<UIRoot>();
        return root;
    }

    static void Splash()
    {
        var root = UIRootObject();
        root.Add<GameInitialize>(g =>
        {
            g.logo_DumbChicken = Sprite("Logo_DumbChicken", root, "logo_dumbchicken");
            g.logo_CrazyChicken = Sprite("Logo_CrazyChicken", root, "logo_crazychicken");
        });
    }

    static void Loading()
    {
        var root = UIRootObject();
        var bar = Sprite("LoadingBar", root, "loading_bar");
        // The bar starts empty: a fillAmount of 0 draws none of the sprite.
        bar.GetComponent<UISprite>().fillAmount = 0f;
        bar.Add<LoadingLevel_UI>();
    }

    static GameObject[] ModeMaps(GameObject parent)
    {
        // The mode name itself is unused; its position m gives the mode numbers 1 to 3, and
        // ModeMap looks the name up again through Modes[mode - 1].
        var maps = Modes.Select((mode, m) => ModeMap(parent, m + 1)).ToArray();
        maps[0].Add<UIMap_EasyMode>(u => { u.Bttn_Lvl_Easy = LevelButtons(maps[0], 1); u.EasyLvl_Hidden = HiddenButtons(maps[0], 1); });
        maps[1].Add<UIMap_HardMode>(u => { u.Bttn_Lvl_Hard = LevelButtons(maps[1], 2); u.HardLvl_Hidden = HiddenButtons(maps[1], 2); });
        maps[2].Add<UIMap_HellMode>(u => { u.Bttn_Lvl_Hell = LevelButtons(maps[2], 3); u.HellLvl_Hidden = HiddenButtons(maps[2], 3); });
        // Only the Easy map starts active.
        maps[1].SetActive(false);
        maps[2].SetActive(false);
        return maps;
    }

    static GameObject ModeMap(GameObject root, int mode)
    {
        var map = Obj("Map_" + Modes[mode - 1], root);
        Obj("Background", map).Add<BoxCollider>();
        return map;
    }

    static GameObject[] LevelButtons(GameObject map, int mode)
    {
        return Enumerable.Range(1, Level_Singleton.maxLevelIndex).Select(i =>
        {
            var button = LevelButton("Button_Lvl_" + i, map, mode, i, 0);
            // Buttons sit 120 units apart along x, so level 3 is at x = 360.
            button.transform.localPosition = new Vector3(120f * i, 0f, 0f);
            button.Add<UIButton_LevelInfo>(b => { b.LevelMode = mode; b.LevelIndex = i; });
            return button;
        }).ToArray();
    }

    static GameObject LevelButton(string name, GameObject parent, int mode, int index, int secondary)
    {
        var button = Sprite(name, parent, "button_level");
        button.Add<UIButton>();
        button.Add<UITweener>(t => t.enabled = false);
        button.Add<UIPlayTween>();
        var stars = Enumerable.Range(1, 3).Select(s => Sprite("Star_" + s, button, "star")).ToArray();
        // secondary is 0 for a normal level button and 1 for the button inside a hidden level, as
        // the two callers pass it.
        button.Add<UIStars_Display>(s => { s.LevelMode = mode; s.Lvl_Index = index; s.SndryLvl_Index = secondary; s.star_ = stars; });
        return button;
    }

    /// <summary>Each mode has a hidden level beside levels 6, 11, 16, 21 and 26. Each shows once its
    /// level is unlocked, and asks for 15 more stars than the one before.</summary>
    static UIHiddenLevel[] HiddenButtons(GameObject map, int mode)
    {
        // k counts from 0, so the requirements are 15, 30, 45, 60 and 75 stars for the hidden
        // levels beside levels 6, 11, 16, 21 and 26.
        return HiddenLevels.Select((level, k) =>
        {
            var hidden = Obj("Hidden_" + level, map);
            hidden.Add<UITweener>(t => t.enabled = false);
            hidden.Add<UIPlayTween>();
            // Builds Star_Requirement, then a Star_01 sprite inside it, then a label inside that,
            // two levels under the hidden container.
            Label("Label", Sprite("Star_01", Obj("Star_Requirement", hidden), "star"));
            LevelButton("Button_Hidden", hidden, mode, level, 1);
            // Bttn_Hidden holds the whole hidden container, not the inner button, and
            // UIHiddenLevel is made with new rather than added as a component.
            return new UIHiddenLevel { Bttn_Hidden = hidden, limitedLevel = level, limitedStarNum = 15 * (k + 1) };
        }).ToArray();
    }
}
