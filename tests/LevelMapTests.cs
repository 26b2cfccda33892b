/*
 * Checks how the map lays out level buttons, hidden levels and star icons from the saved unlock
 * counts and star arrays in Data_Singleton. ClearStars empties every Star_ array and every unlock
 * count first. Each test therefore starts from a blank save, sets only the stars it needs and then
 * loads the map scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelMapTests : GameTest
{
    static void ClearStars()
    {
        // Reflection finds every public static field whose name starts with Star_, including the
        // hidden-level arrays, and zeroes it in place. Each such field must be an int[], or the
        // cast throws.
        foreach (var f in typeof(Data_Singleton).GetFields().Where(f => f.Name.StartsWith("Star_")))
            System.Array.Clear((int[])f.GetValue(null));
        Data_Singleton.unlockedLvl_Easy = Data_Singleton.unlockedLvl_Hard = Data_Singleton.unlockedLvl_Hell = 0;
    }

    [Fact]
    public void UnlockedButtonsShowAndTheFurthestPlaysItsTween()
    {
        ClearStars();
        // Three unlocked easy levels show buttons 1 to 4: the next, still-locked level is shown
        // too, and only its tween plays forward. With nothing unlocked on Hard, only button 1
        // shows and the background collider is off.
        Data_Singleton.unlockedLvl_Easy = 3;
        Host.Load(Scenes.MapIndex);
        for (int i = 1; i <= 4; i++) Assert.True(Active("UIRoot/Menu_Map/Map_Easy/Button_Lvl_" + i));
        Assert.False(Active("UIRoot/Menu_Map/Map_Easy/Button_Lvl_5"));
        Assert.True(Find("UIRoot/Menu_Map/Map_Easy/Background").GetComponent<BoxCollider>().enabled);
        Assert.True(Find("UIRoot/Menu_Map/Map_Easy/Button_Lvl_4").GetComponent<UITweener>().forward);
        Assert.False(Find("UIRoot/Menu_Map/Map_Easy/Button_Lvl_3").GetComponent<UITweener>().forward);
        Assert.False(Active("UIRoot/Menu_Map/Map_Hard"));
        Host.Click("UIRoot/Menu_Map/Tab_Hard", "Bttn_HardMode");
        Assert.True(Active("UIRoot/Menu_Map/Map_Hard/Button_Lvl_1"));
        Assert.False(Active("UIRoot/Menu_Map/Map_Hard/Button_Lvl_2"));
        Assert.False(Find("UIRoot/Menu_Map/Map_Hard/Background").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void HiddenLevelOpensExactlyAtItsStarCount()
    {
        ClearStars();
        Data_Singleton.unlockedLvl_Easy = 11;
        // All three stars on easy levels 1 to 5 give 15. Hidden 6 opens with its requirement
        // hidden. Hidden 11 shows a requirement of x30 in place of its button, and hidden 16 is
        // not shown at all.
        for (int i = 0; i < 5; i++) Data_Singleton.Star_a_Lvls_Easy[i] = Data_Singleton.Star_b_Lvls_Easy[i] = Data_Singleton.Star_c_Lvls_Easy[i] = 1;
        Host.Load(Scenes.MapIndex);
        Assert.Equal(15, Data_Singleton.StarNum_Easy);
        Assert.True(Active("UIRoot/Menu_Map/Map_Easy/Hidden_6/Button_Hidden"));
        Assert.False(Active("UIRoot/Menu_Map/Map_Easy/Hidden_6/Star_Requirement"));
        Assert.True(Active("UIRoot/Menu_Map/Map_Easy/Hidden_11/Star_Requirement"));
        Assert.Equal("x30", Find("UIRoot/Menu_Map/Map_Easy/Hidden_11/Star_Requirement/Star_01/Label").GetComponent<UILabel>().text);
        Assert.False(Active("UIRoot/Menu_Map/Map_Easy/Hidden_11/Button_Hidden"));
        Assert.False(Active("UIRoot/Menu_Map/Map_Easy/Hidden_16"));
    }

    [Fact]
    public void StarsLightFromTheSavedArrays()
    {
        ClearStars();
        Data_Singleton.unlockedLvl_Hard = 6;
        Data_Singleton.Star_b_Lvls_Hard[1] = 1;
        Data_Singleton.Star_c_Lvls_Hard_Hidden[0] = 1;
        Data_Singleton.Star_a_Lvls_Hard[2] = 2;
        // A star value of 2 does not light or count. Stars on levels past the unlocked ones still
        // count: b on level 2, c on hidden 6 and a on the 13 levels 11 to 23 make 1 + 1 + 13 = 15.
        for (int i = 10; i < 23; i++) Data_Singleton.Star_a_Lvls_Hard[i] = 1;
        Host.Load(Scenes.MapIndex);
        Host.Click("UIRoot/Menu_Map/Tab_Hard", "Bttn_HardMode");
        Assert.Equal(15, Data_Singleton.StarNum_Hard);
        Assert.Equal(new[] { false, true, false }, Stars("UIRoot/Menu_Map/Map_Hard/Button_Lvl_2"));
        Assert.Equal(new[] { false, false, false }, Stars("UIRoot/Menu_Map/Map_Hard/Button_Lvl_3"));
        Assert.Equal(new[] { false, false, true }, Stars("UIRoot/Menu_Map/Map_Hard/Hidden_6/Button_Hidden"));
    }

    static bool[] Stars(string button)
    {
        // Returns which of the Star_1 to Star_3 children of the button are active, in that order.
        return Enumerable.Range(1, 3).Select(s => Find(button).transform.FindChild("Star_" + s).gameObject.activeSelf).ToArray();
    }

    [Fact]
    public void StarCountTakesOnlyLitStarsOfTheMode()
    {
        ClearStars();
        // Only Hell stars count toward the Hell total: a on 26 and c on hidden 5 give 2. The value
        // 2 on Hell b is not counted, and neither is the easy star.
        Data_Singleton.Star_a_Lvls_Hell[25] = 1;
        Data_Singleton.Star_c_Lvls_Hell_Hidden[4] = 1;
        Data_Singleton.Star_b_Lvls_Hell[0] = 2;
        Data_Singleton.Star_a_Lvls_Easy[0] = 1;
        Data_Singleton.CaculateStarNum_Hell();
        Assert.Equal(2, Data_Singleton.StarNum_Hell);
    }

    [Fact]
    public void SwitchButtonShowsOneOfTwo()
    {
        Host.Load(Scenes.MapIndex);
        // The panel shows Z first, and clicking Z swaps the display to F.
        Assert.True(Active("UIRoot/Menu_Map/Switch_Panel/Button_Z"));
        Assert.False(Active("UIRoot/Menu_Map/Switch_Panel/Button_F"));
        Host.Click("UIRoot/Menu_Map/Switch_Panel/Button_Z", "_show_ButtonF");
        Assert.True(Active("UIRoot/Menu_Map/Switch_Panel/Button_F"));
        Assert.False(Active("UIRoot/Menu_Map/Switch_Panel/Button_Z"));
    }
}
