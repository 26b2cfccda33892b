// The title screen and the level map, with the objects and Inspector values their scripts expect.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The game server stand-in the title screen's ServeLogin talks to; none: no server.</summary>
    public static GameServer Server;
    /// <summary>
    /// AllowCheats, Language and EnglishCountry are read only when LevelMap builds the spawner, and
    /// Server only when MainMenu runs, so each has to be set before its scene is built.
    /// </summary>
    public static bool AllowCheats;
    public static SystemLanguage Language = SystemLanguage.English;
    public static Country.country EnglishCountry = Country.country.USA;

    static void MainMenu()
    {
        var root = UIRootObject();
        var logged = Obj("Panel_Logged", root);
        Label("Label", logged);
        var warning = Obj("Panel_Warning", root);
        Label("Label", warning);
        var manager = Obj("Panel_360Manager", root);
        Label("Label", manager);
        Sprite("Button_360Login", manager, "button_360");
        var login = Obj("Panel_Login", root);
        Sprite("Button_TouristLogin", login, "button_tourist");
        var play = Sprite("Button_Play", root, "button_play");
        root.Add<UI_MainMenuLevel>(u =>
        {
            u.Panel_Logged = logged;
            u.Button_Continue = Sprite("Button_Continue", logged, "button_continue");
            u.Button_ThirdLogIn = Sprite("Button_ThirdLogIn", logged, "button_360");
            u.Panel_Warning = warning;
            u.Panel_360Manager = manager;
        });
        // The play button made above also serves as the TV control's start button.
        root.Add<TVControl_MainMainMenu>(t => { t.SelectedUI = Sprite("SelectedUI", root, "tv_highlight"); t.Button_Start = play; });
        // No login object is made without a server, and none is made when a ServeLogin already
        // exists, so this method never adds a second one.
        if (Server == null || Object.FindObjectOfType(typeof(ServeLogin))) return;
        var serve = Obj("ServeLogin");
        serve.Add<ServeLogin>(s =>
        {
            // The script names are appended straight to Server.Url with no separator, so Url has
            // to end with its own slash.
            s.url_LogIn = Server.Url + "login.php";
            s.url_DataSave = Server.Url + "dataSave.php";
            s.url_DataLoad = Server.Url + "dataLoad.php";
            s.url_Pay = Server.Url + "pay.php";
        });
        // Exactly one bridge is made, as a child of ServeLogin: the matching one for that
        // third-party value, and the other one for every other value.
        if (Data_Singleton.thirdPart == ThirdPartSelector.ThirdPart.p_XiaoMi) Obj("UnityXiaoMi_Bridge", serve).Add<UnityXiaoMi_Bridge>();
        else Obj("Unity360_Bridge", serve).Add<Unity360_Bridge>();
    }

    static void LevelMap()
    {
        var root = UIRootObject();
        var menu = Obj("Menu_Map", root);
        // The maps are used as easy, hard and hell in that order; each gets its own ScrollBar, and
        // bars keeps the same order.
        var maps = ModeMaps(menu);
        var bars = maps.Select(m => Obj("ScrollBar", m).Add<UIProgressBar>()).ToArray();
        menu.Add<UIMenu_Center>(m => { m.Map_Easy = maps[0]; m.Map_Hard = maps[1]; m.Map_Hell = maps[2]; m.ScrollBar_Easy = bars[0]; m.ScrollBar_Hard = bars[1]; m.ScrollBar_Hell = bars[2]; });
        // One tab per mode, 200 apart at height 400: the first at 0, the third at 400.
        var tabs = Modes.Select((mode, m) => Sprite("Tab_" + mode, menu, "tab_" + mode.ToLowerInvariant())).ToArray();
        for (int m = 0; m < tabs.Length; m++) tabs[m].transform.localPosition = new Vector3(200f * m, 400f, 0f);
        RewardsMenu(menu);
        var switcher = Obj("Switch_Panel", menu);
        Sprite("Button_F", switcher, "button_f");
        Sprite("Button_Z", switcher, "button_z");
        switcher.Add<Switch_PanelButton>();

        var right = Obj("Anchor_ButtomRight", root);
        var hero = Sprite("Button_Hero", right, "hero_icon");
        var heroName = Label("Label_HeroName", hero);
        var achievement = Sprite("Button_Achievement", right, "button_achievement");
        var luckyDraw = Sprite("Button_LuckyDraw", right, "button_luckydraw");
        var left = Obj("Anchor_ButtomLeft", root);
        var signUp = Sprite("Button_SignUp", left, "button_signup");
        left.Add<UI_AnchorTopLeft>(a => a.SignUpButton = signUp);
        // As in the summary panel, each language label shows its name without Label_.
        foreach (var language in new[] { "Label_CHN", "Label_ENG", "Label_Thai", "Label_Vitnam" }) Label(language, left, language.Substring(6));

        var loading = Obj("LoadingBackground", root);
        // The hero panel is built before the UI_MainLevel lambda so it can be handed over as
        // Panel_HeroInfo.
        var heroInfo = HeroPanel(root);
        root.Add<UI_MainLevel>(u =>
        {
            u.HeroIcon = hero.GetComponent<UISprite>();
            u.HeroName = heroName.GetComponent<UILabel>();
            u.Menu_Map = menu;
            u.Anchor_ButtomRight = right;
            u.Anchor_ButtomLeft = left;
            u.IOSSocial_Background = Obj("IOSSocial_Background", root);
            u.Achievement_Panel = AchievementPanel(root);
            u.LoadingBackground = loading;
            u.Loading_Logo_DumbChicken = Sprite("Loading_Logo_DumbChicken", loading, "logo_dumbchicken");
            u.Loading_Logo_CrazyChicken = Sprite("Loading_Logo_CrazyChicken", loading, "logo_crazychicken");
            u.Panel_SignUp = SignUpPanel(root);
            // The shop is made before the lives panel so LivesPanel can link its UIPanel_Shop, the
            // same order as in the level's top bar.
            u.Panel_Shop = Obj("Panel_Shop", root);
            u.Panel_Shop.Add<UIPanel_Shop>();
            u.Panel_NotEnoughLife = LivesPanel(root, u.Panel_Shop.GetComponent<UIPanel_Shop>());
            u.Panel_NotEnoughCoin = Obj("Panel_NotEnoughCoin", root);
            u.Panel_HeroInfo = heroInfo;
            u.Panel_LevelInfo = LevelPanel("Panel_LevelInfo", root);
            u.Panel_RewardLevelInfo = RewardLevelPanel(root);
            u.Panel_LuckyDraw = Obj("Panel_LuckyDraw", root);
            // Three eggs, Egg_1 to Egg_3, are built before the lucky-draw script is given them.
            var eggs = Enumerable.Range(1, 3).Select(i => Sprite("Egg_" + i, u.Panel_LuckyDraw, "egg")).ToArray();
            u.Panel_LuckyDraw.Add<UIPanel_LuckyDraw>(l => l.Eggs = eggs);
            u.Panel_FacebookRewards = Obj("Panel_FacebookRewards", root);
            u.Tips_Achv = Sprite("Tips_Achv", achievement, "tips");
            u.Tips_BttnAnim_LuckyDraw = luckyDraw.Add<UITweener>(t => t.enabled = false);
            u.PanelTips_NewAchvText = Obj("PanelTips_NewAchvText", root);
            Label("Label_Tips", u.PanelTips_NewAchvText);
            Label("Label_Name", u.PanelTips_NewAchvText);
            // Both cheat buttons go into the bottom-left anchor, beside the sign-up button.
            u.CheatButton_ReleaseAll = Sprite("CheatButton_ReleaseAll", left, "button_cheat");
            u.CheatButton_DeleteAll = Sprite("CheatButton_DeleteAll", left, "button_cheat");
            u.Button_Shop = Sprite("Button_Shop", right, "button_shop");
            u.Button_GameCenter = Sprite("Button_GameCenter", right, "button_gamecenter");
            u.Button_ThirdLogIn = Sprite("Button_ThirdLogIn", right, "button_360");
            u.Panel_Tips = Obj("Panel_Tips", root, false);
            Label("Label_Tips", u.Panel_Tips);
        });
        root.Add<TVControl_MainLevelMenu>(t =>
        {
            t.selectedUI = Sprite("TV_Selected", root, "tv_highlight");
            // This reads the UI_MainLevel component added just above, so the two Add calls have to
            // stay in this order; the level button arrays come from the mode component each map is
            // expected to carry.
            t.cheatButton_AddLife = root.GetComponent<UI_MainLevel>().CheatButton_ReleaseAll;
            t.Buttons_StateEasyLevels = maps[0].GetComponent<UIMap_EasyMode>().Bttn_Lvl_Easy;
            t.Buttons_StateHardLevels = maps[1].GetComponent<UIMap_HardMode>().Bttn_Lvl_Hard;
            t.Buttons_StateHellLevels = maps[2].GetComponent<UIMap_HellMode>().Bttn_Lvl_Hell;
            t.Buttons_StateLevelType = tabs;
        });
        var help = Obj("Help", root);
        help.Add<UI_MainLevel_Help>(h => h.HelpPanel = Obj("HelpPanel", help, false));

        // The lists are built before the spawner; both read the prefab arrays, so RegisterPrefabs
        // has to have run before LevelMap.
        GameLists();
        Obj("GameManagerSpawner").Add<GameManagerSpawner>(s =>
        {
            s.gamamanger = GameManagerPrefab();
            // Free version is always on here, while the cheat button, the language and the
            // English-speaking country come from the static fields.
            s.b_FreeVersion = true;
            s.b_AllowCheatButton = AllowCheats;
            s.langue_Sel = Language;
            s.EnglishCountry_Sel = new Country { EnglishCountryList = EnglishCountry };
            s.packageConfig = new PackageConfig { PackageName_Test = "com.example.chick.test", PackageName_GooglePlay = "com.example.chick" };
            // All four SDK switches are on, and each SDK gets a small prefab that holds only its
            // control script.
            s.SdkTrigger = new SDKTrigger { b_Everyplay = true, b_IOSNative = true, b_UnityAds = true, b_Chartboost = true };
            s.SDK_Everyplay = Engine.Prefab(null, () => { var g = Obj("SDK_Everyplay"); g.Add<EveryPlay_Control>(); return g; });
            s.SDK_IOSNative = Engine.Prefab(null, () => { var g = Obj("SDK_IOSNative"); g.Add<IOSNative_Control>(); return g; });
            s.SDK_UnityAds = Engine.Prefab(null, () => { var g = Obj("SDK_UnityAds"); g.Add<UnityAds_Control>(); return g; });
            s.SDK_Chartboost = Engine.Prefab(null, () => { var g = Obj("SDK_Chartboost"); g.Add<Chartboost_Control>(); return g; });
        });
        // The level-map control is the last object made, after the lists and the spawner.
        Obj("GameMainLevelControl").Add<GameMainLevelControl>();
    }

    static GameObject HeroPanel(GameObject root)
    {
        var panel = Obj("Panel_HeroInfo", root);
        var models = Obj("HeroObjects", panel);
        // One model holder per hero, in HeroNames order, unlike the reversed Characters list; the
        // spin sprite targets the whole HeroObjects holder.
        var chicks = HeroNames.Select(n => Obj(n, models)).ToArray();
        Sprite("HeroSpin", panel, "spin").Add<UIPanel_HeroSpin>(s => s.target = models.transform);
        panel.Add<UIPanel_HeroInfo>(h =>
        {
            h.Label_Name = Label("Label_Name", panel).GetComponent<UILabel>();
            h.Label_Levels = Label("Label_Levels", panel).GetComponent<UILabel>();
            h.Locked = Sprite("Locked", panel, "lock");
            h.HeroObjects = models.Add<UIPanel_HeroObjects>(o => o.Chicks = chicks);
        });
        return panel;
    }

    static GameObject LevelPanel(string name, GameObject root, bool active = true)
    {
        // The active flag lets the reward-level panel start shut while the normal level panel
        // starts open.
        var panel = Obj(name, root, active);
        panel.Add<UIPanel_LevelInfo>(l =>
        {
            l.Label_Level = Label("Label_Level", panel).GetComponent<UILabel>();
            l.Label_Cost = Label("Label_Cost", panel).GetComponent<UILabel>();
        });
        Sprite("Button_Start", panel, "button_start");
        var items = Obj("SelectItem", panel);
        // One count label per item, Item_1 to Item_8 for ItemCount 8; the labels are numbered from
        // 1, while the item prefabs are named from Item_0.
        items.Add<UIPanel_SelectItem>(s => s.Label_ItemNumber = Enumerable.Range(1, ItemCount).Select(i => Label("Item_" + i, items).GetComponent<UILabel>()).ToArray());
        return panel;
    }

    /// <summary>The lives panel, shut as the scene is read in, since it reads the tiers when it opens.</summary>
    public static GameObject LivesPanel(GameObject root, UIPanel_Shop shop)
    {
        var panel = Obj("Panel_NotEnoughLife", root, false);
        for (int i = 1; i <= 2; i++)
        {
            // Two buy buttons, matching the two life tiers; each has two Label_Cost labels, one on
            // the button and one under Background/Icon, so a lookup by name has to give the full
            // path.
            var button = Sprite("Button_BuyLife" + i, panel, "button_buylife");
            Label("Label_Cost", button);
            Label("Label_Cost", Sprite("Icon", Obj("Background", button), "icon_life"));
        }
        Sprite("Button_WatchAD", panel, "button_watchad");
        Sprite("Button_Close", panel, "button_close");
        panel.Add<UIPanel_NotEnoughLife>(n =>
        {
            // The shop comes from the caller, so the map and the level each link their lives panel
            // to their own shop.
            n.shop = shop;
            n.blackPanel = Sprite("BlackPanel", panel, "black");
            n.loadFailedPanel = Label("LoadFailedPanel", panel, "Load failed");
        });
        return panel;
    }

    /// <summary>The reward levels' menu with the lock panels, new-day tips and countdowns its Inz looks up.</summary>
    static void RewardsMenu(GameObject menu)
    {
        var rewards = Obj("Panel_RewardsLevel", menu);
        // The loop fills these two by level name; only Running is told apart, so any other name
        // would land in tipsCannon.
        GameObject tipsRunning = null, tipsCannon = null;
        foreach (var level in new[] { "Running", "Cannon" })
        {
            var button = Sprite("Button_RewardsLevel_" + level, rewards, "button_" + level.ToLowerInvariant());
            Label("Label_LeftTime", Obj("Panel_LeftTime", button));
            var tips = Sprite("TipsNewDay", button, "tips_newday");
            if (level == "Running") tipsRunning = tips; else tipsCannon = tips;
        }
        // Four lock panels, one for each reward level and each locked mode, each with a lock
        // sprite whose tween starts disabled.
        foreach (var locked in new[] { "Running", "Cannon", "Hard", "Hell" })
        {
            var panel = Obj("Panel_Locked_" + locked, rewards);
            Sprite("Locked", panel, "lock").Add<UITweener>(t => t.enabled = false);
        }
        var info = Obj("Panel_UnlockInfo", rewards);
        info.Add<UIPanel>();
        Label("Label_UnlockInfo", info);
        rewards.Add<UIPanel_RewardsLevel>(r => { r.TipsNewDay_Running = tipsRunning; r.TipsNewDay_Cannon = tipsCannon; });
    }

    /// <summary>The reward level's panel: the level panel with the countdown and play button paths its Inz looks up.</summary>
    static GameObject RewardLevelPanel(GameObject root)
    {
        var panel = LevelPanel("Panel_RewardLevelInfo", root, false);
        // The button sits under Panel/Panel/Panel_Button; its Animation child holds the countdown
        // label, the play sprite and the reward label.
        var play = Sprite("Button_Play_ForRelease", Obj("Panel_Button", Obj("Panel", Obj("Panel", panel))), "button_play");
        var animation = Obj("Animation", play);
        Label("Label_CountDown", Sprite("Background_Time", animation, "time"));
        Sprite("Play", animation, "play");
        Label("Play_Rwd", animation);
        panel.Add<UIPanel_RewardLevelInfo>();
        return panel;
    }

    /// <summary>The achievement list, shut until it opens: a scroll bar and one "Item i" an achievement in a grid sorted by
    /// place, each with the children Inz looks up; an item's tips button claims its reward.</summary>
    static GameObject AchievementPanel(GameObject root)
    {
        var panel = Obj("Achievement_Panel", root, false);
        // The control is added first because every item's claim button needs it as the target of
        // its click delegate.
        var control = panel.Add<UI_AchievementControl>();
        Obj("ScrollBar", panel).Add<UIProgressBar>();
        var grid = Obj("Grid", Obj("ScrollView", panel));
        // The grid stacks the items vertically, 140 apart, and sorts them vertically.
        grid.Add<UIGrid>(g => { g.arrangement = UIGrid.Arrangement.Vertical; g.sorting = UIGrid.Sorting.Vertical; g.cellHeight = 140f; });
        // Fifty items, the same count as the achievements GameLists makes, named Item 0 to Item 49
        // with a space.
        for (int i = 0; i < 50; i++)
        {
            var item = Sprite("Item " + i, grid, "achievement_item");
            item.Add<UITweener>(t => t.enabled = false);
            var info = Obj("Panel_Info", item);
            Label("Label_Title", info);
            Label("Label_Description", info);
            var main = Obj("Panel_Main", item);
            Label("Label_Progress", main);
            Sprite("ProgressBar", main, "bar").Add<UIProgressBar>();
            var star = Sprite("Get_Star", main, "star");
            star.Add<UITweener>(t => t.enabled = false);
            star.Add<AudioSource>(a => a.clip = "star");
            var reward = Obj("Panel_Reward", item);
            Sprite("Icon", reward, "");
            Label("Label_Reward", reward);
            // A click calls GotAchievement on the control, passing the item's own GameObject as
            // the argument.
            Sprite("Tips_Button", reward, "button_claim").Add<UIButton>(b => b.onClick.Add(new EventDelegate(control, "GotAchievement", item)));
        }
        return panel;
    }

    static GameObject SignUpPanel(GameObject root)
    {
        var panel = Obj("Panel_SignUp", root);
        // Seven day icons, Day_1 to Day_7, one per sign-up day in the list, each with an empty
        // sprite name.
        panel.Add<UIPanel_SignUp>(s => s.DayIcons = Enumerable.Range(1, 7).Select(i => Sprite("Day_" + i, panel, "").GetComponent<UISprite>()).ToArray());
        return panel;
    }
}
