/*
 * Tests for the map screen's out-of-lives panel, the rewards-level menu, the hard-mode guide and
 * the rewards-level info panel. Each test sets static currency and progress fields, then builds
 * the map through MapWithLives or Map, so the screen reads those values while it builds. Each test
 * then drives buttons with Host and checks object activity, label text, the static fields and
 * saved PlayerPrefs. Time-based cases put timestamps a known number of seconds in the past, so the
 * expected countdowns can be worked out exactly.
 */
using System;
using UnityEngine;
using Xunit;

public class LivesAndRewardsMenuTests : GameTest
{
    static UI_MainLevel MapScreen() { return (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel)); }

    /// <summary>
    /// Sets lives and diamonds and stamps the life timer with the current time before building the
    /// map, so the screen starts from a known currency state.
    /// </summary>
    static void MapWithLives(int lives, int diamonds)
    {
        Singleton_GameCurrency.crrtLife = lives;
        Singleton_GameCurrency.crrtDiamond = diamonds;
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
        Map();
    }

    [Fact]
    public void NoLivesOpensThePanelWhereDiamondsBuyLives()
    {
        MapWithLives(0, 12);
        // Level 1-1 is chosen with zero lives, so pressing Start opens the not-enough-life panel
        // instead of loading the level.
        MapScreen().LoadSpecificLevel(1, 1, 0);
        Host.Click("UIRoot/Panel_LevelInfo/Button_Start", "ConfirmLoadLevel");
        Assert.Equal("10", Text("UIRoot/Panel_NotEnoughLife/Button_BuyLife1/Label_Cost"));
        Assert.Equal("30", Text("UIRoot/Panel_NotEnoughLife/Button_BuyLife2/Background/Icon/Label_Cost"));
        // The black overlay is only for ad loading, so it stays hidden when the panel opens from a
        // purchase prompt.
        Assert.False(Active("UIRoot/Panel_NotEnoughLife/BlackPanel"));

        // The first option costs 10 of the 12 diamonds: lives become 10, 2 diamonds are left, and
        // the saved currency string has lives first, diamonds last and 0 in the middle.
        Host.Click("UIRoot/Panel_NotEnoughLife/Button_BuyLife1", "ButtonClick_CostDiamond");
        Assert.Equal(10, Singleton_GameCurrency.crrtLife);
        Assert.Equal(2, Singleton_GameCurrency.crrtDiamond);
        Assert.Equal("10,0,2", PlayerPrefs.GetString("crrtCurrency"));
        Assert.False(Active("UIRoot/Panel_NotEnoughLife"));

        MapScreen().ButtonClick_OpenNotEnoughLife();
        // The second option costs 30, but only 2 diamonds are left, so lives stay at 10 and the
        // shop opens over the panel, which stays active.
        Host.Click("UIRoot/Panel_NotEnoughLife/Button_BuyLife2", "ButtonClick_CostDiamond2");
        Assert.Equal(10, Singleton_GameCurrency.crrtLife);
        Assert.True(Active("UIRoot/Panel_Shop"));
        Assert.True(Active("UIRoot/Panel_NotEnoughLife"));
    }

    [Fact]
    public void WatchingAnAdTriesTheProvidersInTurnAndReportsTheFailedLoad()
    {
        MapWithLives(0, 0);
        MapScreen().ButtonClick_OpenNotEnoughLife();
        // The first click uses ad provider 1 and shows the black overlay while it waits.
        Host.Click("UIRoot/Panel_NotEnoughLife/Button_WatchAD", "ButtonClick_WatchAD");
        Assert.Equal(1, Data_Singleton.AdVideoIndex);
        Assert.True(Active("UIRoot/Panel_NotEnoughLife/BlackPanel"));
        // The load failure appears between 6.9 and 7.1 seconds. At that point the overlay is
        // replaced by the failure panel, which hides itself about a second later.
        Host.Wait(6.9f);
        Assert.False(Active("UIRoot/Panel_NotEnoughLife/LoadFailedPanel"));
        Host.Wait(0.2f);
        Assert.False(Active("UIRoot/Panel_NotEnoughLife/BlackPanel"));
        Assert.True(Active("UIRoot/Panel_NotEnoughLife/LoadFailedPanel"));
        Host.Wait(1f);
        Assert.False(Active("UIRoot/Panel_NotEnoughLife/LoadFailedPanel"));
        // Each retry moves to the next provider and wraps back to 1 after 2, and failed loads
        // never add lives.
        Host.Click("UIRoot/Panel_NotEnoughLife/Button_WatchAD", "ButtonClick_WatchAD");
        Assert.Equal(2, Data_Singleton.AdVideoIndex);
        Host.Click("UIRoot/Panel_NotEnoughLife/Button_WatchAD", "ButtonClick_WatchAD");
        Assert.Equal(1, Data_Singleton.AdVideoIndex);
        Assert.Equal(0, Singleton_GameCurrency.crrtLife);
    }

    [Fact]
    public void RewardsMenuCountsDownAndShowsTheNewDayTipWhenPlayable()
    {
        Singleton_Achievement.GuidToRewardsLevel = 1;
        Singleton_Achievement.SaveGuidToRewardsLevel();
        // Puts the last cannon play 1000 seconds in the past, before the map is built.
        Singleton_GameCurrency.systemTime_PlayCannonLvl = DateTime.Now.AddSeconds(-1000).ToString();
        MapWithLives(30, 0);
        Host.Frames(1);
        const string menu = "UIRoot/Menu_Map/Panel_RewardsLevel/";
        // 3600 − 1000 = 2600 seconds remain. The range allows up to two seconds to pass during
        // setup.
        Assert.InRange(Singleton_GameCurrency.leftTime_PlayCannonLvl, 2598, 2600);
        // 2600 seconds is 43 minutes 20 seconds, so only the prefix is checked to allow for the
        // running clock.
        Assert.StartsWith("00:43:", Text(menu + "Button_RewardsLevel_Cannon/Panel_LeftTime/Label_LeftTime"));
        Assert.False(Active(menu + "Button_RewardsLevel_Cannon/TipsNewDay"));
        // The running level has no cooldown, so it shows the new-day tip and hides its countdown.
        Assert.True(Active(menu + "Button_RewardsLevel_Running/TipsNewDay"));
        Assert.False(Active(menu + "Button_RewardsLevel_Running/Panel_LeftTime/Label_LeftTime"));
        Assert.False(Active(menu + "Panel_Locked_Cannon"));
    }

    [Fact]
    public void TheHardModeGuideShowsOnceAt15EasyLevels()
    {
        // With 15 easy levels and both earlier guides done, the hard-mode guide opens on map load,
        // unlocks the hard panel and saves GuidToHardUnlock.
        Data_Singleton.unlockedLvl_Easy = 15;
        Singleton_Achievement.GuidToRewardsLevel = 1;
        Singleton_Achievement.GuidToHeroUpgrade = 1;
        MapWithLives(30, 0);
        Assert.True(Active("UIRoot/Help/HelpPanel"));
        Assert.True(Singleton_Achievement.b_showingHelpPanel);
        Assert.Equal(1, Singleton_Achievement.Played_1stHiddenLevel);
        Assert.False(Active("UIRoot/Menu_Map/Panel_RewardsLevel/Panel_Locked_Hard"));
        Assert.Equal(1, PlayerPrefs.GetInt("GuidToHardUnlock"));

        Host.Click("UIRoot/Help/HelpPanel", "CloseHelpPanel");
        // Once the guide is closed, it does not open again when the map is rebuilt.
        MapWithLives(30, 0);
        Assert.False(Active("UIRoot/Help/HelpPanel"));
        Assert.False(Singleton_Achievement.b_showingHelpPanel);
    }

    [Fact]
    public void BeforeTheRewardsGuideBothRewardLevelsAreLocked()
    {
        Data_Singleton.unlockedLvl_Easy = 1;
        MapWithLives(30, 0);
        const string menu = "UIRoot/Menu_Map/Panel_RewardsLevel/";
        Assert.True(Active(menu + "Panel_Locked_Running"));
        Assert.True(Active(menu + "Panel_Locked_Cannon"));
        Assert.False(Active(menu + "Button_RewardsLevel_Cannon/TipsNewDay"));
        Assert.False(Active("UIRoot/Help/HelpPanel"));
        var info = Find(menu + "Panel_UnlockInfo").GetComponent<UIPanel>();
        GamePlaySingletonData.Descrip_UnlockCannonLvl = "Finish the guide";
        // Holding the locked cannon button enables the unlock-info panel with the current
        // description, and releasing it disables the panel again.
        Host.Press(menu + "Panel_Locked_Cannon/Locked", true);
        Assert.True(info.enabled);
        Assert.Equal("Finish the guide", Text(menu + "Panel_UnlockInfo/Label_UnlockInfo"));
        Host.Press(menu + "Panel_Locked_Cannon/Locked", false);
        Assert.False(info.enabled);
    }

    [Fact]
    public void RewardLevelInfoResetsForcedPlaysOnANewDayAndPricesTheCooldown()
    {
        // Saves two forced cannon plays dated today, then clears the in-memory count. The info
        // panel must reload 2 from storage because the date is still today.
        Singleton_GameCurrency.lastPlayCannonDateValue = DateTime.Today.ToString();
        Singleton_GameCurrency.forcePlayCannonTimes = 2;
        Singleton_GameCurrency.Rcd_forcePlayCannonTimes();
        Singleton_GameCurrency.forcePlayCannonTimes = 0;
        // The parkour date is yesterday, so its count of 3 is reset to 0, both in memory and in
        // PlayerPrefs.
        Singleton_GameCurrency.lastPlayParkourDateValue = DateTime.Today.AddDays(-1).ToString();
        Singleton_GameCurrency.forcePlayParkourTimes = 3;
        Singleton_GameCurrency.systemTime_PlayCannonLvl = DateTime.Now.AddSeconds(-1000).ToString();
        MapWithLives(30, 0);
        MapScreen().RewardLevel_Cannon();
        Host.Frames(1);
        const string play = "UIRoot/Panel_RewardLevelInfo/Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/";
        Assert.Equal(2, Singleton_GameCurrency.forcePlayCannonTimes);
        Assert.Equal(0, Singleton_GameCurrency.forcePlayParkourTimes);
        Assert.Equal(0, PlayerPrefs.GetInt("forcePlayParkourTimes"));
        Assert.StartsWith("00:43:", Text(play + "Background_Time/Label_CountDown"));
        // With 2 forced plays and the cooldown still running, the paid play button shows a price
        // of 40 and the free Play button is hidden.
        Assert.Equal("40", Text(play + "Play_Rwd"));
        Assert.False(Active(play + "Play"));

        // Raising the count to 5 raises the price to 80 on the next frame.
        Singleton_GameCurrency.forcePlayCannonTimes = 5;
        Host.Frames(1);
        Assert.Equal("80", Text(play + "Play_Rwd"));
        // With 3600 seconds elapsed, the cooldown is over: the countdown reads zero and the free
        // Play button replaces the paid one.
        Singleton_GameCurrency.systemTime_PlayCannonLvl = DateTime.Now.AddSeconds(-3600).ToString();
        Host.Frames(1);
        Assert.Equal("00:00:00", Text(play + "Background_Time/Label_CountDown"));
        Assert.True(Active(play + "Play"));
        Assert.False(Active(play + "Play_Rwd"));
    }

    [Theory]
    [InlineData(3725, "01:02:05")]
    [InlineData(59, "00:00:59")]
    [InlineData(-5, "00:00:00")]
    public void CountdownText(int seconds, string text)
    {
        // 3725 seconds is 1 h 2 min 5 s. Negative inputs are clamped to 00:00:00.
        Assert.Equal(text, ConvertCenter.Convert_Second_To_String(seconds));
    }
}
