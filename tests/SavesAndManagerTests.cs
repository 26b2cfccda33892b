/*
 * Exercises GameManager's GameServe_Save methods in both storage paths and then the scene setup of
 * the map. After a guest login the saves go to the server and no local currency key appears;
 * logging in again brings the values back. With no server, the saves go to PlayerPrefs, and
 * LoadAllOfSingletonData restores them after the store is reopened. The remaining tests check the
 * defaults used for keys that were never saved, the prices and labels chosen by language and
 * country, and how heroes are indexed and levelled.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SavesAndManagerTests : GameTest
{
    /// <summary>
    /// Looks up the first GameManager in the loaded scene on every call.
    /// </summary>
    static GameManager Manager() { return (GameManager)Object.FindObjectOfType(typeof(GameManager)); }

    [Fact]
    public void SavesGoToTheServerWhenThereIsOne()
    {
        GuestOnTheMap();
        Singleton_GameCurrency.crrtLife = 3;
        Singleton_GameCurrency.crrtCoin = 4;
        Singleton_GameCurrency.crrtDiamond = 5;
        Data_Singleton.unlockedLvl_Easy = 7;
        Manager().GameServe_SaveCurrency();
        Manager().GameServe_SaveUnlockLevelNormal();
        // Ten frames give the server saves time to complete.
        Host.Frames(10);
        // The missing local key shows that the currency went to the server and not to PlayerPrefs.
        Assert.False(PlayerPrefs.HasKey("crrtCurrency"));

        // Logging in again (guest "200") brings the saved record back from the server.
        PlayerPrefs.Save();
        // Lives and the unlocked level are zeroed, so the values 3 and 7 that are asserted after
        // the restart must come from the server.
        Singleton_GameCurrency.crrtLife = Data_Singleton.unlockedLvl_Easy = 0;
        StartGame();
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Logged/Button_Continue")));
        Assert.Equal(new[] { 3, 4, 5 }, new[] { Singleton_GameCurrency.crrtLife, Singleton_GameCurrency.crrtCoin, Singleton_GameCurrency.crrtDiamond });
        Assert.Equal(7, Data_Singleton.unlockedLvl_Easy);
    }

    [Fact]
    public void WithoutAServerSavesAreLocalAndLoadBackAfterARestart()
    {
        Map();
        var manager = Manager();
        Singleton_GameCurrency.crrtLife = 12;
        Data_Singleton.HeroUnlocked[3] = 1;
        Data_Singleton.itemSkillNumber[2] = 4;
        Data_Singleton.LevelOfHeroInfo[1].Level_CoolDown = 3;
        Data_Singleton.unlockedLvl_HardHidden[4] = 1;
        Data_Singleton.Star_b_Lvls_Hell_Hidden[2] = 1;
        Singleton_GameCurrency.SignedDays = 4;
        manager.GameServe_SaveCurrency();
        manager.GameServe_SaveHeroStatus();
        manager.GameServe_SaveItemStatus();
        manager.GameServe_SaveSkillStatus();
        manager.GameServe_SaveUnlockLevelHiddenHard();
        manager.GameServe_SaveStarStatusHellHidden();
        manager.GameServe_SaveSignedDays();
        // The five hidden hard flags are stored as a comma-separated list, and index 4 set gives
        // "0,0,0,0,1".
        Assert.Equal("0,0,0,0,1", PlayerPrefs.GetString("unlocklevelhiddenhard"));
        PlayerPrefs.Save();

        Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.SignedDays = 0;
        Data_Singleton.HeroUnlocked = new int[7];
        Data_Singleton.itemSkillNumber = new int[8];
        // The hero info is nulled, so loading must rebuild the array and not only fill it in.
        Data_Singleton.LevelOfHeroInfo = null;
        Data_Singleton.unlockedLvl_HardHidden = new int[5];
        Data_Singleton.Star_b_Lvls_Hell_Hidden = new int[5];
        PlayerPrefs.Open(prefsFile);
        Data_Singleton.LoadAllOfSingletonData();

        Assert.Equal(12, Singleton_GameCurrency.crrtLife);
        Assert.Equal(1, Data_Singleton.HeroUnlocked[3]);
        Assert.Equal(4, Data_Singleton.itemSkillNumber[2]);
        Assert.Equal(3, Data_Singleton.LevelOfHeroInfo[1].Level_CoolDown);
        Assert.Equal(1, Data_Singleton.unlockedLvl_HardHidden[4]);
        Assert.Equal(new[] { 0, 0, 1, 0, 0 }, Data_Singleton.Star_b_Lvls_Hell_Hidden);
        Assert.Equal(4, Singleton_GameCurrency.SignedDays);
    }

    [Fact]
    public void KeysNeverSavedKeepTheDefaultsAndSingletonCountersComeBack()
    {
        Singleton_GameCurrency.forcePlayCannonTimes = 2;
        Singleton_GameCurrency.Rcd_forcePlayCannonTimes();
        Singleton_Achievement.Achievement_Got[3] = 1;
        Singleton_Achievement.SaveAchievement_Got();
        Singleton_GameCurrency.forcePlayCannonTimes = 0;
        Singleton_Achievement.Achievement_Got[3] = 0;
        Data_Singleton.LoadAllOfSingletonData();
        Assert.Equal(2, Singleton_GameCurrency.forcePlayCannonTimes);
        Assert.Equal(1, Singleton_Achievement.Achievement_Got[3]);
        // With no saved keys, only hero 0 starts unlocked, and the easy star array has 26 slots.
        Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, Data_Singleton.HeroUnlocked);
        Assert.Equal(26, Data_Singleton.Star_a_Lvls_Easy.Length);
    }

    [Theory]
    [InlineData(SystemLanguage.ChineseSimplified, Country.country.USA, "Label_CHN", 1)]
    [InlineData(SystemLanguage.English, Country.country.Malaysia, "Label_ENG", 3)]
    [InlineData(SystemLanguage.English, Country.country.Canada, "Label_ENG", 2)]
    [InlineData(SystemLanguage.Thai, Country.country.USA, "Label_Thai", 6)]
    [InlineData(SystemLanguage.Vietnamese, Country.country.Singapore, "Label_Vitnam", 7)]
    public void PricesAndLabelsFollowLanguageAndCountry(SystemLanguage language, Country.country country, string label, int diamondFactor)
    {
        // diamondFactor scales every price: Chinese gives 1 whatever the country, English gives 3
        // in Malaysia and 2 in Canada, Thai gives 6 and Vietnamese gives 7. For Thai, item 2 costs
        // 3×6 = 18 diamonds and 300×6 = 1800 coins.
        Scenes.Language = language;
        Scenes.EnglishCountry = country;
        Map();
        var manager = Manager();
        // Exactly one of the four language labels must be active.
        foreach (var name in new[] { "Label_CHN", "Label_ENG", "Label_Thai", "Label_Vitnam" })
            Assert.Equal(name == label, Active("UIRoot/Anchor_ButtomLeft/" + name));
        var list = (List_Character)Object.FindObjectOfType(typeof(List_Character));
        var item = manager.ItemSkills[2].GetComponent<ItemSkillBase>().ItemSkill_Cost;
        var step = manager.Characters[4].GetComponent<CharacterSystem>().ChrUpgradableAttri.SkillPower_[1].Cost;
        Assert.Equal(3 * diamondFactor, item.DiamondCost);
        Assert.Equal(300 * diamondFactor, item.CoinCost);
        Assert.Equal(2 * diamondFactor, step.DiamondCost);
        // SwitchHeroIndexToListIndex maps hero index 0 to its position in the character list.
        Assert.Equal(10 * diamondFactor, list.Characters[list.SwitchHeroIndexToListIndex(0)].ChrUnlockCost.DiamondCost);
        Assert.Equal("com.example.chick.test", GamePlaySingletonData.packageName);
    }

    [Fact]
    public void HeroesAreSetUpByIndexAndRaisedToTheirInitialLevel()
    {
        // The elements are changed in place right after the array is created, so LevelOfHero has
        // to be a value type.
        Data_Singleton.LevelOfHeroInfo = new LevelOfHero[7];
        Data_Singleton.LevelOfHeroInfo[2].Level_MoveSpeed = 3;
        Map();
        var manager = Manager();
        // Characters are ordered as in Scenes.HeroNames, and each one's HeroIndex equals its
        // position, from 0 to 6.
        Assert.Equal(Scenes.HeroNames, manager.Characters.Select(c => c.name));
        Assert.Equal(Enumerable.Range(0, 7), manager.Characters.Select(c => c.GetComponent<CharacterSystem>().HeroIndex));
        Assert.Equal("ChickSkill_Invisiable", manager.Characters[5].GetComponent<CharacterSkillManager>().skills.name);
        // Setup raises the unset levels to 1 but keeps the preset 3.
        Assert.Equal(3, Data_Singleton.LevelOfHeroInfo[2].Level_MoveSpeed);
        Assert.Equal(1, Data_Singleton.LevelOfHeroInfo[2].Level_CoolDown);
        Assert.Equal(1, Data_Singleton.LevelOfHeroInfo[6].Level_SkillPower);
        // SkillStatus joins heroes with "*" and each hero's levels with ",". Move speed comes
        // first, which is why hero 2 reads "3,1,1".
        Assert.Equal("1,1,1*1,1,1*3,1,1*1,1,1*1,1,1*1,1,1*1,1,1", PlayerPrefs.GetString("SkillStatus"));
        Assert.Equal(3, manager.helpText.Length);
        Assert.Equal("Chick Dumb", Text("UIRoot/Anchor_ButtomRight/Button_Hero/Label_HeroName"));
        Assert.Equal("icon_Chick_Dumb", Find("UIRoot/Anchor_ButtomRight/Button_Hero").GetComponent<UISprite>().spriteName);
    }
}
