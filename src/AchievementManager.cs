/*
 * Checks saved progress against each achievement's goal and reports how far the player has got.
 * Each Detect method first reloads that achievement's stored flag through Singleton_Achievement.
 * If the flag was already earned, it writes full progress and stops. Otherwise it counts progress
 * from Data_Singleton or Singleton_Achievement. If the goal is met and the flag is still 0, it
 * sets the flag to 1, saves it and calls ShowAchievementGetTips. Every path ends by writing the
 * shared Achievement_Tracking text ("count/total") and the Achievement_TrackingData fraction at
 * the same index. Detect_HeroBeatUpLvL records per-hero level clears and then re-runs the three
 * achievements for that hero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class AchievementManager
{
    /// <summary>
    /// Holds the localized titles, indexed by the same achievement number used in the
    /// Singleton_Achievement arrays. It must be filled before any unlock runs, because
    /// ShowAchievementGetTips reads it without a null or bounds check.
    /// </summary>
    public static AchievementInfo[] achievement;

    private static Dictionary<string, int> di;

    /// <summary>
    /// Builds the unlock notice for one achievement and hands it to whichever notice UI is in the
    /// scene. Callers save the flag before calling this, so a scene with neither UI_StaticTop nor
    /// UI_MainLevel loses only the popup, not the unlock.
    /// </summary>
    private static void ShowAchievementGetTips(int achvIndex)
    {
        // The Chinese heading and Title_CHN are the defaults, so any language not matched below
        // shows the Chinese text.
        string achievementTitle = "解锁新成就";
        string achievementContent;
        // This is assigned before the language checks so achievementContent is always set, even
        // when no branch matches.
        achievementContent = achievement[achvIndex].Title_CHN;
        if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
        {
            achievementContent = achievement[achvIndex].Title_CHN;
            achievementTitle = "解锁新成就";
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
        {
            achievementContent = achievement[achvIndex].Title_ENG;
            achievementTitle = "Achievement Unlocked";
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
        {
            achievementContent = achievement[achvIndex].Title_Thai;
            achievementTitle = "Achievement Unlocked";
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
        {
            achievementContent = achievement[achvIndex].Title_Vitnam;
            achievementTitle = "Achievement Unlocked";
        }
        // The first FindObjectOfType call is only an existence test through Unity's object-to-bool
        // conversion, and the object is then fetched again. UI_StaticTop wins when both UIs exist,
        // so UI_MainLevel is used only when no UI_StaticTop is present.
        if (UnityEngine.Object.FindObjectOfType(typeof(UI_StaticTop)))
        {
            UI_StaticTop script = (UI_StaticTop)UnityEngine.Object.FindObjectOfType(typeof(UI_StaticTop));
            script.Show_AchvTips(achievementTitle, achievementContent);
        }
        else if (UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel)))
        {
            UI_MainLevel script2 = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
            script2.Show_AchvTips(achievementTitle, achievementContent);
        }
    }

    /// <summary>
    /// Handles yes/no achievements whose progress is 0 or 1, with the unlock decided by the caller
    /// through overrideData. The stored flag is not reloaded here, so the value already in memory
    /// is used. The tracking is written before the unlock check. The call that unlocks therefore
    /// still leaves "0/1" and 0, and the next call reports "1/1" and 1.
    /// </summary>
    public static void Detect_Achv_NoTracking(int index, bool overrideData)
    {
        Singleton_Achievement.Achievement_Tracking[index] = Singleton_Achievement.Achievement_Get[index].ToString() + "/1";
        Singleton_Achievement.Achievement_TrackingData[index] = Singleton_Achievement.Achievement_Get[index];
        // Three conditions must all hold: the flag is not already 1 in either array, and the
        // caller passed true. This stops a second save and a second popup for the same
        // achievement.
        if (Singleton_Achievement.Achievement_Get[index] != 1 && Singleton_Achievement.Achievement_Got[index] != 1 && overrideData)
        {
            Singleton_Achievement.Achievement_Get[index] = 1;
            Singleton_Achievement.SaveAchievement_Get_(index);
            ShowAchievementGetTips(index);
        }
    }

    /// <summary>
    /// Tracks the Easy route: the unlockedLvl_Easy value plus the number of hidden Easy levels
    /// whose entry is 1, shown against a fixed total of 31. Example: unlockedLvl_Easy 26 with all
    /// five entries of a five-entry hidden array set gives 31, which is "31/31" and 1.0, and
    /// unlocks achievement 0.
    /// </summary>
    public static void Detect_Achv_0()
    {
        // The flag is reloaded from storage first so a flag saved elsewhere is seen before
        // anything is recounted.
        Singleton_Achievement.LoadAchievement_Get_(0);
        // Either flag counts as earned. Achievement_Got is only read in this file; only
        // Achievement_Get is written here.
        if (Singleton_Achievement.Achievement_Got[0] == 1 || Singleton_Achievement.Achievement_Get[0] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[0] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[0] = 1f;
            return;
        }
        int num = 0;
        // Only entries equal to exactly 1 count, so any other stored value is treated as not
        // unlocked.
        for (int i = 0; i < Data_Singleton.unlockedLvl_EasyHidden.Length; i++)
        {
            if (Data_Singleton.unlockedLvl_EasyHidden[i] == 1)
            {
                num++;
            }
        }
        // Both conditions are required: at least 26 main levels and every hidden entry set. The
        // Get check keeps the save and the popup to a single time.
        if (Data_Singleton.unlockedLvl_Easy >= 26 && num >= Data_Singleton.unlockedLvl_EasyHidden.Length && Singleton_Achievement.Achievement_Get[0] == 0)
        {
            Singleton_Achievement.Achievement_Get[0] = 1;
            Singleton_Achievement.SaveAchievement_Get_(0);
            ShowAchievementGetTips(0);
        }
        // The displayed count is main plus hidden levels and may differ from the unlock test. For
        // example, 29 main levels with one hidden level missing shows 33/31 but does not unlock.
        int num2 = Data_Singleton.unlockedLvl_Easy + num;
        // A negative sum is possible only if unlockedLvl_Easy is negative; it is clamped so the
        // text and fraction never go below zero.
        if (num2 < 0)
        {
            num2 = 0;
        }
        Singleton_Achievement.Achievement_Tracking[0] = num2.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[0] = (float)num2 / 31f;
    }

    /// <summary>
    /// Same scheme as Detect_Achv_0, using the Hard counter and unlockedLvl_HardHidden, and
    /// recording under index 1.
    /// </summary>
    public static void Detect_Achv_1()
    {
        Singleton_Achievement.LoadAchievement_Get_(1);
        if (Singleton_Achievement.Achievement_Got[1] == 1 || Singleton_Achievement.Achievement_Get[1] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[1] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[1] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Data_Singleton.unlockedLvl_HardHidden.Length; i++)
        {
            if (Data_Singleton.unlockedLvl_HardHidden[i] == 1)
            {
                num++;
            }
        }
        // The threshold of 26 main levels and the requirement that all hidden levels are set match
        // the Easy version exactly.
        if (Data_Singleton.unlockedLvl_Hard >= 26 && num >= Data_Singleton.unlockedLvl_HardHidden.Length && Singleton_Achievement.Achievement_Get[1] == 0)
        {
            Singleton_Achievement.Achievement_Get[1] = 1;
            Singleton_Achievement.SaveAchievement_Get_(1);
            ShowAchievementGetTips(1);
        }
        int num2 = Data_Singleton.unlockedLvl_Hard + num;
        if (num2 < 0)
        {
            num2 = 0;
        }
        Singleton_Achievement.Achievement_Tracking[1] = num2.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[1] = (float)num2 / 31f;
    }

    /// <summary>
    /// Same scheme for the Hell difficulty, recorded under index 2, using unlockedLvl_Hell and
    /// unlockedLvl_HellHidden.
    /// </summary>
    public static void Detect_Achv_2()
    {
        Singleton_Achievement.LoadAchievement_Get_(2);
        if (Singleton_Achievement.Achievement_Got[2] == 1 || Singleton_Achievement.Achievement_Get[2] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[2] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[2] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Data_Singleton.unlockedLvl_HellHidden.Length; i++)
        {
            if (Data_Singleton.unlockedLvl_HellHidden[i] == 1)
            {
                num++;
            }
        }
        if (Data_Singleton.unlockedLvl_Hell >= 26 && num >= Data_Singleton.unlockedLvl_HellHidden.Length && Singleton_Achievement.Achievement_Get[2] == 0)
        {
            Singleton_Achievement.Achievement_Get[2] = 1;
            Singleton_Achievement.SaveAchievement_Get_(2);
            ShowAchievementGetTips(2);
        }
        // Like the other two difficulties, this sums main and hidden counts over a fixed 31,
        // whatever the hidden array's length.
        int num2 = Data_Singleton.unlockedLvl_Hell + num;
        if (num2 < 0)
        {
            num2 = 0;
        }
        Singleton_Achievement.Achievement_Tracking[2] = num2.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[2] = (float)num2 / 31f;
    }

    /// <summary>
    /// Unlocks once Easy stars reach 93 and shows the raw star count over 93. Example: 62 stars
    /// gives "62/93" and about 0.667.
    /// </summary>
    public static void Detect_Achv_3()
    {
        Singleton_Achievement.LoadAchievement_Get_(3);
        if (Singleton_Achievement.Achievement_Got[3] == 1 || Singleton_Achievement.Achievement_Get[3] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[3] = "93/93";
            Singleton_Achievement.Achievement_TrackingData[3] = 1f;
            return;
        }
        if (Data_Singleton.StarNum_Easy >= 93 && Singleton_Achievement.Achievement_Get[3] == 0)
        {
            Singleton_Achievement.Achievement_Get[3] = 1;
            Singleton_Achievement.SaveAchievement_Get_(3);
            ShowAchievementGetTips(3);
        }
        Singleton_Achievement.Achievement_Tracking[3] = Data_Singleton.StarNum_Easy.ToString() + "/93";
        // 93f makes the division floating-point, so a partial count gives a fraction instead of
        // being truncated to 0.
        Singleton_Achievement.Achievement_TrackingData[3] = Data_Singleton.StarNum_Easy / 93f;
    }

    /// <summary>
    /// Same star check for the Hard stars, recorded under index 4.
    /// </summary>
    public static void Detect_Achv_4()
    {
        Singleton_Achievement.LoadAchievement_Get_(4);
        if (Singleton_Achievement.Achievement_Got[4] == 1 || Singleton_Achievement.Achievement_Get[4] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[4] = "93/93";
            Singleton_Achievement.Achievement_TrackingData[4] = 1f;
            return;
        }
        if (Data_Singleton.StarNum_Hard >= 93 && Singleton_Achievement.Achievement_Get[4] == 0)
        {
            Singleton_Achievement.Achievement_Get[4] = 1;
            Singleton_Achievement.SaveAchievement_Get_(4);
            ShowAchievementGetTips(4);
        }
        Singleton_Achievement.Achievement_Tracking[4] = Data_Singleton.StarNum_Hard.ToString() + "/93";
        Singleton_Achievement.Achievement_TrackingData[4] = Data_Singleton.StarNum_Hard / 93f;
    }

    /// <summary>
    /// Same star check for the Hell stars, recorded under index 5.
    /// </summary>
    public static void Detect_Achv_5()
    {
        Singleton_Achievement.LoadAchievement_Get_(5);
        if (Singleton_Achievement.Achievement_Got[5] == 1 || Singleton_Achievement.Achievement_Get[5] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[5] = "93/93";
            Singleton_Achievement.Achievement_TrackingData[5] = 1f;
            return;
        }
        if (Data_Singleton.StarNum_Hell >= 93 && Singleton_Achievement.Achievement_Get[5] == 0)
        {
            Singleton_Achievement.Achievement_Get[5] = 1;
            Singleton_Achievement.SaveAchievement_Get_(5);
            ShowAchievementGetTips(5);
        }
        Singleton_Achievement.Achievement_Tracking[5] = Data_Singleton.StarNum_Hell.ToString() + "/93";
        Singleton_Achievement.Achievement_TrackingData[5] = Data_Singleton.StarNum_Hell / 93f;
    }

    /// <summary>
    /// Counts unlocked heroes and unlocks at six or more. The loop stops one short of the array's
    /// end, so the last HeroUnlocked entry never counts. Detect_Achv_14 separately writes
    /// HeroUnlocked[6].
    /// </summary>
    public static void Detect_Achv_6()
    {
        Singleton_Achievement.LoadAchievement_Get_(6);
        if (Singleton_Achievement.Achievement_Got[6] == 1 || Singleton_Achievement.Achievement_Get[6] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[6] = "6/6";
            Singleton_Achievement.Achievement_TrackingData[6] = 1f;
            return;
        }
        int num = 0;
        // Length - 1 excludes the final slot. With a seven-entry array, indices 0 to 5 are
        // checked, so six unlocked heroes reach "6/6".
        for (int i = 0; i < Data_Singleton.HeroUnlocked.Length - 1; i++)
        {
            if (Data_Singleton.HeroUnlocked[i] == 1)
            {
                num++;
            }
        }
        if (num >= 6 && Singleton_Achievement.Achievement_Get[6] == 0)
        {
            Singleton_Achievement.Achievement_Get[6] = 1;
            Singleton_Achievement.SaveAchievement_Get_(6);
            ShowAchievementGetTips(6);
        }
        Singleton_Achievement.Achievement_Tracking[6] = num.ToString() + "/6";
        Singleton_Achievement.Achievement_TrackingData[6] = (float)num / 6f;
    }

    /// <summary>
    /// Unlocks when at least one hero, among all but the last HeroUnlocked slot, has every upgrade
    /// at its top level. An upgrade counts as maxed when its level equals the last index of that
    /// attribute's array, or when the array is empty. Example: a CoolDown_ array of 4 entries is
    /// maxed at level 3.
    /// </summary>
    public static void Detect_Achv_7()
    {
        Singleton_Achievement.LoadAchievement_Get_(7);
        if (Singleton_Achievement.Achievement_Got[7] == 1 || Singleton_Achievement.Achievement_Get[7] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[7] = "1/1";
            Singleton_Achievement.Achievement_TrackingData[7] = 1f;
            return;
        }
        // The scene's List_Character supplies the per-hero attribute arrays.
        // SwitchHeroIndexToListIndex maps a hero index to a position in Characters.
        List_Character character = (List_Character)UnityEngine.Object.FindObjectOfType(typeof(List_Character));
        // When LevelOfHeroInfo is null, no check runs and the tracking below still reflects the
        // current flag, "0/1".
        if (Data_Singleton.LevelOfHeroInfo != null)
        {
            for (int i = 0; i < Data_Singleton.HeroUnlocked.Length - 1; i++)
            {
                // The three nested tests (cool-down, move speed, skill power) must all pass for
                // the same hero.
                if (Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown == character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length - 1 || character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length == 0)
                {
                    if (Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed == character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length - 1 || character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length == 0)
                    {
                        if (Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower == character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length - 1 || character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length == 0)
                        {
                            if (Singleton_Achievement.Achievement_Get[7] == 0)
                            {
                                Singleton_Achievement.Achievement_Get[7] = 1;
                                Singleton_Achievement.SaveAchievement_Get_(7);
                                ShowAchievementGetTips(7);
                                // The loop stops at the first fully upgraded hero, because one
                                // hero is enough for this achievement.
                                break;
                            }
                        }
                    }
                }
            }
        }
        // The tracking is read from the flag after the loop, so the call that unlocks already
        // reports "1/1" and 1.
        Singleton_Achievement.Achievement_Tracking[7] = Singleton_Achievement.Achievement_Get[7].ToString() + "/1";
        Singleton_Achievement.Achievement_TrackingData[7] = Singleton_Achievement.Achievement_Get[7];
    }

    /// <summary>
    /// Counts how many heroes, out of all but the last HeroUnlocked slot, have every upgrade maxed.
    /// It uses the same per-attribute rule as Detect_Achv_7 and unlocks only when all of them
    /// qualify.
    /// </summary>
    public static void Detect_Achv_8()
    {
        Singleton_Achievement.LoadAchievement_Get_(8);
        if (Singleton_Achievement.Achievement_Got[8] == 1 || Singleton_Achievement.Achievement_Get[8] == 1)
        {
            // The completed display uses Length - 1 as both count and total, matching the
            // denominator used while in progress.
            Singleton_Achievement.Achievement_Tracking[8] = (Data_Singleton.HeroUnlocked.Length - 1).ToString() + "/" + (Data_Singleton.HeroUnlocked.Length - 1).ToString();
            Singleton_Achievement.Achievement_TrackingData[8] = 1f;
            return;
        }
        List_Character character = (List_Character)UnityEngine.Object.FindObjectOfType(typeof(List_Character));
        int num = 0;
        // With LevelOfHeroInfo null, the count stays 0 and the unlock test is skipped, so the
        // display becomes "0/N".
        if (Data_Singleton.LevelOfHeroInfo != null)
        {
            for (int i = 0; i < Data_Singleton.HeroUnlocked.Length - 1; i++)
            {
                if (Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown == character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length - 1 || character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length == 0)
                {
                    if (Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed == character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length - 1 || character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length == 0)
                    {
                        if (Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower == character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length - 1 || character.Characters[character.SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length == 0)
                        {
                            num++;
                        }
                    }
                }
            }
            // The test is equality, not >=, since the count can never exceed the number of slots
            // checked.
            if (num == Data_Singleton.HeroUnlocked.Length - 1 && Singleton_Achievement.Achievement_Get[8] == 0)
            {
                Singleton_Achievement.Achievement_Get[8] = 1;
                Singleton_Achievement.SaveAchievement_Get_(8);
                ShowAchievementGetTips(8);
            }
        }
        Singleton_Achievement.Achievement_Tracking[8] = num.ToString() + "/" + (Data_Singleton.HeroUnlocked.Length - 1).ToString();
        // Example: 3 of 6 checked heroes fully upgraded gives "3/6" and 0.5.
        Singleton_Achievement.Achievement_TrackingData[8] = (float)num / (float)(Data_Singleton.HeroUnlocked.Length - 1);
    }

    /// <summary>
    /// Counts entries equal to 1 across six Medal_AllChick arrays (three difficulties plus their
    /// hidden sets). It unlocks only when every entry of all six is 1. Example: 40 set out of 93
    /// entries in total gives "40/93" and about 0.43.
    /// </summary>
    public static void Detect_Achv_13()
    {
        Singleton_Achievement.LoadAchievement_Get_(13);
        if (Singleton_Achievement.Achievement_Got[13] == 1 || Singleton_Achievement.Achievement_Get[13] == 1)
        {
            // When already earned, the display uses the combined array length as both the count
            // and the total.
            Singleton_Achievement.Achievement_Tracking[13] = (Data_Singleton.Medal_AllChick_Lvls_Easy.Length + Data_Singleton.Medal_AllChick_Lvls_Hard.Length + Data_Singleton.Medal_AllChick_Lvls_Hell.Length + Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden.Length).ToString() + "/" + (Data_Singleton.Medal_AllChick_Lvls_Easy.Length + Data_Singleton.Medal_AllChick_Lvls_Hard.Length + Data_Singleton.Medal_AllChick_Lvls_Hell.Length + Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden.Length).ToString();
            Singleton_Achievement.Achievement_TrackingData[13] = 1f;
            return;
        }
        List_Character character = (List_Character)UnityEngine.Object.FindObjectOfType(typeof(List_Character));
        int num = 0;
        for (int i = 0; i < Data_Singleton.Medal_AllChick_Lvls_Easy.Length; i++)
        {
            if (Data_Singleton.Medal_AllChick_Lvls_Easy[i] == 1)
            {
                num++;
            }
        }
        int num2 = 0;
        for (int j = 0; j < Data_Singleton.Medal_AllChick_Lvls_Hard.Length; j++)
        {
            if (Data_Singleton.Medal_AllChick_Lvls_Hard[j] == 1)
            {
                num2++;
            }
        }
        int num3 = 0;
        for (int k = 0; k < Data_Singleton.Medal_AllChick_Lvls_Hell.Length; k++)
        {
            if (Data_Singleton.Medal_AllChick_Lvls_Hell[k] == 1)
            {
                num3++;
            }
        }
        int num4 = 0;
        for (int l = 0; l < Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden.Length; l++)
        {
            if (Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden[l] == 1)
            {
                num4++;
            }
        }
        int num5 = 0;
        for (int m = 0; m < Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden.Length; m++)
        {
            if (Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden[m] == 1)
            {
                num5++;
            }
        }
        int num6 = 0;
        for (int n = 0; n < Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden.Length; n++)
        {
            if (Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden[n] == 1)
            {
                num6++;
            }
        }
        // Requires every entry to be exactly 1. The total is recomputed from the current array
        // lengths, so resizing an array changes the goal.
        if (num + num2 + num3 + num4 + num5 + num6 == Data_Singleton.Medal_AllChick_Lvls_Easy.Length + Data_Singleton.Medal_AllChick_Lvls_Hard.Length + Data_Singleton.Medal_AllChick_Lvls_Hell.Length + Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden.Length && Singleton_Achievement.Achievement_Get[13] == 0)
        {
            Singleton_Achievement.Achievement_Get[13] = 1;
            Singleton_Achievement.SaveAchievement_Get_(13);
            ShowAchievementGetTips(13);
        }
        Singleton_Achievement.Achievement_Tracking[13] = (num + num2 + num3 + num4 + num5 + num6).ToString() + "/" + (Data_Singleton.Medal_AllChick_Lvls_Easy.Length + Data_Singleton.Medal_AllChick_Lvls_Hard.Length + Data_Singleton.Medal_AllChick_Lvls_Hell.Length + Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden.Length).ToString();
        // The cast to float before dividing keeps the partial ratio from being truncated by
        // integer division.
        Singleton_Achievement.Achievement_TrackingData[13] = (float)(num + num2 + num3 + num4 + num5 + num6) / (float)(Data_Singleton.Medal_AllChick_Lvls_Easy.Length + Data_Singleton.Medal_AllChick_Lvls_Hard.Length + Data_Singleton.Medal_AllChick_Lvls_Hell.Length + Data_Singleton.Medal_AllChick_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_AllChick_Lvls_Hell_Hidden.Length);
    }

    /// <summary>
    /// Unlocks when the main level counters plus the hidden levels set across all three
    /// difficulties equal exactly 93, and the combined stars reach 230. It also grants the hero in
    /// HeroUnlocked slot 6 and asks the scene's GameManager, if one exists, to save hero status.
    /// </summary>
    public static void Detect_Achv_14()
    {
        // The hidden-level counts are taken before the flag is loaded; the counting does not
        // depend on that flag.
        int num = 0;
        for (int i = 0; i < Data_Singleton.unlockedLvl_EasyHidden.Length; i++)
        {
            if (Data_Singleton.unlockedLvl_EasyHidden[i] == 1)
            {
                num++;
            }
        }
        int num2 = 0;
        for (int j = 0; j < Data_Singleton.unlockedLvl_HardHidden.Length; j++)
        {
            if (Data_Singleton.unlockedLvl_HardHidden[j] == 1)
            {
                num2++;
            }
        }
        int num3 = 0;
        for (int k = 0; k < Data_Singleton.unlockedLvl_HellHidden.Length; k++)
        {
            if (Data_Singleton.unlockedLvl_HellHidden[k] == 1)
            {
                num3++;
            }
        }
        Singleton_Achievement.LoadAchievement_Get_(14);
        if (Singleton_Achievement.Achievement_Got[14] == 1 || Singleton_Achievement.Achievement_Get[14] == 1)
        {
            // Even when earned, the star total is shown rather than a fixed "230/230", so the text
            // may read above or below 230.
            Singleton_Achievement.Achievement_Tracking[14] = (Data_Singleton.StarNum_Easy + Data_Singleton.StarNum_Hard + Data_Singleton.StarNum_Hell).ToString() + "/230";
            Singleton_Achievement.Achievement_TrackingData[14] = 1f;
            // The hero reward is re-applied on every call while the achievement is held, so a
            // cleared HeroUnlocked[6] is set back to 1.
            if (Data_Singleton.HeroUnlocked[6] == 0)
            {
                Data_Singleton.HeroUnlocked[6] = 1;
                // With no GameManager in the scene, the hero change stays in memory and is not
                // saved by this call.
                if (UnityEngine.Object.FindObjectOfType(typeof(GameManager)))
                {
                    GameManager script = (GameManager)UnityEngine.Object.FindObjectOfType(typeof(GameManager));
                    script.GameServe_SaveHeroStatus();
                }
            }
            return;
        }
        else if (num + num2 + num3 + Data_Singleton.unlockedLvl_Easy + Data_Singleton.unlockedLvl_Hard + Data_Singleton.unlockedLvl_Hell == 93 && Data_Singleton.StarNum_Easy + Data_Singleton.StarNum_Hard + Data_Singleton.StarNum_Hell >= 230)
        {
            // The hero is granted before the achievement flag is set and saved.
            if (Data_Singleton.HeroUnlocked[6] == 0)
            {
                Data_Singleton.HeroUnlocked[6] = 1;
                if (UnityEngine.Object.FindObjectOfType(typeof(GameManager)))
                {
                    GameManager script2 = (GameManager)UnityEngine.Object.FindObjectOfType(typeof(GameManager));
                    script2.GameServe_SaveHeroStatus();
                }
            }
            if (Singleton_Achievement.Achievement_Get[14] == 0)
            {
                Singleton_Achievement.Achievement_Get[14] = 1;
                Singleton_Achievement.SaveAchievement_Get_(14);
                ShowAchievementGetTips(14);
            }
        }
        // Progress text and fraction track stars only. Example: 184 combined stars gives "184/230"
        // and 0.8, even if the level condition is not yet met.
        Singleton_Achievement.Achievement_Tracking[14] = (Data_Singleton.StarNum_Easy + Data_Singleton.StarNum_Hard + Data_Singleton.StarNum_Hell).ToString() + "/230";
        Singleton_Achievement.Achievement_TrackingData[14] = (float)(Data_Singleton.StarNum_Easy + Data_Singleton.StarNum_Hard + Data_Singleton.StarNum_Hell) / 230f;
    }

    /// <summary>
    /// Same structure as Detect_Achv_13, but over the six Medal_NotSeen arrays: it unlocks when
    /// every entry across all of them is 1.
    /// </summary>
    public static void Detect_Achv_16()
    {
        Singleton_Achievement.LoadAchievement_Get_(16);
        if (Singleton_Achievement.Achievement_Got[16] == 1 || Singleton_Achievement.Achievement_Get[16] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[16] = (Data_Singleton.Medal_NotSeen_Lvls_Easy.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell.Length + Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden.Length).ToString() + "/" + (Data_Singleton.Medal_NotSeen_Lvls_Easy.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell.Length + Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden.Length).ToString();
            Singleton_Achievement.Achievement_TrackingData[16] = 1f;
            return;
        }
        List_Character character = (List_Character)UnityEngine.Object.FindObjectOfType(typeof(List_Character));
        int num = 0;
        for (int i = 0; i < Data_Singleton.Medal_NotSeen_Lvls_Easy.Length; i++)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Easy[i] == 1)
            {
                num++;
            }
        }
        int num2 = 0;
        for (int j = 0; j < Data_Singleton.Medal_NotSeen_Lvls_Hard.Length; j++)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Hard[j] == 1)
            {
                num2++;
            }
        }
        int num3 = 0;
        for (int k = 0; k < Data_Singleton.Medal_NotSeen_Lvls_Hell.Length; k++)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Hell[k] == 1)
            {
                num3++;
            }
        }
        int num4 = 0;
        for (int l = 0; l < Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden.Length; l++)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden[l] == 1)
            {
                num4++;
            }
        }
        int num5 = 0;
        for (int m = 0; m < Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden.Length; m++)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden[m] == 1)
            {
                num5++;
            }
        }
        int num6 = 0;
        for (int n = 0; n < Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden.Length; n++)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden[n] == 1)
            {
                num6++;
            }
        }
        // Every entry in all six arrays must be 1, checked against their combined current length.
        if (num + num2 + num3 + num4 + num5 + num6 == Data_Singleton.Medal_NotSeen_Lvls_Easy.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell.Length + Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden.Length && Singleton_Achievement.Achievement_Get[16] == 0)
        {
            Singleton_Achievement.Achievement_Get[16] = 1;
            Singleton_Achievement.SaveAchievement_Get_(16);
            ShowAchievementGetTips(16);
        }
        Singleton_Achievement.Achievement_Tracking[16] = (num + num2 + num3 + num4 + num5 + num6).ToString() + "/" + (Data_Singleton.Medal_NotSeen_Lvls_Easy.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell.Length + Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden.Length).ToString();
        Singleton_Achievement.Achievement_TrackingData[16] = (float)(num + num2 + num3 + num4 + num5 + num6) / (float)(Data_Singleton.Medal_NotSeen_Lvls_Easy.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell.Length + Data_Singleton.Medal_NotSeen_Lvls_Easy_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hard_Hidden.Length + Data_Singleton.Medal_NotSeen_Lvls_Hell_Hidden.Length);
    }

    /// <summary>
    /// Records that a hero cleared a level, then re-checks that hero's achievements. heroName is
    /// matched to instance names carrying Unity's "(Clone)" suffix, so an object renamed or not
    /// instantiated from a prefab matches no case. Unmatched names return without recording
    /// anything. levelindex must be a valid index into the chosen array.
    /// </summary>
    public static void Detect_HeroBeatUpLvL(string heroName, int levelindex)
    {
        switch (heroName)
        {
            default:
                return;
            case "Chick_Dumb(Clone)":
                // Each case follows the same order: load that one index, set it to 1, save that
                // index, then run the checks, so the saved value is in place before counting.
                Singleton_Achievement.LoadChickDumb_BeatUp_(levelindex);
                Singleton_Achievement.ChickDumb_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickDumb_BeatUp_(levelindex);
                // The three checks split the array into blocks of 31: indices 0–30, 31–61 and
                // 62–92.
                Detect_Achv_17();
                Detect_Achv_18();
                Detect_Achv_19();
                return;
            case "Chick_Rocket(Clone)":
                Singleton_Achievement.LoadChickRocket_BeatUp_(levelindex);
                Singleton_Achievement.ChickRocket_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickRocket_BeatUp_(levelindex);
                Detect_Achv_20();
                Detect_Achv_21();
                Detect_Achv_22();
                return;
            case "Chick_Bomb(Clone)":
                Singleton_Achievement.LoadChickBomb_BeatUp_(levelindex);
                Singleton_Achievement.ChickBomb_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickBomb_BeatUp_(levelindex);
                Detect_Achv_23();
                Detect_Achv_24();
                Detect_Achv_25();
                return;
            case "Chick_Farty(Clone)":
                // The Chick_Farty name is stored in the ChickChuck arrays and feeds achievements
                // 26 to 28.
                Singleton_Achievement.LoadChickChuck_BeatUp_(levelindex);
                Singleton_Achievement.ChickChuck_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickChuck_BeatUp_(levelindex);
                Detect_Achv_26();
                Detect_Achv_27();
                Detect_Achv_28();
                return;
            case "Chick_MaMa(Clone)":
                Singleton_Achievement.LoadChickMaMa_BeatUp_(levelindex);
                Singleton_Achievement.ChickMaMa_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickMaMa_BeatUp_(levelindex);
                Detect_Achv_29();
                Detect_Achv_30();
                Detect_Achv_31();
                return;
            case "Chick_Invisiable(Clone)":
                Singleton_Achievement.LoadChickInvisiable_BeatUp_(levelindex);
                Singleton_Achievement.ChickInvisiable_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickInvisiable_BeatUp_(levelindex);
                Detect_Achv_32();
                Detect_Achv_33();
                Detect_Achv_34();
                return;
            // Chick_SuperX clears are saved, but no achievement check follows.
            case "Chick_SuperX(Clone)":
                Singleton_Achievement.LoadChickSuper_BeatUp_(levelindex);
                Singleton_Achievement.ChickSuper_BeatUp[levelindex] = 1;
                Singleton_Achievement.SaveChickSuper_BeatUp_(levelindex);
                return;
        }
    }

    /// <summary>
    /// Unlocks when all of ChickDumb_BeatUp indices 0–30 are 1. It reads in-memory values; on the
    /// Detect_HeroBeatUpLvL path, only the index just cleared was reloaded. Example: 12 set gives
    /// "12/31" and about 0.387.
    /// </summary>
    public static void Detect_Achv_17()
    {
        Singleton_Achievement.LoadAchievement_Get_(17);
        if (Singleton_Achievement.Achievement_Got[17] == 1 || Singleton_Achievement.Achievement_Get[17] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[17] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[17] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.ChickDumb_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[17] == 0)
        {
            Singleton_Achievement.Achievement_Get[17] = 1;
            Singleton_Achievement.SaveAchievement_Get_(17);
            ShowAchievementGetTips(17);
        }
        Singleton_Achievement.Achievement_Tracking[17] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[17] = (float)num / 31f;
    }

    /// <summary>
    /// Same check for ChickDumb_BeatUp indices 31–61, the second block of 31.
    /// </summary>
    public static void Detect_Achv_18()
    {
        Singleton_Achievement.LoadAchievement_Get_(18);
        if (Singleton_Achievement.Achievement_Got[18] == 1 || Singleton_Achievement.Achievement_Get[18] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[18] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[18] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.ChickDumb_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[18] == 0)
        {
            Singleton_Achievement.Achievement_Get[18] = 1;
            Singleton_Achievement.SaveAchievement_Get_(18);
            ShowAchievementGetTips(18);
        }
        Singleton_Achievement.Achievement_Tracking[18] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[18] = (float)num / 31f;
    }

    /// <summary>
    /// Same check for ChickDumb_BeatUp indices 62–92, so the array needs at least 93 entries.
    /// </summary>
    public static void Detect_Achv_19()
    {
        Singleton_Achievement.LoadAchievement_Get_(19);
        if (Singleton_Achievement.Achievement_Got[19] == 1 || Singleton_Achievement.Achievement_Get[19] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[19] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[19] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.ChickDumb_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[19] == 0)
        {
            Singleton_Achievement.Achievement_Get[19] = 1;
            Singleton_Achievement.SaveAchievement_Get_(19);
            ShowAchievementGetTips(19);
        }
        Singleton_Achievement.Achievement_Tracking[19] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[19] = (float)num / 31f;
    }

    /// <summary>
    /// ChickRocket_BeatUp block 0–30, using the same count-and-compare pattern as Detect_Achv_17.
    /// </summary>
    public static void Detect_Achv_20()
    {
        Singleton_Achievement.LoadAchievement_Get_(20);
        if (Singleton_Achievement.Achievement_Got[20] == 1 || Singleton_Achievement.Achievement_Get[20] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[20] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[20] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.ChickRocket_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[20] == 0)
        {
            Singleton_Achievement.Achievement_Get[20] = 1;
            Singleton_Achievement.SaveAchievement_Get_(20);
            ShowAchievementGetTips(20);
        }
        Singleton_Achievement.Achievement_Tracking[20] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[20] = (float)num / 31f;
    }

    /// <summary>
    /// ChickRocket_BeatUp block 31–61.
    /// </summary>
    public static void Detect_Achv_21()
    {
        Singleton_Achievement.LoadAchievement_Get_(21);
        if (Singleton_Achievement.Achievement_Got[21] == 1 || Singleton_Achievement.Achievement_Get[21] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[21] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[21] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.ChickRocket_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[21] == 0)
        {
            Singleton_Achievement.Achievement_Get[21] = 1;
            Singleton_Achievement.SaveAchievement_Get_(21);
            ShowAchievementGetTips(21);
        }
        Singleton_Achievement.Achievement_Tracking[21] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[21] = (float)num / 31f;
    }

    /// <summary>
    /// ChickRocket_BeatUp block 62–92.
    /// </summary>
    public static void Detect_Achv_22()
    {
        Singleton_Achievement.LoadAchievement_Get_(22);
        if (Singleton_Achievement.Achievement_Got[22] == 1 || Singleton_Achievement.Achievement_Get[22] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[22] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[22] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.ChickRocket_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[22] == 0)
        {
            Singleton_Achievement.Achievement_Get[22] = 1;
            Singleton_Achievement.SaveAchievement_Get_(22);
            ShowAchievementGetTips(22);
        }
        Singleton_Achievement.Achievement_Tracking[22] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[22] = (float)num / 31f;
    }

    /// <summary>
    /// ChickBomb_BeatUp block 0–30.
    /// </summary>
    public static void Detect_Achv_23()
    {
        Singleton_Achievement.LoadAchievement_Get_(23);
        if (Singleton_Achievement.Achievement_Got[23] == 1 || Singleton_Achievement.Achievement_Get[23] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[23] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[23] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.ChickBomb_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[23] == 0)
        {
            Singleton_Achievement.Achievement_Get[23] = 1;
            Singleton_Achievement.SaveAchievement_Get_(23);
            ShowAchievementGetTips(23);
        }
        Singleton_Achievement.Achievement_Tracking[23] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[23] = (float)num / 31f;
    }

    /// <summary>
    /// ChickBomb_BeatUp block 31–61.
    /// </summary>
    public static void Detect_Achv_24()
    {
        Singleton_Achievement.LoadAchievement_Get_(24);
        if (Singleton_Achievement.Achievement_Got[24] == 1 || Singleton_Achievement.Achievement_Get[24] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[24] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[24] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.ChickBomb_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[24] == 0)
        {
            Singleton_Achievement.Achievement_Get[24] = 1;
            Singleton_Achievement.SaveAchievement_Get_(24);
            ShowAchievementGetTips(24);
        }
        Singleton_Achievement.Achievement_Tracking[24] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[24] = (float)num / 31f;
    }

    /// <summary>
    /// ChickBomb_BeatUp block 62–92.
    /// </summary>
    public static void Detect_Achv_25()
    {
        Singleton_Achievement.LoadAchievement_Get_(25);
        if (Singleton_Achievement.Achievement_Got[25] == 1 || Singleton_Achievement.Achievement_Get[25] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[25] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[25] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.ChickBomb_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[25] == 0)
        {
            Singleton_Achievement.Achievement_Get[25] = 1;
            Singleton_Achievement.SaveAchievement_Get_(25);
            ShowAchievementGetTips(25);
        }
        Singleton_Achievement.Achievement_Tracking[25] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[25] = (float)num / 31f;
    }

    /// <summary>
    /// ChickChuck_BeatUp block 0–30, which Detect_HeroBeatUpLvL fills for the Chick_Farty object.
    /// </summary>
    public static void Detect_Achv_26()
    {
        Singleton_Achievement.LoadAchievement_Get_(26);
        if (Singleton_Achievement.Achievement_Got[26] == 1 || Singleton_Achievement.Achievement_Get[26] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[26] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[26] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.ChickChuck_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[26] == 0)
        {
            Singleton_Achievement.Achievement_Get[26] = 1;
            Singleton_Achievement.SaveAchievement_Get_(26);
            ShowAchievementGetTips(26);
        }
        Singleton_Achievement.Achievement_Tracking[26] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[26] = (float)num / 31f;
    }

    /// <summary>
    /// ChickChuck_BeatUp block 31–61.
    /// </summary>
    public static void Detect_Achv_27()
    {
        Singleton_Achievement.LoadAchievement_Get_(27);
        if (Singleton_Achievement.Achievement_Got[27] == 1 || Singleton_Achievement.Achievement_Get[27] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[27] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[27] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.ChickChuck_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[27] == 0)
        {
            Singleton_Achievement.Achievement_Get[27] = 1;
            Singleton_Achievement.SaveAchievement_Get_(27);
            ShowAchievementGetTips(27);
        }
        Singleton_Achievement.Achievement_Tracking[27] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[27] = (float)num / 31f;
    }

    /// <summary>
    /// ChickChuck_BeatUp block 62–92.
    /// </summary>
    public static void Detect_Achv_28()
    {
        Singleton_Achievement.LoadAchievement_Get_(28);
        if (Singleton_Achievement.Achievement_Got[28] == 1 || Singleton_Achievement.Achievement_Get[28] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[28] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[28] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.ChickChuck_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[28] == 0)
        {
            Singleton_Achievement.Achievement_Get[28] = 1;
            Singleton_Achievement.SaveAchievement_Get_(28);
            ShowAchievementGetTips(28);
        }
        Singleton_Achievement.Achievement_Tracking[28] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[28] = (float)num / 31f;
    }

    /// <summary>
    /// ChickMaMa_BeatUp block 0–30.
    /// </summary>
    public static void Detect_Achv_29()
    {
        Singleton_Achievement.LoadAchievement_Get_(29);
        if (Singleton_Achievement.Achievement_Got[29] == 1 || Singleton_Achievement.Achievement_Get[29] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[29] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[29] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.ChickMaMa_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[29] == 0)
        {
            Singleton_Achievement.Achievement_Get[29] = 1;
            Singleton_Achievement.SaveAchievement_Get_(29);
            ShowAchievementGetTips(29);
        }
        Singleton_Achievement.Achievement_Tracking[29] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[29] = (float)num / 31f;
    }

    /// <summary>
    /// ChickMaMa_BeatUp block 31–61.
    /// </summary>
    public static void Detect_Achv_30()
    {
        Singleton_Achievement.LoadAchievement_Get_(30);
        if (Singleton_Achievement.Achievement_Got[30] == 1 || Singleton_Achievement.Achievement_Get[30] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[30] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[30] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.ChickMaMa_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[30] == 0)
        {
            Singleton_Achievement.Achievement_Get[30] = 1;
            Singleton_Achievement.SaveAchievement_Get_(30);
            ShowAchievementGetTips(30);
        }
        Singleton_Achievement.Achievement_Tracking[30] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[30] = (float)num / 31f;
    }

    /// <summary>
    /// ChickMaMa_BeatUp block 62–92.
    /// </summary>
    public static void Detect_Achv_31()
    {
        Singleton_Achievement.LoadAchievement_Get_(31);
        if (Singleton_Achievement.Achievement_Got[31] == 1 || Singleton_Achievement.Achievement_Get[31] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[31] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[31] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.ChickMaMa_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[31] == 0)
        {
            Singleton_Achievement.Achievement_Get[31] = 1;
            Singleton_Achievement.SaveAchievement_Get_(31);
            ShowAchievementGetTips(31);
        }
        Singleton_Achievement.Achievement_Tracking[31] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[31] = (float)num / 31f;
    }

    /// <summary>
    /// ChickInvisiable_BeatUp block 0–30.
    /// </summary>
    public static void Detect_Achv_32()
    {
        Singleton_Achievement.LoadAchievement_Get_(32);
        if (Singleton_Achievement.Achievement_Got[32] == 1 || Singleton_Achievement.Achievement_Get[32] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[32] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[32] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.ChickInvisiable_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[32] == 0)
        {
            Singleton_Achievement.Achievement_Get[32] = 1;
            Singleton_Achievement.SaveAchievement_Get_(32);
            ShowAchievementGetTips(32);
        }
        Singleton_Achievement.Achievement_Tracking[32] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[32] = (float)num / 31f;
    }

    /// <summary>
    /// ChickInvisiable_BeatUp block 31–61.
    /// </summary>
    public static void Detect_Achv_33()
    {
        Singleton_Achievement.LoadAchievement_Get_(33);
        if (Singleton_Achievement.Achievement_Got[33] == 1 || Singleton_Achievement.Achievement_Get[33] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[33] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[33] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.ChickInvisiable_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[33] == 0)
        {
            Singleton_Achievement.Achievement_Get[33] = 1;
            Singleton_Achievement.SaveAchievement_Get_(33);
            ShowAchievementGetTips(33);
        }
        Singleton_Achievement.Achievement_Tracking[33] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[33] = (float)num / 31f;
    }

    /// <summary>
    /// ChickInvisiable_BeatUp block 62–92.
    /// </summary>
    public static void Detect_Achv_34()
    {
        Singleton_Achievement.LoadAchievement_Get_(34);
        if (Singleton_Achievement.Achievement_Got[34] == 1 || Singleton_Achievement.Achievement_Get[34] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[34] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[34] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.ChickInvisiable_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[34] == 0)
        {
            Singleton_Achievement.Achievement_Get[34] = 1;
            Singleton_Achievement.SaveAchievement_Get_(34);
            ShowAchievementGetTips(34);
        }
        Singleton_Achievement.Achievement_Tracking[34] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[34] = (float)num / 31f;
    }

    /// <summary>
    /// Uses the same 31-entry block pattern, but over NoItemUse_BeatUp indices 0–30. That array is
    /// only read in this file, and none of these three checks is called here.
    /// </summary>
    public static void Detect_Achv_35()
    {
        Singleton_Achievement.LoadAchievement_Get_(35);
        if (Singleton_Achievement.Achievement_Got[35] == 1 || Singleton_Achievement.Achievement_Get[35] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[35] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[35] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < 31; i++)
        {
            if (Singleton_Achievement.NoItemUse_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[35] == 0)
        {
            Singleton_Achievement.Achievement_Get[35] = 1;
            Singleton_Achievement.SaveAchievement_Get_(35);
            ShowAchievementGetTips(35);
        }
        Singleton_Achievement.Achievement_Tracking[35] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[35] = (float)num / 31f;
    }

    /// <summary>
    /// NoItemUse_BeatUp block 31–61.
    /// </summary>
    public static void Detect_Achv_36()
    {
        Singleton_Achievement.LoadAchievement_Get_(36);
        if (Singleton_Achievement.Achievement_Got[36] == 1 || Singleton_Achievement.Achievement_Get[36] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[36] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[36] = 1f;
            return;
        }
        int num = 0;
        for (int i = 31; i < 62; i++)
        {
            if (Singleton_Achievement.NoItemUse_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[36] == 0)
        {
            Singleton_Achievement.Achievement_Get[36] = 1;
            Singleton_Achievement.SaveAchievement_Get_(36);
            ShowAchievementGetTips(36);
        }
        Singleton_Achievement.Achievement_Tracking[36] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[36] = (float)num / 31f;
    }

    /// <summary>
    /// NoItemUse_BeatUp block 62–92.
    /// </summary>
    public static void Detect_Achv_37()
    {
        Singleton_Achievement.LoadAchievement_Get_(37);
        if (Singleton_Achievement.Achievement_Got[37] == 1 || Singleton_Achievement.Achievement_Get[37] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[37] = "31/31";
            Singleton_Achievement.Achievement_TrackingData[37] = 1f;
            return;
        }
        int num = 0;
        for (int i = 62; i < 93; i++)
        {
            if (Singleton_Achievement.NoItemUse_BeatUp[i] == 1)
            {
                num++;
            }
        }
        if (num == 31 && Singleton_Achievement.Achievement_Get[37] == 0)
        {
            Singleton_Achievement.Achievement_Get[37] = 1;
            Singleton_Achievement.SaveAchievement_Get_(37);
            ShowAchievementGetTips(37);
        }
        Singleton_Achievement.Achievement_Tracking[37] = num.ToString() + "/31";
        Singleton_Achievement.Achievement_TrackingData[37] = (float)num / 31f;
    }

    /// <summary>
    /// The caller supplies the day count, and the achievement unlocks at 7 or more. Example: 3
    /// gives "3/7" and about 0.43. The value is not capped, so a call that unlocks with 9 writes
    /// "9/7"; the next call takes the earned path and shows "7/7".
    /// </summary>
    public static void Detect_Achv_40(int signedDays)
    {
        Singleton_Achievement.LoadAchievement_Get_(40);
        if (Singleton_Achievement.Achievement_Got[40] == 1 || Singleton_Achievement.Achievement_Get[40] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[40] = "7/7";
            Singleton_Achievement.Achievement_TrackingData[40] = 1f;
            return;
        }
        if (signedDays >= 7 && Singleton_Achievement.Achievement_Get[40] == 0)
        {
            Singleton_Achievement.Achievement_Get[40] = 1;
            Singleton_Achievement.SaveAchievement_Get_(40);
            ShowAchievementGetTips(40);
        }
        Singleton_Achievement.Achievement_Tracking[40] = signedDays.ToString() + "/7";
        Singleton_Achievement.Achievement_TrackingData[40] = (float)signedDays / 7f;
    }

    /// <summary>
    /// Each of four kill-cause flags adds one only when it equals exactly 1. All four are needed.
    /// Example: saw and fire only gives "2/4" and 0.5.
    /// </summary>
    public static void Detect_Achv_43()
    {
        Singleton_Achievement.LoadAchievement_Get_(43);
        if (Singleton_Achievement.Achievement_Got[43] == 1 || Singleton_Achievement.Achievement_Get[43] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[43] = "4/4";
            Singleton_Achievement.Achievement_TrackingData[43] = 1f;
            return;
        }
        int num = 0;
        if (Singleton_Achievement.Kill_By_Saw == 1)
        {
            num++;
        }
        if (Singleton_Achievement.Kill_By_Fire == 1)
        {
            num++;
        }
        if (Singleton_Achievement.Kill_By_Monster == 1)
        {
            num++;
        }
        if (Singleton_Achievement.Kill_By_Thorn == 1)
        {
            num++;
        }
        if (num == 4 && Singleton_Achievement.Achievement_Get[43] == 0)
        {
            Singleton_Achievement.Achievement_Get[43] = 1;
            Singleton_Achievement.SaveAchievement_Get_(43);
            ShowAchievementGetTips(43);
        }
        Singleton_Achievement.Achievement_Tracking[43] = num.ToString() + "/4";
        Singleton_Achievement.Achievement_TrackingData[43] = (float)num / 4f;
    }

    /// <summary>
    /// Counts entries equal to 1 across the whole NoChick_NoCoin array, but unlocks only at exactly
    /// 93 and always divides by 93, whatever the array's length.
    /// </summary>
    public static void Detect_Achv_44()
    {
        Singleton_Achievement.LoadAchievement_Get_(44);
        if (Singleton_Achievement.Achievement_Got[44] == 1 || Singleton_Achievement.Achievement_Get[44] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[44] = "93/93";
            Singleton_Achievement.Achievement_TrackingData[44] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Singleton_Achievement.NoChick_NoCoin.Length; i++)
        {
            if (Singleton_Achievement.NoChick_NoCoin[i] == 1)
            {
                num++;
            }
        }
        if (num == 93 && Singleton_Achievement.Achievement_Get[44] == 0)
        {
            Singleton_Achievement.Achievement_Get[44] = 1;
            Singleton_Achievement.SaveAchievement_Get_(44);
            ShowAchievementGetTips(44);
        }
        Singleton_Achievement.Achievement_Tracking[44] = num.ToString() + "/93";
        Singleton_Achievement.Achievement_TrackingData[44] = (float)num / 93f;
    }

    /// <summary>
    /// Compares the bomb-skill use count against 50. Once earned, the text keeps showing the real
    /// count, for example "63/50", while the fraction is fixed at 1.
    /// </summary>
    public static void Detect_Achv_45()
    {
        Singleton_Achievement.LoadAchievement_Get_(45);
        if (Singleton_Achievement.Achievement_Got[45] == 1 || Singleton_Achievement.Achievement_Get[45] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[45] = Singleton_Achievement.SkillUse_Bomb.ToString() + "/50";
            Singleton_Achievement.Achievement_TrackingData[45] = 1f;
            return;
        }
        if (Singleton_Achievement.SkillUse_Bomb >= 50 && Singleton_Achievement.Achievement_Get[45] == 0)
        {
            Singleton_Achievement.Achievement_Get[45] = 1;
            Singleton_Achievement.SaveAchievement_Get_(45);
            ShowAchievementGetTips(45);
        }
        Singleton_Achievement.Achievement_Tracking[45] = Singleton_Achievement.SkillUse_Bomb.ToString() + "/50";
        Singleton_Achievement.Achievement_TrackingData[45] = (float)Singleton_Achievement.SkillUse_Bomb / 50f;
    }

    /// <summary>
    /// Adds up the set hidden levels across all three difficulties and unlocks when every entry is
    /// 1. The text and fraction use a fixed 15 rather than the combined length.
    /// </summary>
    public static void Detect_Achv_46()
    {
        Singleton_Achievement.LoadAchievement_Get_(46);
        if (Singleton_Achievement.Achievement_Got[46] == 1 || Singleton_Achievement.Achievement_Get[46] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[46] = "15/15";
            Singleton_Achievement.Achievement_TrackingData[46] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Data_Singleton.unlockedLvl_EasyHidden.Length; i++)
        {
            if (Data_Singleton.unlockedLvl_EasyHidden[i] == 1)
            {
                num++;
            }
        }
        for (int j = 0; j < Data_Singleton.unlockedLvl_HardHidden.Length; j++)
        {
            if (Data_Singleton.unlockedLvl_HardHidden[j] == 1)
            {
                num++;
            }
        }
        for (int k = 0; k < Data_Singleton.unlockedLvl_HellHidden.Length; k++)
        {
            if (Data_Singleton.unlockedLvl_HellHidden[k] == 1)
            {
                num++;
            }
        }
        // The goal is the combined current length of the three hidden arrays, not the 15 used for
        // display.
        if (num >= Data_Singleton.unlockedLvl_EasyHidden.Length + Data_Singleton.unlockedLvl_HardHidden.Length + Data_Singleton.unlockedLvl_HellHidden.Length && Singleton_Achievement.Achievement_Get[46] == 0)
        {
            Singleton_Achievement.Achievement_Get[46] = 1;
            Singleton_Achievement.SaveAchievement_Get_(46);
            ShowAchievementGetTips(46);
        }
        Singleton_Achievement.Achievement_Tracking[46] = num.ToString() + "/15";
        Singleton_Achievement.Achievement_TrackingData[46] = (float)num / 15f;
    }

    /// <summary>
    /// Unlocks when every AllChick_AllCoin_PuzzleLvl entry is 1, and displays the count over a
    /// fixed 6. An empty array passes the &gt;= test at 0 and unlocks.
    /// </summary>
    public static void Detect_Achv_47()
    {
        Singleton_Achievement.LoadAchievement_Get_(47);
        if (Singleton_Achievement.Achievement_Got[47] == 1 || Singleton_Achievement.Achievement_Get[47] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[47] = "6/6";
            Singleton_Achievement.Achievement_TrackingData[47] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Singleton_Achievement.AllChick_AllCoin_PuzzleLvl.Length; i++)
        {
            if (Singleton_Achievement.AllChick_AllCoin_PuzzleLvl[i] == 1)
            {
                num++;
            }
        }
        if (num >= Singleton_Achievement.AllChick_AllCoin_PuzzleLvl.Length && Singleton_Achievement.Achievement_Get[47] == 0)
        {
            Singleton_Achievement.Achievement_Get[47] = 1;
            Singleton_Achievement.SaveAchievement_Get_(47);
            ShowAchievementGetTips(47);
        }
        Singleton_Achievement.Achievement_Tracking[47] = num.ToString() + "/6";
        Singleton_Achievement.Achievement_TrackingData[47] = (float)num / 6f;
    }

    /// <summary>
    /// Same all-entries rule for GameTimeLimited_TriggerLevel, displayed over a fixed 3. Example:
    /// two set gives "2/3" and about 0.667.
    /// </summary>
    public static void Detect_Achv_48()
    {
        Singleton_Achievement.LoadAchievement_Get_(48);
        if (Singleton_Achievement.Achievement_Got[48] == 1 || Singleton_Achievement.Achievement_Get[48] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[48] = "3/3";
            Singleton_Achievement.Achievement_TrackingData[48] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Singleton_Achievement.GameTimeLimited_TriggerLevel.Length; i++)
        {
            if (Singleton_Achievement.GameTimeLimited_TriggerLevel[i] == 1)
            {
                num++;
            }
        }
        if (num >= Singleton_Achievement.GameTimeLimited_TriggerLevel.Length && Singleton_Achievement.Achievement_Get[48] == 0)
        {
            Singleton_Achievement.Achievement_Get[48] = 1;
            Singleton_Achievement.SaveAchievement_Get_(48);
            ShowAchievementGetTips(48);
        }
        Singleton_Achievement.Achievement_Tracking[48] = num.ToString() + "/3";
        Singleton_Achievement.Achievement_TrackingData[48] = (float)num / 3f;
    }

    /// <summary>
    /// Same all-entries rule for GameTimeLimited_PortalLevel, displayed over a fixed 3, recorded
    /// under index 49.
    /// </summary>
    public static void Detect_Achv_49()
    {
        Singleton_Achievement.LoadAchievement_Get_(49);
        if (Singleton_Achievement.Achievement_Got[49] == 1 || Singleton_Achievement.Achievement_Get[49] == 1)
        {
            Singleton_Achievement.Achievement_Tracking[49] = "3/3";
            Singleton_Achievement.Achievement_TrackingData[49] = 1f;
            return;
        }
        int num = 0;
        for (int i = 0; i < Singleton_Achievement.GameTimeLimited_PortalLevel.Length; i++)
        {
            if (Singleton_Achievement.GameTimeLimited_PortalLevel[i] == 1)
            {
                num++;
            }
        }
        if (num >= Singleton_Achievement.GameTimeLimited_PortalLevel.Length && Singleton_Achievement.Achievement_Get[49] == 0)
        {
            Singleton_Achievement.Achievement_Get[49] = 1;
            Singleton_Achievement.SaveAchievement_Get_(49);
            ShowAchievementGetTips(49);
        }
        Singleton_Achievement.Achievement_Tracking[49] = num.ToString() + "/3";
        Singleton_Achievement.Achievement_TrackingData[49] = (float)num / 3f;
    }
}
