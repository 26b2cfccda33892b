/*
 * Checks the splash scene's layout choice and its single logo, and checks that the loading scene's
 * progress bar only grows until it hands over to the map.
 */
using UnityEngine;
using Xunit;

public class SplashAndLoadingTests : GameTest
{
    [Theory]
    [InlineData(1024, 768, 820, false)]
    [InlineData(1400, 1000, 820, false)]
    [InlineData(1280, 720, 720, true)]
    public void SplashSetsUIHeightByScreenRatio(int width, int height, int manualHeight, bool iphone)
    {
        // A 4:3 screen (1024x768) and a 1.4 ratio (1400x1000) give a height of 820 and no iPhone
        // flag. A 16:9 screen (1280x720) gives 720 and sets the flag.
        UnityEngine.Screen.width = width;
        UnityEngine.Screen.height = height;
        Host.Load(Scenes.SplashIndex);
        Assert.Equal(manualHeight, Find("UIRoot").GetComponent<UIRoot>().manualHeight);
        Assert.Equal(iphone, Data_Singleton.b_runPlatform_iphone);
    }

    [Fact]
    public void SplashShowsOneLogo()
    {
        Host.Load(Scenes.SplashIndex);
        Assert.True(Active("UIRoot/Logo_DumbChicken"));
        Assert.False(Active("UIRoot/Logo_CrazyChicken"));
        // Once the splash time has passed, the next scene is the main menu.
        Host.Wait(Host.SplashSeconds);
        Host.Load(Scenes.AfterSplashIndex);
        Assert.Equal("Level_MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void HomeButtonGoesThroughLoadingToTheMap()
    {
        Application.LoadLevel("Level_1_2");
        Host.Frames(2);
        Assert.Equal("/0", Find("UI_Root/EggNum").GetComponent<UILabel>().text);
        Host.Click("UI_Root/Button_Home", "_BtnClick_HomeLevel");
        Assert.Equal("Loading", Application.loadedLevelName);
        var bar = Find("UIRoot/LoadingBar").GetComponent<UISprite>();
        float last = 0f;
        // Each frame, the bar's fill must not shrink. It must reach 1 before Loading gives way to
        // Level_Main at build index 2.
        while (Application.loadedLevelName == "Loading")
        {
            Host.Frames(1);
            Assert.True(bar.fillAmount >= last);
            last = bar.fillAmount;
        }
        Assert.Equal(1f, last);
        Assert.Equal("Level_Main", Application.loadedLevelName);
        Assert.Equal(2, Application.loadedLevel);
    }
}
