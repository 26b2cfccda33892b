/*
 * Round-trips counters through PlayerPrefs: each value is written by its record or save method,
 * the store is flushed, the fields are cleared, and PlayerPrefs.Open(prefsFile) reopens the store
 * from disk before the load methods restore the fields. A second test shows how the loaders treat
 * a key that was never saved.
 */
using UnityEngine;
using Xunit;

public class SavedDataTests : GameTest
{
    [Fact]
    public void CountersComeBackAfterARestartOfTheStore()
    {
        Singleton_GameCurrency.forcePlayCannonTimes = 3;
        Singleton_GameCurrency.systemTime_PlayLuckyDraw = "2026/12/13 10:00:00 AM";
        Singleton_GameCurrency.SignUpDays_ = new[] { 1, 1, 0, 0, 0, 0, 0 };
        Singleton_GameCurrency.Rcd_forcePlayCannonTimes();
        Singleton_GameCurrency.Rcd_systemTime_PlayLuckyDraw();
        Singleton_GameCurrency.Rec_SignUpDays_();
        Singleton_Achievement.Achievement_Get = new int[50];
        Singleton_Achievement.Achievement_Get[7] = 1;
        Singleton_Achievement.SaveAchievement_Get();
        // Empty entries in the middle must come back as empty strings in the same slots.
        Singleton_GameCurrency.RewardsName_ = new[] { "ZH_082", "XJ_10", "", "", "", "", "icon_Item_3" };
        Singleton_GameCurrency.Rec_RewardsName_();
        PlayerPrefs.Save();

        Singleton_GameCurrency.forcePlayCannonTimes = 0;
        Singleton_GameCurrency.systemTime_PlayLuckyDraw = "";
        Singleton_GameCurrency.SignUpDays_ = new int[7];
        Singleton_Achievement.Achievement_Get = new int[50];
        Singleton_GameCurrency.RewardsName_ = new string[7];
        // Reopening the file makes the load read what was written to disk, not the values held in
        // memory.
        PlayerPrefs.Open(prefsFile);
        Singleton_GameCurrency.LoadAllData();
        Singleton_Achievement.LoadAchievement_Get();

        Assert.Equal(3, Singleton_GameCurrency.forcePlayCannonTimes);
        Assert.Equal("2026/12/13 10:00:00 AM", Singleton_GameCurrency.systemTime_PlayLuckyDraw);
        Assert.Equal(new[] { 1, 1, 0, 0, 0, 0, 0 }, Singleton_GameCurrency.SignUpDays_);
        Assert.Equal(1, Singleton_Achievement.Achievement_Get[7]);
        Assert.Equal(new[] { "ZH_082", "XJ_10", "", "", "", "", "icon_Item_3" }, Singleton_GameCurrency.RewardsName_);
    }

    [Fact]
    public void AKeyNeverSavedKeepsTheCurrentValue()
    {
        Singleton_GameCurrency.forcePlayParkourTimes = 2;
        // With no key stored, this getter leaves the current value of 2 in place.
        Singleton_GameCurrency.Get_forcePlayParkourTimes();
        Assert.Equal(2, Singleton_GameCurrency.forcePlayParkourTimes);
        Singleton_Achievement.GuidToBuyItem = 1;
        // This loader behaves differently and resets the field to 0 when its key is missing.
        Singleton_Achievement.LoadGuidToBuyItem();
        Assert.Equal(0, Singleton_Achievement.GuidToBuyItem);
    }
}
