// A gameplay level, the same scene for every level name: the groups the freeze acts on, the player
// at its spawn, the camera and its UI (top bar and menus, skill buttons, masks, a follow label, the
// egg counter), and the session record with the GameManager prefab.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// The path of the UI root that Gameplay builds (GamePlay, Camera_M, Camera_Perspective,
    /// UI_Root); RewardLevel trims the trailing slash before GameObject.Find, so renaming any of
    /// those objects breaks that lookup.
    /// </summary>
    public const string LevelUI = "GamePlay/Camera_M/Camera_Perspective/UI_Root/";

    static void Gameplay()
    {
        var gameplay = Obj("GamePlay");
        Creatures(Obj("Monster", gameplay));
        var props = Obj("Props", gameplay);
        Obj("Fan", props).Add<Animator>();
        // Only the fire is started at once; the smoke's particle system is added but not played.
        Obj("Fire", props).Add<ParticleSystem>(p => p.Play());
        Obj("Smoke", props).Add<ParticleSystem>();
        Obj("LevelInfo", gameplay).Add<Level_Info>();
        var spawn = Obj("CharacterSpawn", gameplay);
        spawn.transform.position = new Vector3(5f, 0f, -3f);
        spawn.Add<CharacterSpawn>();
        // The selected hero is placed at the spawn and is the one that gets PlayerManager; an
        // index outside HeroNames throws in Hero.
        Hero(Data_Singleton.selectedHeroIndex, spawn).Add<PlayerManager>();
        var follower = Obj("Follower", gameplay);
        follower.transform.position = new Vector3(6f, 0f, -3f);
        // The follower is the next hero in HeroNames, wrapping round: with Chick_Super (6)
        // selected the follower is Chick_Dumb (0); it stands one unit along x from the spawn.
        Hero((Data_Singleton.selectedHeroIndex + 1) % HeroNames.Length, follower);
        var finish = Obj("FinishLine", gameplay);
        finish.transform.position = new Vector3(5f, 0f, 5f);

        var rig = Obj("Camera_M", gameplay);
        // The rig sits 30 up and 20 back, and the camera under it is pitched 55 degrees down
        // toward the level.
        rig.transform.position = new Vector3(0f, 30f, -20f);
        var camera = Obj("Camera_Perspective", rig);
        camera.transform.localRotation = Quaternion.Euler(55f, 0f, 0f);
        camera.Add<Camera>();
        camera.Add<TBPinchZoom>();
        camera.Add<NewCamera_Switch>();
        var ui = Obj("UI_Root", camera);
        ui.Add<UIRoot>();
        // Add returns the component, so uiCamera is the UI Camera itself; it is handed to both
        // masks and to the finish-line tag.
        var uiCamera = Obj("Camera_UI", ui).Add<Camera>();
        // TopBar has to come before TVMenu, which finds TopBar and its panels by name under the UI
        // root.
        TopBar(ui);
        HeroSkillButton(ui);
        ItemSkillButtons(ui);
        Label("EggNum", ui).Add<EggNum_ShownInLevel>();
        Sprite("Button_Home", ui, "button_home").Add<LevelEnd_UI>();
        var masks = Obj("Masks", ui);
        Sprite("MaskedBackground", masks, "black");
        Sprite("Mask", masks, "mask").Add<Mask_FollowWorld>(m => m.UICam = uiCamera);
        Sprite("MaskJI", Obj("Masks_JI", ui), "mask").Add<MaskJI_FollowWorld>(m => m.UICam = uiCamera);
        var help = Obj("Help", ui);
        help.Add<UI_Help>(h => { h.HelpPanel = Sprite("HelpPanel", help, "help"); h.HelpAnchor = Sprite("HelpAnchor", help, "arrow"); });
        TVMenu(ui);
        Sprite("Tag_FinishLine", ui, "arrow").Add<UIFollowWorldTarget>(f => { f.target = finish.transform; f.gameCamera = camera.GetComponent<Camera>(); f.uiCamera = uiCamera; });

        // The session record sits at the scene root, outside GamePlay, and gets its own
        // GameManager prefab from GameManagerPrefab.
        Obj("GamePlayStatusRecord").Add<GamePlayStatusRecord>(g => g.gamemanager = GameManagerPrefab());
    }

    /// <summary>The TV's highlight and the button rows of the in-game panels it moves over.</summary>
    static void TVMenu(GameObject ui)
    {
        // The bar already exists here; TopBar has created it along with the pause, revive and
        // failed panels that Buttons looks up.
        var bar = ui.transform.FindChild("TopBar");
        GameObject[] Buttons(string panel, params string[] names)
        {
            // Each button is found as panel/name under the bar, so a missing child makes FindChild
            // return null and the gameObject access throw; the row follows the argument order, not
            // the creation order, and is laid out 150 apart: Resume at 0, Restart at 150, Menu at
            // 300.
            var row = names.Select(n => bar.FindChild(panel + "/" + n).gameObject).ToArray();
            for (int i = 0; i < row.Length; i++) row[i].transform.localPosition = new Vector3(150f * i, 0f, 0f);
            return row;
        }
        // Panel_Success is the one panel TopBar does not make, so it is added here, before the
        // lambda looks up its buttons.
        var success = Obj("Panel_Success", bar.gameObject, false);
        foreach (var b in new[] { "Button_NextLevel", "Button_Restart", "Button_Menu" }) Sprite(b, success, b.ToLowerInvariant());
        Obj("TVControl", ui).Add<TVControl_GameMenu>(t =>
        {
            t.selectedUI = Sprite("TV_Selected", ui, "tv_highlight");
            // Panel_Pause also holds Button_NextLevel, but only the three listed buttons join the
            // pause row and are moved.
            t.Buttons_StatePause = Buttons("Panel_Pause", "Button_Resume", "Button_Restart", "Button_Menu");
            t.Buttons_StateFail = Buttons("Panel_Failed", "Button_Restart", "Button_Exit");
            t.Buttons_StateSuccess = Buttons("Panel_Success", "Button_NextLevel", "Button_Restart", "Button_Menu");
            t.Buttons_Revive = Buttons("Panel_Revive", "Button_DontWantRevive", "Button_ReviveWithWatchAD", "Button_ReviveWithDiamond");
        });
    }

    /// <summary>A hero as the level holds it: a copy of its prefab, which GameManager has set up.</summary>
    static GameObject Hero(int index, GameObject parent)
    {
        // The prefab is loaded by the hero's HeroNames entry, the same name RegisterPrefabs passes
        // to Engine.Prefab for that hero.
        var hero = (GameObject)Object.Instantiate(Resources.Load(HeroNames[index]));
        hero.name = HeroNames[index];
        // The false flag keeps the hero's local transform, so it is placed relative to its parent,
        // the spawn or the follower point.
        hero.transform.SetParent(parent.transform, false);
        return hero;
    }

    static void TopBar(GameObject ui)
    {
        var bar = Obj("TopBar", ui);
        Sprite("Button_Pause", bar, "button_pause");
        var pause = Obj("Panel_Pause", bar, false);
        foreach (var b in new[] { "Button_Resume", "Button_Restart", "Button_Menu", "Button_NextLevel" }) Sprite(b, pause, b.ToLowerInvariant());
        var revive = Obj("Panel_Revive", bar, false);
        // The revive buttons are created diamond first, but TVMenu lists their row the other way
        // round.
        foreach (var b in new[] { "Button_ReviveWithDiamond", "Button_ReviveWithWatchAD", "Button_DontWantRevive" }) Sprite(b, revive, b.ToLowerInvariant());
        var failed = Obj("Panel_Failed", bar, false);
        Label("Label_CHN", failed, "失败");
        Label("Label_ENG", failed, "Failed");
        Sprite("Button_ExitToItems", failed, "button_items");
        failed.Add<UI_Center_FailedPanel>(f => { f.ExitBttn = Sprite("Button_Exit", failed, "button_exit"); f.RestartBttn = Sprite("Button_Restart", failed, "button_restart"); });
        var shop = Obj("Panel_Shop", bar, false);
        shop.Add<UIPanel_Shop>();
        // The shop is made first so LivesPanel can hand its UIPanel_Shop to the lives panel, which
        // ends up under the bar.
        LivesPanel(bar, shop.GetComponent<UIPanel_Shop>());
        bar.Add<UI_StaticTop>(t =>
        {
            t.Panel_Pause = pause;
            t.Panel_Revive = revive;
            t.Panel_Failed = failed;
            t.Panel_Shop = shop;
            t.VFX_HourGlass = Sprite("VFX_HourGlass", bar, "hourglass");
            t.VFX_HourGlass.SetActive(false);
            // The new-achievement tip is created shut with its two labels, the same pair the map
            // scene builds.
            t.PanelTips_NewAchvText = Obj("PanelTips_NewAchvText", bar, false);
            Label("Label_Tips", t.PanelTips_NewAchvText);
            Label("Label_Name", t.PanelTips_NewAchvText);
        });
    }

    static void CooldownParts(GameObject button, string numberPath)
    {
        // Every cool-down button gets the same parts: an icon with an empty sprite name, a
        // cool-down label, a countdown sprite and a number label under the first part of the path.
        button.Add<UIButton>();
        Sprite("Icon", button, "");
        Label("Label_CDtime", button);
        Sprite("CountDown", button, "countdown");
        // The path needs exactly one slash: Number_InScene/Label_Number makes a Number_InScene
        // child holding Label_Number; with no slash, parts[1] is out of range.
        var parts = numberPath.Split('/');
        Label(parts[1], Obj(parts[0], button));
    }

    static void HeroSkillButton(GameObject ui)
    {
        var panel = Obj("HeroSkill", ui);
        // HeroSkill gets one button and ItemSkill three, and they use different number paths
        // (Number_InScene versus Number_Background).
        CooldownParts(Sprite("Button_HeroSkillButton", panel, "button_skill"), "Number_InScene/Label_Number");
        panel.Add<UIPanel_HeroSkillDeploy>();
    }

    static void ItemSkillButtons(GameObject ui)
    {
        var panel = Obj("ItemSkill", ui);
        // Names run Button_ItemSkill01 to Button_ItemSkill03; the zero is literal, so the
        // two-digit pattern holds only for single-digit i.
        for (int i = 1; i <= 3; i++) CooldownParts(Sprite("Button_ItemSkill0" + i, panel, "button_item"), "Number_Background/Label_Number");
        panel.Add<UIPanel_ItemSkillDeploy>();
    }

    static Animator CreatureAnimator(GameObject go)
    {
        // Every creature gets the same two layers, BaseLayer and HitLayer.
        return go.Add<Animator>(a => a.layerNames = new[] { "BaseLayer", "HitLayer" });
    }

    static GameObject Point(string name, GameObject parent, Vector3 position)
    {
        var go = Obj(name, parent);
        // The position is set in world space after parenting, so the parent's own position does
        // not offset it.
        go.transform.position = position;
        return go;
    }

    static GameObject Trigger(string name, GameObject parent, Vector3 position)
    {
        var go = Point(name, parent, position);
        // A Point with a trigger BoxCollider; all the traps and the death box are built this way.
        go.Add<BoxCollider>(c => c.isTrigger = true);
        return go;
    }

    /// <summary>One of each creature with its animator scripts, children, targets and drops.</summary>
    static void Creatures(GameObject monster)
    {
        // The guard starts on its target at A; the target waits, then moves to B, where the guard
        // idles facing the player's spawn.
        var alstair = Obj("Alstair", monster);
        var a = Point("PatrolPoint_A", alstair, new Vector3(5f, 4f, -18f));
        var b = Point("PatrolPoint_B", alstair, new Vector3(5f, 4f, -10f));
        // The points are 8 apart on z at a height of 4, and PatrolPoints lists B before A.
        Trigger("Target_Alstair", alstair, a.transform.position).Add<Animal_Target_Alstair>(t => t.PatrolPoints = new[] { b.transform, a.transform });
        var guard = Point("Animal_Alstair", Obj("Alstair_Body", alstair), a.transform.position);
        Obj("Cone", Obj("LookingAround_JNT", guard)).Add<AIConeDetection>();
        Obj("DJ_WenHao", guard);
        Obj("DJ_TanHao", guard);
        CreatureAnimator(guard);
        guard.Add<Animal_Alstair_HashID>();
        guard.Add<Animal_Alstair_AnimatorControl>();
        guard.Add<BoxCollider>();
        // The guard's patrol starts from A's transform, the same node its target starts on.
        guard.Add<Animal_AlstairControl>(g => { g.BaseAttribute = new Animal_BaseAttribute(); g.PatrolAttribute = new Animal_PatrolAttribute { PatrolNode_On_Start = a.transform }; });

        var gems = Obj("Gemy", monster);
        var gemy = Point("Animal_Gemy", gems, new Vector3(-10f, 0f, 5f));
        Obj("Cube", gemy).transform.localPosition = new Vector3(0f, 2f, 0f);
        CreatureAnimator(gemy);
        gemy.Add<Animal_Gemy_HashID>();
        gemy.Add<Animal_Gemy_AnimatorControl>();
        gemy.Add<BoxCollider>();
        // The trap is 5 units along z ahead of the creature; its Animal_TargetBase is both the
        // steering target and the control's targetBase.
        var gemyTrap = Trigger("Gemy_Trap", gems, new Vector3(-10f, 0f, 10f)).Add<Animal_TargetBase>();
        gemy.Add<SteeringAgentComponent>(s => s.m_target = gemyTrap.transform);
        // Drop is called once per kind, so the coin and the diamond are two separate prefabs.
        gemy.Add<Animal_GemyControl>(g => { g.BaseAttribute = new Animal_BaseAttribute(); g.targetBase = gemyTrap; g.coinPrefab = Drop("Coin"); g.diamondPrefab = Drop("Diamond"); });

        var hedges = Obj("Hedge", monster);
        var hedge = Point("Animal_Hedge", hedges, new Vector3(12f, 0f, 0f));
        CreatureAnimator(hedge);
        hedge.Add<Animal_Hedge_HashID>();
        hedge.Add<Animal_Hedge_AnimatorControl>();
        hedge.Add<BoxCollider>();
        // The trap is 8 along z from the hedge, and its only idle point is the hedge's own start
        // position (12, 0, 0).
        var hedgeTrap = Trigger("Hedge_Trap", hedges, new Vector3(12f, 0f, 8f)).Add<Animal_TargetBase>(t => t.IdlePoints = new[] { Point("Hedge_Point", hedges, new Vector3(12f, 0f, 0f)).transform });
        hedge.Add<SteeringAgentComponent>(s => s.m_target = hedgeTrap.transform);
        hedge.Add<Animal_HedgeControl>(h => { h.BaseAttribute = new Animal_BaseAttribute(); h.targetBase = hedgeTrap; });

        var mummies = Obj("Mummy", monster);
        var mummy = Point("Animal_Mummy", mummies, new Vector3(-12f, 0f, -8f));
        CreatureAnimator(mummy);
        mummy.Add<Animal_Mummy_HashID>();
        mummy.Add<Animal_Mummy_AnimatorControl>();
        mummy.Add<BoxCollider>();
        // The mummy's trap sits on the mummy itself, and the mummy gets no steering agent, unlike
        // the gem creature and the hedge.
        var mummyTrap = Trigger("Mummy_Trap", mummies, new Vector3(-12f, 0f, -8f)).Add<Animal_TargetBase>();
        mummy.Add<Animal_MummyControl>(m => { m.BaseAttribute = new Animal_BaseAttribute(); m.targetBase = mummyTrap; });
        // The death box is 8 units along negative x from the mummy and is marked only by the
        // DieBox tag, with no script.
        Trigger("DieBox", mummies, new Vector3(-20f, 0f, -8f)).tag = "DieBox";
    }

    /// <summary>A coin or diamond the gem creature drops: it steers, has a body and a tween.</summary>
    static GameObject Drop(string name)
    {
        return Engine.Prefab(null, () =>
        {
            // Drop sprites have no parent and use the lower-cased name as their sprite; the tween
            // starts disabled.
            var drop = Sprite(name, null, name.ToLowerInvariant());
            drop.Add<SteeringAgentComponent>();
            drop.Add<Rigidbody>();
            drop.Add<UITweener>(t => t.enabled = false);
            return drop;
        });
    }

    /// <summary>A reward level: the level with the cannon (rounds) or parkour (distance) controller,
    /// its counter panel and its results panel, shut until the level ends.</summary>
    static void RewardLevel(bool cannon)
    {
        // Gameplay builds the whole level first, so the UI root and GamePlay exist for the Find
        // calls below.
        Gameplay();
        var ui = GameObject.Find(LevelUI.TrimEnd('/'));
        var counter = Obj("Panel_RoundOfCannonLevel", ui);
        Label("Label", counter);
        var levelUp = Label("Label_LevelUp", counter, "Level up!");
        levelUp.Add<UITweener>();
        levelUp.Add<AudioSource>(a => a.clip = "levelup");
        Sprite("Stars", levelUp, "stars").Add<UITweener>();
        counter.Add<UIPanel_RoundOfCannonLevel>();

        var summary = Obj("Panel_Summary", ui, false);
        var info = Obj("Panel_ScoreInfo", summary);
        foreach (var panel in new[] { "Panel_SavedChick", "Panel_Coin", "Panel_Diamond", "Panel_Score" }) Label("Label_ScoreInfo", Obj(panel, info));
        // Panel_Diamond and Panel_Score are found again by name to add their extras; Panel_Score
        // gets a title and an icon besides its score label.
        Sprite("diamondCover", info.transform.FindChild("Panel_Diamond").gameObject, "cover");
        Label("Label_Title", info.transform.FindChild("Panel_Score").gameObject);
        Sprite("ScoreIcon", info.transform.FindChild("Panel_Score").gameObject, "");
        // Substring(6) strips Label_ from each name, so the labels read CHN, ENG, Thai and Vitnam.
        foreach (var language in new[] { "Label_CHN", "Label_ENG", "Label_Thai", "Label_Vitnam" }) Label(language, summary, language.Substring(6));
        Sprite("Button_Again", summary, "button_again");
        summary.Add<UIPanel_Summary_RewardsLvl>();

        // The flag picks one controller under GamePlay: the cannon with 10 target rounds per
        // level, or the oil bucket with default settings.
        if (cannon) Obj("Cannon", GameObject.Find("GamePlay")).Add<Cannon_Main>(c => c.levelBase = new RewardsLevel_Base { targetRoundPerLevel = 10 });
        else Obj("OilBucket", GameObject.Find("GamePlay")).Add<OilBucket_Main>();
    }
}
