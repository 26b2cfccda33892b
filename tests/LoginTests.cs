/*
 * Tests for start-up and login against the test server in Scenes.Server. They cover the guest
 * login, the offline and server-failure warnings, linking a guest to a third-party account, and
 * the TV title screen. Restart cases call PlayerPrefs.Save first, so the next StartGame signs in
 * from the stored account rather than from memory.
 */
using System;
using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
    [Fact]
    public void GuestLoginFillsTheDataAndARestartLogsBackIn()
    {
        StartGame();
        // The game sets today's date from the server time, and its offset from local time must
        // stay within two seconds.
        Assert.True(Host.WaitFor(() => Singleton_GameCurrency.dateTodayValue != null));
        Assert.InRange(Singleton_GameCurrency.deltaSecondsFromServe, -2, 2);
        Assert.False(Active("UIRoot/Panel_Logged"));

        Host.Click("UIRoot/Panel_Login/Button_TouristLogin", "BttnClick_TouristLogin");
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Logged/Button_Continue")));
        // A first guest login shows the new-user greeting and keeps the third-party link button
        // visible.
        Assert.StartsWith("新用户", Text("UIRoot/Panel_Logged/Label"));
        Assert.True(Active("UIRoot/Panel_Logged/Button_ThirdLogIn"));
        // Guest ids are the device id with a "to_" prefix.
        Assert.Equal("to_" + SystemInfo.deviceUniqueIdentifier, Data_Singleton.uid);
        // A new guest starts with 30 lives, 100 coins and 10 diamonds, with only the first of the
        // 7 heroes unlocked.
        Assert.Equal(new[] { 30, 100, 10 }, new[] { Singleton_GameCurrency.crrtLife, Singleton_GameCurrency.crrtCoin, Singleton_GameCurrency.crrtDiamond });
        Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, Data_Singleton.HeroUnlocked);
        Assert.Equal(7, Data_Singleton.LevelOfHeroInfo.Length);
        Assert.Equal(26, Data_Singleton.Star_c_Lvls_Hell.Length);
        Assert.Equal(5, Data_Singleton.unlockedLvl_HellHidden.Length);

        PlayerPrefs.Save();
        // Clears the in-memory uid, so the second start must log in again from saved data and show
        // the welcome-back greeting.
        Data_Singleton.uid = "";
        StartGame();
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Logged/Button_Continue")));
        Assert.StartsWith("欢迎回来", Text("UIRoot/Panel_Logged/Label"));
    }

    [Fact]
    public void NoNetworkShowsTheWarning()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        StartGame();
        Host.Frames(2);
        // With no network, the warning appears within two frames, and the guest button then does
        // nothing.
        Assert.Equal("服务器连接失败，请检查网络重试!", Text("UIRoot/Panel_Warning/Label"));
        Host.Click("UIRoot/Panel_Login/Button_TouristLogin", "BttnClick_TouristLogin");
        Assert.False(Active("UIRoot/Panel_Logged"));
    }

    [Fact]
    public void ALoginThatCannotReachTheServerShowsTheWarning()
    {
        StartGame();
        Assert.True(Host.WaitFor(() => Singleton_GameCurrency.dateTodayValue != null));
        // Stops the server after the time fetch has succeeded, so only the login request fails.
        // This warning text has no final exclamation mark, unlike the offline one.
        Scenes.Server.Dispose();
        Scenes.Server = null;
        Host.Click("UIRoot/Panel_Login/Button_TouristLogin", "BttnClick_TouristLogin");
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Warning")));
        Assert.Equal("服务器连接失败，请检查网络重试", Text("UIRoot/Panel_Warning/Label"));
        Assert.False(Active("UIRoot/Panel_Logged"));
    }

    [Fact]
    public void ThirdPartyLoginLinksTheGuestAndGives15Diamonds()
    {
        GuestOnTheMap();
        Assert.True(Active("UIRoot/Anchor_ButtomRight/Button_ThirdLogIn"));
        int diamonds = Singleton_GameCurrency.crrtDiamond;
        Host.Click("UIRoot/Anchor_ButtomRight/Button_ThirdLogIn", "ButtonClick_ThirdPartLogin");
        // Linking switches the uid to the third-party account, adds 15 diamonds, marks the first
        // sign-in and hides the link button.
        Assert.True(Host.WaitFor(() => Data_Singleton.uid == "36_10001"));
        Assert.Equal(diamonds + 15, Singleton_GameCurrency.crrtDiamond);
        Assert.True(Data_Singleton.ThirdPart_firstSign);
        Assert.False(Active("UIRoot/Anchor_ButtomRight/Button_ThirdLogIn"));
        Assert.Contains("关联成功", Text("UIRoot/Panel_Tips/Label_Tips"));

        // The next start signs in with the account ("202"), and the reward was kept by the server.
        PlayerPrefs.Save();
        // Zeroing the local diamonds shows that the restored total of diamonds + 15 comes from the
        // server after restart.
        Singleton_GameCurrency.crrtDiamond = 0;
        StartGame();
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Logged/Button_Continue")));
        Assert.StartsWith("欢迎回来，360用户player360", Text("UIRoot/Panel_Logged/Label"));
        Assert.Equal(diamonds + 15, Singleton_GameCurrency.crrtDiamond);
        Assert.False(Active("UIRoot/Panel_Logged/Button_ThirdLogIn"));
    }

    [Fact]
    public void XiaoMiBuildTakesTheAppInfoLinksTheGuestAndSignsBackIn()
    {
        Data_Singleton.thirdPart = ThirdPartSelector.ThirdPart.p_XiaoMi;
        GuestOnTheMap();
        // With this third-party option, the app id is taken from the server during start-up, and
        // the linked uid uses the "xm_" prefix.
        Assert.Equal(Scenes.Server.AppId, Data_Singleton.AppId);
        Assert.InRange(Singleton_GameCurrency.deltaSecondsFromServe, -2, 2);
        Host.Click("UIRoot/Anchor_ButtomRight/Button_ThirdLogIn", "ButtonClick_ThirdPartLogin");
        Assert.True(Host.WaitFor(() => Data_Singleton.uid == "xm_20001"));
        Assert.Contains("小米账号", Text("UIRoot/Panel_Tips/Label_Tips"));

        PlayerPrefs.Save();
        StartGame();
        Assert.True(Host.WaitFor(() => Active("UIRoot/Panel_Logged/Button_Continue")));
        Assert.StartsWith("欢迎回来，小米用户playerMi", Text("UIRoot/Panel_Logged/Label"));
    }

    [Fact]
    public void TVTitleScreenHighlightsAfter12SecondsAndEnterPlays()
    {
        Data_Singleton.b_TVPlatform = true;
        Application.internetReachability = NetworkReachability.NotReachable;
        StartGame();
        // The highlight stays hidden until about 12 seconds have passed, then key "10" starts the
        // Loading scene.
        Host.Wait(11.9f);
        Assert.False(Active("UIRoot/SelectedUI"));
        Host.Wait(0.2f);
        Assert.True(Active("UIRoot/SelectedUI"));
        Host.Key("10");
        Host.Frames(1);
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void OffTVKeysDoNothing()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        StartGame();
        Assert.False(Active("UIRoot/SelectedUI"));
        // When the TV platform is off, the same kind of key input is ignored and the main menu
        // scene stays loaded.
        Host.Key("Y");
        Assert.Equal("Level_MainMenu", Application.loadedLevelName);
    }
}
