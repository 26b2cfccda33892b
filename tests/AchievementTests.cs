/*
 * Tests for the achievement features that seed saved state on the singletons and in PlayerPrefs,
 * load the map, click UI objects by hierarchy path and check labels, active flags, row positions,
 * currencies and printed Game Center lines. Most tests call Map before acting, since the buttons
 * and managers they reach exist only once the map scene is loaded. Output of the Game Center calls
 * is read by capturing the console, and timed UI such as the unlock notice is driven with
 * Host.Frames and Host.Wait.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class AchievementTests : GameTest
{
    /// <summary>
    /// Each achievement row sits under this path as "Item n", so the trailing slash lets callers
    /// append "Item " plus the index directly.
    /// </summary>
    const string Grid = "UIRoot/Achievement_Panel/ScrollView/Grid/";

    /// <summary>
    /// For each index, the earned flag is set before its save is called, so the save sees the 1
    /// just written.
    /// </summary>
    static void Earned(params int[] achievements)
    {
        foreach (int i in achievements)
        {
            Singleton_Achievement.Achievement_Get[i] = 1;
            Singleton_Achievement.SaveAchievement_Get_(i);
        }
    }

    static void OpenPanel()
    {
        // The achievement button exists only after the map is loaded, so Map must come before the
        // click.
        Map();
        Host.Click("UIRoot/Anchor_ButtomRight/Button_Achievement", "Bttn_OpenGameCenterPanel");
    }

    /// <summary>
    /// A row's local y is what the list order is checked by; rows are expected 140 apart.
    /// </summary>
    static float Y(int item) { return Find(Grid + "Item " + item).transform.localPosition.y; }

    [Fact]
    public void ListShowsEachAchievementAndPutsTheUnclaimedFirst()
    {
        Earned(4, 9);
        Singleton_Achievement.Achievement_Got[9] = 1;
        Singleton_Achievement.SaveAchievement_Got_(9);
        // The expected progress of 23/31 matches unlocked easy levels plus hidden levels set to 1:
        // 20 + 3 = 23, the same sum that gives 26 + 4 = 30 in the check test below.
        Data_Singleton.unlockedLvl_Easy = 20;
        Data_Singleton.unlockedLvl_EasyHidden = new[] { 1, 1, 1, 0, 0 };
        Singleton_Achievement.GuidToHardUnlock = 1;
        Singleton_Achievement.SaveGuidToHardUnlock();
        OpenPanel();
        Assert.Equal("Achievement 0", Text(Grid + "Item 0/Panel_Info/Label_Title"));
        Assert.Equal("How to earn achievement 0", Text(Grid + "Item 0/Panel_Info/Label_Description"));
        Assert.Equal("23/31", Text(Grid + "Item 0/Panel_Main/Label_Progress"));
        // Compared to four decimal places, since 23f / 31f is not exact in floating point.
        Assert.Equal(23f / 31f, Find(Grid + "Item 0/Panel_Main/ProgressBar").GetComponent<UIProgressBar>().value, 4);
        Assert.Equal("x15", Text(Grid + "Item 2/Panel_Reward/Label_Reward"));
        Assert.Equal("XJ_11", Find(Grid + "Item 2/Panel_Reward/Icon").GetComponent<UISprite>().spriteName);
        // Expected order: earned but unclaimed 4 first at 0, then earned and claimed 9 at -140,
        // then the unearned rows in index order, 0 at -280 and 1 at -420.
        Assert.Equal(0f, Y(4));
        Assert.Equal(-140f, Y(9));
        Assert.Equal(-280f, Y(0));
        Assert.Equal(-420f, Y(1));
        Assert.True(Active(Grid + "Item 4/Panel_Reward/Tips_Button"));
        Assert.True(Find(Grid + "Item 4").GetComponent<UITweener>().enabled);
        Assert.True(Active(Grid + "Item 9/Panel_Main/Get_Star"));
        Assert.False(Active(Grid + "Item 9/Panel_Reward"));
        Assert.False(Active(Grid + "Item 0/Panel_Reward/Tips_Button"));
        // The scroll bar must start at the top of the list.
        Assert.Equal(0f, Find("UIRoot/Achievement_Panel/ScrollBar").GetComponent<UIProgressBar>().value);
        // The badge on the achievement button is expected on while an earned achievement is still
        // unclaimed.
        Assert.True(Active("UIRoot/Anchor_ButtomRight/Button_Achievement/Tips_Achv"));
    }

    /// <summary>
    /// Each row gives an achievement and the coins, lives and diamonds its claim should add, for
    /// example achievement 4 adds 10 lives and nothing else.
    /// </summary>
    [Theory]
    [InlineData(3, 5, 0, 0)]
    [InlineData(4, 0, 10, 0)]
    [InlineData(5, 0, 0, 15)]
    public void ClaimingAnEarnedAchievementAddsItsRewardOnce(int achievement, int coins, int lives, int diamonds)
    {
        Earned(achievement);
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
        OpenPanel();
        // The balances are read after the panel opens, so only the claim's change is measured.
        int coin = Singleton_GameCurrency.crrtCoin, life = Singleton_GameCurrency.crrtLife, diamond = Singleton_GameCurrency.crrtDiamond;
        Host.Click(Grid + "Item " + achievement + "/Panel_Reward/Tips_Button");
        Assert.Equal(new[] { coin + coins, life + lives, diamond + diamonds }, new[] { Singleton_GameCurrency.crrtCoin, Singleton_GameCurrency.crrtLife, Singleton_GameCurrency.crrtDiamond });
        // Only the part after the first comma of the saved currency string is checked; with 100
        // coins and 0 diamonds, claiming achievement 3 must leave it reading "105,0".
        Assert.Equal((coin + coins) + "," + (diamond + diamonds), PlayerPrefs.GetString("crrtCurrency").Substring(PlayerPrefs.GetString("crrtCurrency").IndexOf(',') + 1));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement_Got" + achievement));
        Assert.True(Active(Grid + "Item " + achievement + "/Panel_Main/Get_Star"));
        Assert.False(Active(Grid + "Item " + achievement + "/Panel_Reward/Tips_Button"));
        // Only one achievement is earned here, so the next row must have no claim button.
        Assert.False(Active(Grid + "Item " + (achievement + 1) + "/Panel_Reward/Tips_Button"));
        Host.Click("UIRoot/Achievement_Panel", "Bttn_CloseGameCenterPanel");
        // With the only earned achievement claimed, the badge must be off once the panel closes.
        Assert.False(Active("UIRoot/Anchor_ButtomRight/Button_Achievement/Tips_Achv"));
    }

    [Fact]
    public void OpeningTheListSubmitsProgressAndRecordsToGameCenter()
    {
        Data_Singleton.Score_All[0] = 30;
        Data_Singleton.Score_All[40] = 12;
        Data_Singleton.MaxRound_Cannon = 9;
        var output = new StringWriter();
        var console = Console.Out;
        // The console is redirected so the Game Center lines can be read back; the finally block
        // restores it even if a click throws, so later tests keep printing normally.
        Console.SetOut(output);
        try
        {
            Map();
            // Tracking data of 0.456 must print as 45%, so the percentage is cut, not rounded up
            // to 46.
            Singleton_Achievement.Achievement_TrackingData[6] = 0.456f;
            Host.Click("UIRoot/Anchor_ButtomRight/Button_Achievement", "Bttn_OpenGameCenterPanel");
            Host.Click("UIRoot/Achievement_Panel/ScrollBar", "ButtonClick_OpenLeaderboard");
        }
        finally { Console.SetOut(console); }
        string printed = output.ToString();
        Assert.Contains("[GameCenter] achievement Achievement_7 at 45%", printed);
        Assert.Contains("[GameCenter] achievement Achievement_50 at", printed);
        // The score 42 matches the sum of the two scores set above, 30 + 12, and the second
        // leaderboard's 9 matches MaxRound_Cannon.
        Assert.Contains("[GameCenter] leaderboard Leaderboard_1 score 42", printed);
        Assert.Contains("[GameCenter] leaderboard Leaderboard_2 score 9", printed);
        Assert.Contains("[GameCenter] leaderboard Leaderboard_3 score 0", printed);
        Assert.Contains("[GameCenter] show leaderboards", printed);
    }

    [Fact]
    public void ACheckAwardsItsAchievementOnceAndShowsTheNotice()
    {
        Map();
        Data_Singleton.unlockedLvl_Easy = 26;
        Data_Singleton.unlockedLvl_EasyHidden = new[] { 1, 1, 1, 1, 0 };
        // With 26 easy levels and four hidden ones the count is 30 of 31, one short, so the
        // achievement must not be earned yet.
        AchievementManager.Detect_Achv_0();
        Assert.Equal(0, Singleton_Achievement.Achievement_Get[0]);
        Assert.Equal("30/31", Singleton_Achievement.Achievement_Tracking[0]);
        // Unlocking the fifth hidden level brings the count to 31/31, which must both earn and
        // save the achievement and set its tracking data to 1.
        Data_Singleton.unlockedLvl_EasyHidden[4] = 1;
        AchievementManager.Detect_Achv_0();
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement_Get0"));
        Assert.Equal("31/31", Singleton_Achievement.Achievement_Tracking[0]);
        Assert.Equal(1f, Singleton_Achievement.Achievement_TrackingData[0]);
        // The notice text is checked only after one frame has run.
        Host.Frames(1);
        Assert.Equal("Achievement 0", Text("UIRoot/PanelTips_NewAchvText/Label_Tips"));
        Assert.Equal("Achievement Unlocked", Text("UIRoot/PanelTips_NewAchvText/Label_Name"));
        // After a little over three seconds the notice must be hidden again.
        Host.Wait(3.1f);
        Assert.False(Active("UIRoot/PanelTips_NewAchvText"));

        // An achievement already claimed must not be earned again, while an unclaimed one is
        // earned with tracking "0/1".
        Singleton_Achievement.Achievement_Got[12] = 1;
        AchievementManager.Detect_Achv_NoTracking(12, true);
        Assert.Equal(0, Singleton_Achievement.Achievement_Get[12]);
        AchievementManager.Detect_Achv_NoTracking(13, true);
        Assert.Equal(1, Singleton_Achievement.Achievement_Get[13]);
        Assert.Equal("0/1", Singleton_Achievement.Achievement_Tracking[13]);
    }

    [Fact]
    public void EachHeroIsMaxedAgainstItsOwnUpgrades()
    {
        Map();
        var list = (List_Character)UnityEngine.Object.FindObjectOfType(typeof(List_Character));
        // Hero 0 gets no upgrade steps at all, and every hero level entry is left at its default;
        // the check must still run and report 0 of 6.
        list.Characters[0].ChrAttri = new UpgradableAttribute { MoveSpeed_ = new UpgradeStep[0], CoolDown_ = new UpgradeStep[0], SkillPower_ = new UpgradeStep[0] };
        Data_Singleton.LevelOfHeroInfo = new LevelOfHero[7];
        AchievementManager.Detect_Achv_8();
        Assert.Equal("0/6", Singleton_Achievement.Achievement_Tracking[8]);
    }

    [Fact]
    public void PlayDaysCountOnceADayInTheReleaseBuild()
    {
        Scenes.AllowCheats = true;
        // The player signed up yesterday with one play day counted, so the first call must raise
        // the count to 2.
        Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion = DateTime.Today.AddDays(-1).ToString();
        Singleton_GameCurrency.playGame_Days_ReleaseVersion = 1;
        Map();
        // The free-version flag is cleared after Map, so the calls below take the release-build
        // path.
        GamePlaySingletonData.b_FreeVersion = false;
        var map = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        map.Bttn_ReleaseAllData();
        Assert.Equal(2, Singleton_GameCurrency.playGame_Days_ReleaseVersion);
        // A second call on the same day must leave the count at 2, and achievement 40 must track
        // it as 2 of 7.
        map.Bttn_ReleaseAllData();
        Assert.Equal(2, Singleton_GameCurrency.playGame_Days_ReleaseVersion);
        Assert.Equal("2/7", Singleton_Achievement.Achievement_Tracking[40]);
    }

    [Fact]
    public void InALevelTheNoticeShowsOnTheTopBar()
    {
        Map();
        Application.LoadLevel("Level_1_2");
        // Three frames let the level scene load before the notice is raised, so it appears on that
        // level's top bar.
        Host.Frames(3);
        AchievementManager.Detect_Achv_NoTracking(10, true);
        Assert.Equal("Achievement 10", Text(Scenes.LevelUI + "TopBar/PanelTips_NewAchvText/Label_Tips"));
    }
}
