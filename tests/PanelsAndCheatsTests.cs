/*
 * Tests for the map's side panels, the tips panel, the daily sign-up window and the cheat buttons.
 * Each test sets static progress or date fields before Map builds the screen. The test then calls
 * UI_MainLevel methods directly or clicks through Host, so panel guards such as the help panel and
 * AllowCheats are checked on both paths.
 */
using System;
using UnityEngine;
using Xunit;

public class PanelsAndCheatsTests : GameTest
{
    static UI_MainLevel MapScreen() { return (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel)); }

    [Fact]
    public void SidePanelsOpenAndCloseAndTheHelpPanelHoldsThem()
    {
        Data_Singleton.unlockedLvl_Easy = 2;
        Data_Singleton.selectedHeroIndex = 3;
        // Hero 3 is selected and two easy levels are unlocked, which is the minimum for the hero
        // panel to open.
        Map();
        Host.Click("UIRoot/Anchor_ButtomRight/Button_Hero", "ButtonClick_OpenHeroInfo");
        Assert.Equal("Chick Rocket", Text("UIRoot/Panel_HeroInfo/Label_Name"));
        Assert.Equal("1/1/1", Text("UIRoot/Panel_HeroInfo/Label_Levels"));
        Assert.True(Active("UIRoot/Panel_HeroInfo/Locked"));
        // The hero model is switched on after a short delay, so the test waits 0.3 seconds before
        // checking which model is active.
        Host.Wait(0.3f);
        Assert.True(Active("UIRoot/Panel_HeroInfo/HeroObjects/Chick_Rocket"));
        Assert.False(Active("UIRoot/Panel_HeroInfo/HeroObjects/Chick_Dumb"));
        MapScreen().ButtonClick_CloseHeroInfo();
        Assert.False(Active("UIRoot/Panel_HeroInfo"));

        MapScreen().ButtonClick_OpenLuckyDraw();
        Assert.True(Active("UIRoot/Panel_LuckyDraw/Egg_2"));
        MapScreen().ButtonClick_CloseLuckyDraw();
        Assert.False(Active("UIRoot/Panel_LuckyDraw"));

        // A guide on hidden level 1-6 holds every guarded button until it is closed.
        MapScreen().LoadSpecificLevel(1, 6, 1);
        Assert.True(Singleton_Achievement.b_showingHelpPanel);
        Assert.True(Active("UIRoot/Help/HelpPanel"));
        // While the help panel is shown, opening the shop is ignored. After the panel is closed,
        // the same call opens the shop.
        MapScreen().ButtonClick_OpenShop();
        Assert.False(Active("UIRoot/Panel_Shop"));
        Host.Click("UIRoot/Help/HelpPanel", "CloseHelpPanel");
        MapScreen().ButtonClick_OpenShop();
        Assert.True(Active("UIRoot/Panel_Shop"));
    }

    [Fact]
    public void HeroPanelStaysShutUnderTwoEasyLevels()
    {
        Data_Singleton.unlockedLvl_Easy = 1;
        Map();
        // With only one easy level unlocked, opening the hero panel has no effect.
        MapScreen().ButtonClick_OpenHeroInfo();
        Assert.False(Active("UIRoot/Panel_HeroInfo"));
    }

    [Fact]
    public void TipsPanelClosesItselfAfterTwoSeconds()
    {
        Map();
        // Passing true makes the tips panel close itself after about 2 seconds. Passing false
        // keeps it open.
        MapScreen().ShowTipsPanel("hello", true);
        Assert.Equal("hello", Text("UIRoot/Panel_Tips/Label_Tips"));
        Host.Wait(1.9f);
        Assert.True(Active("UIRoot/Panel_Tips"));
        Host.Wait(0.2f);
        Assert.False(Active("UIRoot/Panel_Tips"));
        MapScreen().ShowTipsPanel("stay", false);
        Host.Wait(3f);
        Assert.True(Active("UIRoot/Panel_Tips"));
    }

    [Fact]
    public void ANewDayOpensTheSignUpWindow()
    {
        Singleton_GameCurrency.gameFirstPlay = 1;
        // A sign-up date of today keeps the window closed. Yesterday's date opens it, with the
        // second day using RewardsName_[1] as its sprite.
        Singleton_GameCurrency.signUp_LatestDayValue = DateTime.Today.ToString();
        Map();
        Host.Wait(0.6f);
        Assert.False(Active("UIRoot/Panel_SignUp"));
        Singleton_GameCurrency.signUp_LatestDayValue = DateTime.Today.AddDays(-1).ToString();
        Singleton_GameCurrency.RewardsName_[1] = "XJ_11";
        Map();
        Host.Wait(0.6f);
        Assert.True(Active("UIRoot/Panel_SignUp"));
        Assert.Equal("XJ_11", Find("UIRoot/Panel_SignUp/Day_2").GetComponent<UISprite>().spriteName);
        // An empty stored date also opens the window, and the window stores today as the new date.
        Singleton_GameCurrency.signUp_LatestDayValue = "";
        Map();
        Host.Wait(0.6f);
        Assert.True(Active("UIRoot/Panel_SignUp"));
        Assert.Equal(DateTime.Today.ToString(), Singleton_GameCurrency.signUp_LatestDayValue);
    }

    [Fact]
    public void CheatButtonsWorkOnlyWhenAllowed()
    {
        Map();
        // Without AllowCheats, the release call changes nothing: the hell levels stay at 0.
        MapScreen().Bttn_ReleaseAllData();
        Host.Frames(2);
        Assert.Equal(0, Data_Singleton.unlockedLvl_Hell);

        Scenes.AllowCheats = true;
        Map();
        Assert.True(Active("UIRoot/Anchor_ButtomLeft/CheatButton_ReleaseAll"));
        Host.Click("UIRoot/Anchor_ButtomLeft/CheatButton_ReleaseAll", "Bttn_ReleaseAllData");
        Host.Frames(2);
        // With cheats allowed, all 26 levels in each mode are unlocked, saved as "26,26,26", and
        // hidden-level stars and the first achievement are filled.
        Assert.Equal(26, Data_Singleton.unlockedLvl_Hell);
        Assert.Equal(1, Data_Singleton.Star_c_Lvls_Hard_Hidden[4]);
        Assert.Equal("26,26,26", PlayerPrefs.GetString("unlocklevelnormal"));
        Assert.True(Active("UIRoot/Menu_Map/Map_Easy/Hidden_26/Button_Hidden"));
        Assert.Equal(1, Singleton_Achievement.Achievement_Get[0]);

        // Delete-all removes the saved unlock key from PlayerPrefs.
        Host.Click("UIRoot/Anchor_ButtomLeft/CheatButton_DeleteAll", "Bttn_DeleteAllData");
        Assert.False(PlayerPrefs.HasKey("unlocklevelnormal"));
    }
}
