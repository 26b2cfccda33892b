/*
 * Turns the in-memory progress held in Data_Singleton and Singleton_GameCurrency into strings, one
 * method for each PlayerPrefs key, so that a caller saves only the part that changed. Lists are
 * joined with ',' and groups with '*', which is the layout that ParseInts and LoadStars split
 * again.
 */
using UnityEngine;

/// <summary>
/// Local save, used by GameManager when no ServeLogin is there: each Rcd_ stores in PlayerPrefs
/// the value its GameServe_Save sends, under the server's key and in its format, so that
/// Data_Singleton.LoadAllOfSingletonData loads it back after a restart. Times are the current
/// values, where the server would take its own time.
/// </summary>
public class DataSave {

    public static void Rcd_crrtCurrency() {
        // The order is life, coin, diamond; LoadAllOfSingletonData reads them back as items 0, 1
        // and 2.
        PlayerPrefs.SetString("crrtCurrency", Singleton_GameCurrency.crrtLife + "," + Singleton_GameCurrency.crrtCoin + "," + Singleton_GameCurrency.crrtDiamond);
    }

    public static void Rcd_SkillStatus() {
        // Each hero gives "speed,cooldown,power" and heroes are joined with '*', so two heroes
        // give "2,1,0*0,0,0"; LevelOfHeroInfo must be set before this runs, and loading rebuilds
        // the array to this many heroes.
        string value = "";
        for (int i = 0; i < Data_Singleton.LevelOfHeroInfo.Length; i++) {
            LevelOfHero hero = Data_Singleton.LevelOfHeroInfo[i];
            value += (i > 0 ? "*" : "") + hero.Level_MoveSpeed + "," + hero.Level_CoolDown + "," + hero.Level_SkillPower;
        }
        PlayerPrefs.SetString("SkillStatus", value);
    }

    public static void Rcd_HeroStatus() {
        PlayerPrefs.SetString("HeroStatus", Join(Data_Singleton.HeroUnlocked));
    }

    public static void Rcd_ItemStatus() {
        PlayerPrefs.SetString("ItemStatus", Join(Data_Singleton.itemSkillNumber));
    }

    public static void Rcd_deathTime() {
        PlayerPrefs.SetString("deathTime", Singleton_GameCurrency.systemTime_DeadTimeValue);
    }

    public static void Rcd_cannonTime() {
        PlayerPrefs.SetString("cannonTime", Singleton_GameCurrency.systemTime_PlayCannonLvl);
    }

    public static void Rcd_parkourTime() {
        PlayerPrefs.SetString("parkourTime", Singleton_GameCurrency.systemTime_PlayPaukourLvl);
    }

    public static void Rcd_signupTime() {
        PlayerPrefs.SetString("signupTime", Singleton_GameCurrency.signUp_LatestDayValue);
    }

    public static void Rcd_signedDays() {
        // Stored with SetInt, unlike the other keys here, so it must be read back with GetInt, as
        // LoadAllOfSingletonData does.
        PlayerPrefs.SetInt("signedDays", Singleton_GameCurrency.SignedDays);
    }

    public static void Rcd_unlocklevelnormal() {
        // Three numbers in mode order: Easy, Hard, Hell.
        PlayerPrefs.SetString("unlocklevelnormal", Data_Singleton.unlockedLvl_Easy + "," + Data_Singleton.unlockedLvl_Hard + "," + Data_Singleton.unlockedLvl_Hell);
    }

    public static void Rcd_unlocklevelhiddeneasy() {
        PlayerPrefs.SetString("unlocklevelhiddeneasy", Join(Data_Singleton.unlockedLvl_EasyHidden));
    }

    public static void Rcd_unlocklevelhiddenhard() {
        PlayerPrefs.SetString("unlocklevelhiddenhard", Join(Data_Singleton.unlockedLvl_HardHidden));
    }

    public static void Rcd_unlocklevelhiddenhell() {
        PlayerPrefs.SetString("unlocklevelhiddenhell", Join(Data_Singleton.unlockedLvl_HellHidden));
    }

    public static void Rcd_StarStatusEasyNormal() {
        // Writes all a slots, then all b slots, then all c slots; with two levels, a = {1,1}, b =
        // {1,0} and c = {0,0} give "1,1*1,0*0,0", and LoadStars needs all three groups back.
        PlayerPrefs.SetString("StarStatusEasyNormal", Stars(Data_Singleton.Star_a_Lvls_Easy, Data_Singleton.Star_b_Lvls_Easy, Data_Singleton.Star_c_Lvls_Easy));
    }

    public static void Rcd_StarStatusHardNormal() {
        PlayerPrefs.SetString("StarStatusHardNormal", Stars(Data_Singleton.Star_a_Lvls_Hard, Data_Singleton.Star_b_Lvls_Hard, Data_Singleton.Star_c_Lvls_Hard));
    }

    public static void Rcd_StarStatusHellNormal() {
        PlayerPrefs.SetString("StarStatusHellNormal", Stars(Data_Singleton.Star_a_Lvls_Hell, Data_Singleton.Star_b_Lvls_Hell, Data_Singleton.Star_c_Lvls_Hell));
    }

    public static void Rcd_StarStatusEasyHidden() {
        PlayerPrefs.SetString("StarStatusEasyHidden", Stars(Data_Singleton.Star_a_Lvls_Easy_Hidden, Data_Singleton.Star_b_Lvls_Easy_Hidden, Data_Singleton.Star_c_Lvls_Easy_Hidden));
    }

    public static void Rcd_StarStatusHardHidden() {
        PlayerPrefs.SetString("StarStatusHardHidden", Stars(Data_Singleton.Star_a_Lvls_Hard_Hidden, Data_Singleton.Star_b_Lvls_Hard_Hidden, Data_Singleton.Star_c_Lvls_Hard_Hidden));
    }

    public static void Rcd_StarStatusHellHidden() {
        PlayerPrefs.SetString("StarStatusHellHidden", Stars(Data_Singleton.Star_a_Lvls_Hell_Hidden, Data_Singleton.Star_b_Lvls_Hell_Hidden, Data_Singleton.Star_c_Lvls_Hell_Hidden));
    }

    private static string Stars(int[] a, int[] b, int[] c) {
        return Join(a) + "*" + Join(b) + "*" + Join(c);
    }

    private static string Join(int[] values) {
        // Writes the values in index order with no spaces, the form ParseInts reads; after a
        // reload, each array is as long as the list saved here.
        return string.Join(",", values);
    }
}
