/*
 * Drives the reward levels, modes 4 and 5, through the scene host and checks the in-level round or
 * distance label and the summary panel. RewardLevel seeds life, opens the map, has UI_MainLevel
 * pick and confirm level 1 of a mode, and then lets three frames pass. Each test then changes
 * shared singleton fields and lets a frame pass or activates Panel_Summary, because the UI only
 * reads those fields on a frame or on activation.
 */
using System;
using UnityEngine;
using Xunit;

public class RewardLevelTests : GameTest
{
    const string UI = Scenes.LevelUI;

    /// <summary>
    /// Loads scene Level_{mode}_1. It seeds 30 lives because confirming a level spends them: the
    /// cannon test sees 30 become 20.
    /// </summary>
    static void RewardLevel(int mode)
    {
        Singleton_GameCurrency.crrtLife = 30;
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
        Map();
        var main = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        main.LoadSpecificLevel(mode, 1, 0);
        main.ConfirmLoadLevel();
        // Gives the newly loaded level three frames to run its startup before anything is
        // asserted.
        Host.Frames(3);
    }

    [Fact]
    public void ConfirmedCannonLevelCountsTheRoundsLeftAndTheBest()
    {
        // Stores a best of 4 and then zeroes the field in memory, so "Highest:4" can only come
        // from the stored value.
        Data_Singleton.MaxRound_Cannon = 4;
        Data_Singleton.SaveMaxRound_Cannon();
        Data_Singleton.MaxRound_Cannon = 0;
        RewardLevel(5);
        Assert.Equal("Level_5_1", Application.loadedLevelName);
        Assert.Equal(20, Singleton_GameCurrency.crrtLife);
        Assert.Equal("LeftRounds: 10\nHighest:4", Text(UI + "Panel_RoundOfCannonLevel/Label"));
        // At round 3 the label shows 7 left, so the rounds left are 10 minus currentRound. The
        // language switch shows the label is rebuilt every frame.
        GamePlaySingletonData.cannonmain.levelBase.currentRound = 3;
        GamePlaySingletonData.selectedLangue = SystemLanguage.ChineseSimplified;
        Host.Frames(1);
        Assert.Equal("剩余次数: 7\n历史最高:4", Text(UI + "Panel_RoundOfCannonLevel/Label"));
        Assert.False(Active(UI + "Panel_RoundOfCannonLevel/Label_LevelUp"));

        var counter = Find(UI + "Panel_RoundOfCannonLevel").GetComponent<UIPanel_RoundOfCannonLevel>();
        // The first call starts the level-up animation. The second call, 1.1 seconds later, must
        // leave every tween enabled and reset to factor 0, so a repeated call restarts the
        // animation.
        counter.ShowLevelUpUI();
        Host.Wait(1.1f);
        counter.ShowLevelUpUI();
        foreach (var tween in Find(UI + "Panel_RoundOfCannonLevel/Label_LevelUp").GetComponentsInChildren<UITweener>())
        {
            Assert.Equal(0f, tween.tweenFactor);
            Assert.True(tween.enabled);
        }
    }

    [Fact]
    public void ParkourLevelShowsTheDistanceRun()
    {
        RewardLevel(4);
        Assert.Equal("Level_4_1", Application.loadedLevelName);
        // The parkour level reuses the cannon round panel and its label, and shows the distance
        // and the best distance instead of rounds.
        RewardsLevel_Base.currentDistance = 120;
        Data_Singleton.MaxDistance_Paukour = 300;
        Host.Frames(1);
        Assert.Equal("Distance: 120\nHighest:300", Text(UI + "Panel_RoundOfCannonLevel/Label"));
    }

    [Fact]
    public void ResultsBankTheCoinsAndTheDiamondsOnlyWhenTheChickLived()
    {
        RewardLevel(5);
        Singleton_GameCurrency.crrtCoin = 100;
        Singleton_GameCurrency.crrtDiamond = 10;
        Level_Singleton._gotCoinInLevel = 7;
        Level_Singleton._gotDiamondInLevel = 2;
        Level_Singleton._savedDumbChickInLevel = 3;
        RewardsLevel_Base.finialScore = 6;
        Data_Singleton.MaxRound_Cannon = 5;
        // Panel_Summary is a sibling of the round panel. Activating it is what banks the level's
        // results.
        var summary = Find(UI + "Panel_RoundOfCannonLevel").transform.parent.FindChild("Panel_Summary").gameObject;
        summary.SetActive(true);
        Assert.Equal(107, Singleton_GameCurrency.crrtCoin);
        Assert.Equal(12, Singleton_GameCurrency.crrtDiamond);
        // The stored string starts with the 20 remaining lives and a comma, "20,", so skipping
        // three characters leaves "107,12".
        Assert.Equal("107,12", PlayerPrefs.GetString("crrtCurrency").Substring(3));
        Assert.False(Active(UI + "Panel_Summary/Panel_ScoreInfo/Panel_Diamond/diamondCover"));
        Assert.Equal("3", Text(UI + "Panel_Summary/Panel_ScoreInfo/Panel_SavedChick/Label_ScoreInfo"));
        Assert.Equal("6", Text(UI + "Panel_Summary/Panel_ScoreInfo/Panel_Score/Label_ScoreInfo"));
        Assert.Equal("Round", Text(UI + "Panel_Summary/Panel_ScoreInfo/Panel_Score/Label_Title"));
        Assert.Equal("icon_Chick_Dumb", Find(UI + "Panel_Summary/Panel_ScoreInfo/Panel_Score/ScoreIcon").GetComponent<UISprite>().spriteName);
        Assert.True(Active(UI + "Panel_Summary/Label_ENG"));
        Assert.False(Active(UI + "Panel_Summary/Label_CHN"));
        // The score of 6 beats the stored best of 5, so the best becomes 6 both in memory and in
        // PlayerPrefs.
        Assert.Equal(6, Data_Singleton.MaxRound_Cannon);
        Assert.Equal(6, PlayerPrefs.GetInt("MaxRound_Cannon"));

        summary.SetActive(false);
        // Reactivating the panel after the chick has died adds the 7 coins again (107 to 114) but
        // no diamonds, and it shows the diamond cover.
        GamePlaySingletonData.b_Chick_Dead = true;
        summary.SetActive(true);
        Assert.Equal(114, Singleton_GameCurrency.crrtCoin);
        Assert.Equal(12, Singleton_GameCurrency.crrtDiamond);
        Assert.True(Active(UI + "Panel_Summary/Panel_ScoreInfo/Panel_Diamond/diamondCover"));
    }

    [Fact]
    public void ParkourResultsKeepOnlyAStrictlyLongerRunAndLoadItBack()
    {
        // The language is set both in game data and in the scene setup before loading, so the
        // summary uses the Chinese title and Label_CHN.
        GamePlaySingletonData.selectedLangue = SystemLanguage.ChineseSimplified;
        Scenes.Language = SystemLanguage.ChineseSimplified;
        RewardLevel(4);
        Data_Singleton.MaxDistance_Paukour = 200;
        RewardsLevel_Base.currentDistance = 200;
        var summary = Find(UI + "Panel_RoundOfCannonLevel").transform.parent.FindChild("Panel_Summary").gameObject;
        summary.SetActive(true);
        // A run of 200 that only equals the best of 200 writes no key at all.
        Assert.False(PlayerPrefs.HasKey("MaxDistance_Paukour"));
        Assert.Equal("奔跑距离", Text(UI + "Panel_Summary/Panel_ScoreInfo/Panel_Score/Label_Title"));
        Assert.True(Active(UI + "Panel_Summary/Label_CHN"));
        summary.SetActive(false);
        RewardsLevel_Base.currentDistance = 201;
        summary.SetActive(true);
        // The best is zeroed in memory, so the 201 that is asserted must be read back from
        // PlayerPrefs.
        Data_Singleton.MaxDistance_Paukour = 0;
        Data_Singleton.LoadAllOfSingletonData();
        Assert.Equal(201, Data_Singleton.MaxDistance_Paukour);
    }
}
