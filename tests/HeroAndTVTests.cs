/*
 * Checks how the hero information panel handles drags and taps, and how TV-style key navigation
 * works on the map and in the in-game menus. Each test sets platform, cheat and unlock values on
 * the static data before Map, then drives clicks, drags or keys through Host. Results are read
 * from rotations, labels, active flags and the loaded scene. In the TV tests, a button has focus
 * when the world position of the TV_Selected highlight equals that button's position.
 */
using UnityEngine;
using Xunit;

public class HeroAndTVTests : GameTest
{
    const string Panel = "UIRoot/Panel_HeroInfo/";
    const string UI = Scenes.LevelUI;

    /// <summary>
    /// Uses the local yaw, so a model's spin is measured relative to its parent.
    /// </summary>
    static float Yaw(string path) { return Find(path).transform.localEulerAngles.y; }

    [Fact]
    public void HeroModelsTurnWithADragAndATapOnTheSpinObjectShowsTheSelectedHero()
    {
        Data_Singleton.unlockedLvl_Easy = 2;
        Map();
        Host.Click("UIRoot/Anchor_ButtomRight/Button_Hero", "ButtonClick_OpenHeroInfo");
        Host.Wait(0.25f);
        // A drag of +10 on a model leaves it at 355, i.e. -5 degrees. A drag of -20 on the spin
        // object turns the group to 10. Both rotate half a degree per unit, against the direction
        // of the drag.
        Host.Drag(Panel + "HeroObjects/Chick_Dumb", 10f, 0f);
        Assert.Equal(355f, Yaw(Panel + "HeroObjects/Chick_Dumb"), 3);

        // With the selected index preset to 4, the drag alone keeps Chick Dumb. The tap switches
        // to Chick MaMa: the old model hides at once, and the new one is active at yaw 0 after
        // 0.25 s.
        Data_Singleton.selectedHeroIndex = 4;
        Host.Drag(Panel + "HeroSpin", -20f, 0f);
        Assert.Equal(10f, Yaw(Panel + "HeroObjects"), 3);
        Assert.Equal("Chick Dumb", Text(Panel + "Label_Name"));
        Host.Click(Panel + "HeroSpin");
        Assert.Equal("Chick MaMa", Text(Panel + "Label_Name"));
        Assert.False(Active(Panel + "HeroObjects/Chick_Dumb"));
        Host.Wait(0.25f);
        Assert.True(Active(Panel + "HeroObjects/Chick_MaMa"));
        Assert.Equal(0f, Yaw(Panel + "HeroObjects/Chick_MaMa"), 3);
    }

    /// <summary>
    /// Returns the world position, which is what the focus checks compare.
    /// </summary>
    static Vector3 Highlight(string path) { return Find(path).transform.position; }

    [Fact]
    public void TVLevelMenuMovesOverTheUnlockedLevelsAndTheTabsAndStartsALevel()
    {
        Data_Singleton.b_TVPlatform = true;
        Scenes.AllowCheats = true;
        Data_Singleton.unlockedLvl_Easy = 7;
        Data_Singleton.unlockedLvl_Hard = 2;
        Map();
        Host.Frames(1);
        Assert.Equal(Highlight("UIRoot/Menu_Map/Map_Easy/Button_Lvl_1"), Highlight("UIRoot/TV_Selected"));
        // With 7 easy levels unlocked, nine right presses stop at button 8, one past the unlocked
        // count. The scroll bar is at 1 there and back at 0 after two left presses.
        for (int i = 0; i < 9; i++) Host.Key("RightArrow");
        Assert.Equal(Highlight("UIRoot/Menu_Map/Map_Easy/Button_Lvl_8"), Highlight("UIRoot/TV_Selected"));
        Assert.Equal(1f, Find("UIRoot/Menu_Map/Map_Easy/ScrollBar").GetComponent<UIProgressBar>().value);
        Host.Key("LeftArrow");
        Host.Key("LeftArrow");
        Assert.Equal(0f, Find("UIRoot/Menu_Map/Map_Easy/ScrollBar").GetComponent<UIProgressBar>().value);

        // Down moves focus to the Easy tab. Right and then key 10, the press key, swap the shown
        // map to Hard.
        Host.Key("DownArrow");
        Assert.Equal(Highlight("UIRoot/Menu_Map/Tab_Easy"), Highlight("UIRoot/TV_Selected"));
        Host.Key("RightArrow");
        Host.Key("10");
        Assert.True(Active("UIRoot/Menu_Map/Map_Hard"));
        Assert.False(Active("UIRoot/Menu_Map/Map_Easy"));
        // With 2 hard levels unlocked, three right presses stop at button 3. Up from there reaches
        // the release-all cheat button, which is present because cheats are allowed. Down and a
        // press then load Level_2_3.
        Host.Key("UpArrow");
        Host.Key("RightArrow");
        Host.Key("RightArrow");
        Host.Key("RightArrow");
        Assert.Equal(Highlight("UIRoot/Menu_Map/Map_Hard/Button_Lvl_3"), Highlight("UIRoot/TV_Selected"));
        Host.Key("UpArrow");
        Assert.Equal(Highlight("UIRoot/Anchor_ButtomLeft/CheatButton_ReleaseAll"), Highlight("UIRoot/TV_Selected"));
        Host.Key("DownArrow");
        Host.Key("10");
        Host.Frames(1);
        Assert.Equal("Level_2_3", Application.loadedLevelName);
    }

    [Fact]
    public void OffATVTheHighlightIsHiddenAndKeysDoNothing()
    {
        // Without the TV flag the highlight is hidden, and right plus a press leave the main scene
        // loaded.
        Map();
        Assert.False(Active("UIRoot/TV_Selected"));
        Host.Key("RightArrow");
        Host.Key("10");
        Host.Frames(1);
        Assert.Equal("Level_Main", Application.loadedLevelName);
    }

    [Fact]
    public void TVInGameMenusMoveOverTheirButtonsAndPressThem()
    {
        Data_Singleton.b_TVPlatform = true;
        Map();
        Application.LoadLevel("Level_1_2");
        Host.Frames(3);
        Assert.False(Active(UI + "TV_Selected"));
        // Q pauses with time scale 0 and focus on Resume. Left moves to Restart and right back to
        // Resume, and the press resumes and hides both the panel and the highlight.
        Host.Key("Q");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(Highlight(UI + "TopBar/Panel_Pause/Button_Resume"), Highlight(UI + "TV_Selected"));
        Host.Key("LeftArrow");
        Assert.Equal(Highlight(UI + "TopBar/Panel_Pause/Button_Restart"), Highlight(UI + "TV_Selected"));
        Host.Key("RightArrow");
        Host.Key("10");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active(UI + "TopBar/Panel_Pause"));
        Assert.False(Active(UI + "TV_Selected"));

        // With no diamonds, a dying chick opens the revive panel with focus on the give-up button.
        // Two left presses and a press open the shop. Two right presses and a press then reach the
        // failed panel, with the highlight hidden.
        Singleton_GameCurrency.crrtDiamond = 0;
        GamePlaySingletonData.b_Chick_Dying = true;
        Host.Frames(2);
        Assert.Equal(Highlight(UI + "TopBar/Panel_Revive/Button_DontWantRevive"), Highlight(UI + "TV_Selected"));
        Host.Key("LeftArrow");
        Host.Key("LeftArrow");
        Host.Key("10");
        Assert.True(Active(UI + "TopBar/Panel_Shop"));
        Host.Key("RightArrow");
        Host.Key("RightArrow");
        Host.Key("10");
        Assert.True(Active(UI + "TopBar/Panel_Failed"));
        Assert.False(Active(UI + "TV_Selected"));

        // Given up by touch, the failed panel tells the TV its state, whose row then works.
        Find(UI + "TopBar").GetComponent<UI_StaticTop>()._ButtonClick_DontWantRevive();
        // After one frame, focus is on the failed panel's Restart. Left and a press return to the
        // main scene.
        Host.Frames(1);
        Assert.Equal(Highlight(UI + "TopBar/Panel_Failed/Button_Restart"), Highlight(UI + "TV_Selected"));
        Host.Key("LeftArrow");
        Host.Key("10");
        Host.Frames(1);
        Assert.Equal("Level_Main", Application.loadedLevelName);
    }

    [Fact]
    public void TVClosesTheLevelHelpFirst()
    {
        Data_Singleton.b_TVPlatform = true;
        Map();
        Application.LoadLevel("Level_1_2");
        Host.Frames(1);
        // Help opens when its flag is set and two frames pass. The first press closes the help
        // panel, and only after that does Q open the pause panel.
        Find(UI + "Help").GetComponent<UI_Help>()._b_ShowHelp = true;
        Host.Frames(2);
        Assert.True(Active(UI + "Help/HelpPanel"));
        Host.Key("10");
        Assert.False(Active(UI + "Help/HelpPanel"));
        Host.Key("Q");
        Assert.True(Active(UI + "TopBar/Panel_Pause"));
    }
}
