/*
 * Covers the map scene's start and its level-info confirm: which panels and buttons show, how
 * lives and diamonds are charged, which scene each level loads, and what is saved to PlayerPrefs.
 * Each test sets the static singletons before Map, then reads the results back from those statics,
 * from the loaded scene name and from PlayerPrefs. The Lives helper sets the dead-time stamp to
 * now, so the map start adds no offline lives unless a test sets an older stamp on purpose.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelMapStartTests : GameTest
{
    [Fact]
    public void MapStartResetsPanelsReopensTheLastModeAndRaisesTheUnlockMode()
    {
        // The last play was mode 1 at the maximum index, with 26 easy levels unlocked. The map
        // reopens the Hard map instead of Easy and saves unlockLevelMode as 1.
        Level_Singleton._levelMode = 1;
        Level_Singleton._currentLevelIndex = Level_Singleton.maxLevelIndex;
        Data_Singleton.unlockedLvl_Easy = 26;
        Map();
        Assert.False(Active("UIRoot/Menu_Map/Map_Easy"));
        Assert.True(Active("UIRoot/Menu_Map/Map_Hard"));
        Assert.False(Active("UIRoot/Panel_HeroInfo"));
        Assert.False(Active("UIRoot/LoadingBackground"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockLevelMode"));
        // With cheats off, the delete-all cheat button stays hidden while the shop and sign-up
        // buttons show.
        Assert.Equal(900, Find("UIRoot").GetComponent<UIRoot>().manualHeight);
        Assert.True(Active("UIRoot/Anchor_ButtomRight/Button_Shop"));
        Assert.False(Active("UIRoot/Anchor_ButtomRight/Button_GameCenter"));
        Assert.False(Active("UIRoot/Anchor_ButtomLeft/CheatButton_DeleteAll"));
        Assert.True(Active("UIRoot/Anchor_ButtomLeft/Button_SignUp"));
        Host.Click("UIRoot/Menu_Map/Tab_Hell", "Bttn_HellMode");
        Assert.True(Active("UIRoot/Menu_Map/Map_Hell"));
        Assert.False(Active("UIRoot/Menu_Map/Map_Hard"));
    }

    /// <summary>
    /// Setting the stamp to now leaves no elapsed time, so the map start adds no lives to the given
    /// count.
    /// </summary>
    static void Lives(int lives)
    {
        Singleton_GameCurrency.crrtLife = lives;
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
    }

    [Fact]
    public void ConfirmTakesLivesAndLoadsTheLevel()
    {
        // Seven lives minus the x5 cost leaves 2. The saved currency string begins with that
        // count, as "2,0,0".
        Lives(7);
        Map();
        Host.Click("UIRoot/Menu_Map/Map_Easy/Button_Lvl_1", "Bttn_Lvl_1_2");
        Assert.Equal("1-2", Text("UIRoot/Panel_LevelInfo/Label_Level"));
        Assert.Equal("x5", Text("UIRoot/Panel_LevelInfo/Label_Cost"));
        Host.Click("UIRoot/Panel_LevelInfo/Button_Start", "ConfirmLoadLevel");
        Assert.Equal("Level_1_2", Application.loadedLevelName);
        Assert.Equal(2, Singleton_GameCurrency.crrtLife);
        Assert.Equal("2,0,0", PlayerPrefs.GetString("crrtCurrency"));
    }

    [Fact]
    public void TheHiddenHellLevel11PanelShowsItsSecondaryIndex()
    {
        Map();
        // The handler named for 3_11_1 opens mode 3, level 11, secondary index 1, and the panel
        // labels it 3-11-1.
        Host.Click("UIRoot/Menu_Map/Map_Easy/Button_Lvl_1", "Bttn_Lvl_3_11_1");
        Assert.Equal("3-11-1", Text("UIRoot/Panel_LevelInfo/Label_Level"));
    }

    [Fact]
    public void TooFewLivesOpenTheLivesPanel()
    {
        // Four lives are too few for level 2-6-1. Confirming opens the lives panel, stays in
        // Level_Main and takes no lives.
        Lives(4);
        Map();
        var main = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        main.LoadSpecificLevel(2, 6, 1);
        main.ConfirmLoadLevel();
        Host.Frames(1);
        Assert.True(Active("UIRoot/Panel_NotEnoughLife"));
        Assert.Equal("Level_Main", Application.loadedLevelName);
        Assert.Equal(4, Singleton_GameCurrency.crrtLife);
    }

    /// <summary>
    /// Mode 1, index 1 maps to Level_UP rather than a numbered scene. A secondary index of 1 is
    /// appended, as in Level_2_6_1, and a secondary index of 0 is left off, as in Level_3_12.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 0, "Level_UP")]
    [InlineData(2, 6, 1, "Level_2_6_1")]
    [InlineData(3, 12, 0, "Level_3_12")]
    public void SceneNamesOfLevels(int mode, int index, int secondary, string scene)
    {
        Singleton_GameCurrency.crrtLife = 10;
        Map();
        var main = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        main.LoadSpecificLevel(mode, index, secondary);
        main.ConfirmLoadLevel();
        Host.Frames(1);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void RewardLevelCostsLivesThenDoublingDiamondsWhileItsCooldownRuns()
    {
        // With the cooldown at 0, the first play costs 10 lives (30 to 20) and records one forced
        // play plus achievement 11. While the cooldown runs, each confirm costs diamonds, and the
        // cost doubles: 20 (70 to 50), then 40 (50 to 10). The next cost of 80 exceeds 10, so the
        // shop opens. Level_5_1 is still loaded by the earlier confirms.
        Lives(30);
        Singleton_GameCurrency.crrtDiamond = 70;
        Map();
        var main = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        Singleton_GameCurrency.leftTime_PlayCannonLvl = 0;
        main.RewardLevel_Cannon();
        main.ConfirmLoadLevel();
        Assert.Equal(20, Singleton_GameCurrency.crrtLife);
        Assert.Equal(1, PlayerPrefs.GetInt("forcePlayCannonTimes"));
        Assert.Equal(1, Singleton_Achievement.Achievement_Get[11]);

        Singleton_GameCurrency.leftTime_PlayCannonLvl = 100;
        main.ConfirmLoadLevel();
        Assert.Equal(50, Singleton_GameCurrency.crrtDiamond);
        main.ConfirmLoadLevel();
        Assert.Equal(10, Singleton_GameCurrency.crrtDiamond);
        Assert.Equal(3, PlayerPrefs.GetInt("forcePlayCannonTimes"));
        main.ConfirmLoadLevel();
        Assert.True(main.Panel_Shop.activeSelf);
        Host.Frames(1);
        Assert.Equal("Level_5_1", Application.loadedLevelName);
    }

    [Fact]
    public void ARewardLevelPlayedAboveTheLifeCapStartsItsCooldown()
    {
        // At 40 lives, above the cap of 30, the play still costs 10 lives. It also stamps the play
        // time with the current time, which starts the cooldown.
        Lives(40);
        Map();
        var main = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        Singleton_GameCurrency.leftTime_PlayCannonLvl = 0;
        main.RewardLevel_Cannon();
        main.ConfirmLoadLevel();
        Assert.Equal(30, Singleton_GameCurrency.crrtLife);
        Assert.InRange((DateTime.Now - DateTime.Parse(Singleton_GameCurrency.systemTime_PlayCannonLvl)).TotalSeconds, -2, 2);
    }

    [Fact]
    public void OfflineLivesAddUpToTheMaximum()
    {
        // 903 s offline is just over three periods of 300 s, so three lives are added to the 2
        // held, giving 5. A much older stamp refills only up to the maximum of 30, and that value
        // is saved.
        Singleton_GameCurrency.crrtLife = 2;
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.AddSeconds(-301 * 3).ToString();
        Map();
        Assert.Equal(5, Singleton_GameCurrency.crrtLife);
        Assert.Equal(300, Singleton_GameCurrency.secondsPerLife);
        Assert.Equal(2, Singleton_GameCurrency.liftTier.Length);

        Singleton_GameCurrency.systemTime_DeadTimeValue = "2015/07/01 12:00:00 AM";
        Map();
        Assert.Equal(30, Singleton_GameCurrency.crrtLife);
        Assert.Equal("30,0,0", PlayerPrefs.GetString("crrtCurrency"));
    }

    [Fact]
    public void FirstPlayOpensTheSignUpWindowWithRewardsAndANewDayResetsTheLuckyDraw()
    {
        // The map start resets the lucky-draw count to 0. On first play the sign-up window appears
        // after about 0.6 s and gameFirstPlay is set to 1. The seven day sprites show the reward
        // names in order, and no day is signed yet.
        Singleton_GameCurrency.playTimes_LuckyDraw = 2;
        Map();
        Assert.Equal(0, Singleton_GameCurrency.playTimes_LuckyDraw);
        Assert.False(Active("UIRoot/Panel_SignUp"));
        Host.Wait(0.6f);
        Assert.True(Active("UIRoot/Panel_SignUp"));
        Assert.Equal(1, PlayerPrefs.GetInt("gameFirstPlay"));
        Assert.Equal(new[] { "ZH_082", "XJ_11", "icon_Item_3", "ZH_082", "XJ_11", "XJ_10", "icon_Item_3" }, Singleton_GameCurrency.RewardsName_);
        Assert.Equal(Singleton_GameCurrency.RewardsName_, Enumerable.Range(1, 7).Select(i => Find("UIRoot/Panel_SignUp/Day_" + i).GetComponent<UISprite>().spriteName));
        Assert.Equal(new int[7], Singleton_GameCurrency.SignUpDays_);
    }
}
