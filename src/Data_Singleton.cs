/*
 * Holds every piece of progress as a public static, so any scene reads and writes it directly and
 * nothing resets it between scenes. Counting stars walks the slot arrays of one mode. Loading
 * reads each PlayerPrefs key that DataSave writes, parses it into new arrays, and then has the
 * currency and achievement singletons load their own data. Only uid, the unlocked mode and the two
 * reward-level records are saved here, each under a key named after its field.
 */
using UnityEngine;

/// <summary>
/// Static store of the player's progress, shared by every scene: unlocked levels and the three
/// stars of each level, 26 levels and 5 hidden levels a mode, heroes and items, the account. A
/// star slot holds 1 when the star is won. DataSave writes it to PlayerPrefs when no server is
/// there, and LoadAllOfSingletonData reads it back.
/// </summary>
public class Data_Singleton {

    public static bool b_Logo_DumbChicken = true;
    public static bool b_runPlatform_iphone = false;
    public static bool b_TVPlatform = false;
    public static bool b_ShowItemPurchasMenu = false; //back from a level: reopen its panel
    public static bool b_BackFromGameToMainMenu = false;

    public static int AdInterstitialIndex = 0; //an interstitial is due when not 0
    public static int AdVideoIndex = 0; //last video-ad provider: 1 UnityAds, 2 iOS, 4 Chartboost

    //account
    public static string uid = string.Empty; //"to_" + device id for a guest, "36_"/"xm_" for a third-party account
    public static ThirdPartSelector.ThirdPart thirdPart = ThirdPartSelector.ThirdPart.p_Backup;
    public static bool ThirdPart_firstSign = false;
    public static string username = string.Empty;
    public static string AppId;
    public static string AppKey;

    //heroes and items
    public static int[] HeroUnlocked = new int[] { 1, 0, 0, 0, 0, 0, 0 };
    /// <summary>
    /// Has no initial value, so it stays null unless LoadAllOfSingletonData finds SkillStatus or
    /// other code assigns it.
    /// </summary>
    public static LevelOfHero[] LevelOfHeroInfo;
    /// <summary>
    /// Eight item counts by default; a loaded ItemStatus replaces the array with as many counts as
    /// the saved list holds.
    /// </summary>
    public static int[] itemSkillNumber = new int[8];
    public static int[] selectedItemSkillIndex;
    public static int selectedHeroIndex = 0;

    //the level picked on the map
    public static int selectedCurrentLevelMode;
    public static int selectedCurrentLevelIndex;
    public static int selectedCurrentSndryLevelIndex;

    public static int unlockLevelMode = 0; //0 easy, 1 hard unlocked, 2 hell unlocked

    //best records of the reward levels, and the best score of each level for the leaderboard
    public static int MaxRound_Cannon = 0;
    public static int MaxDistance_Paukour = 0;
    public static int[] Score_All = new int[93];
    public static int[] unlockedLvl_EasyHidden = new int[5];
    public static int[] unlockedLvl_HardHidden = new int[5];
    public static int[] unlockedLvl_HellHidden = new int[5];

    //medals of each level: all chicks saved, never seen
    public static int[] Medal_AllChick_Lvls_Easy = new int[26];
    public static int[] Medal_AllChick_Lvls_Hard = new int[26];
    public static int[] Medal_AllChick_Lvls_Hell = new int[26];
    public static int[] Medal_AllChick_Lvls_Easy_Hidden = new int[5];
    public static int[] Medal_AllChick_Lvls_Hard_Hidden = new int[5];
    public static int[] Medal_AllChick_Lvls_Hell_Hidden = new int[5];
    public static int[] Medal_NotSeen_Lvls_Easy = new int[26];
    public static int[] Medal_NotSeen_Lvls_Hard = new int[26];
    public static int[] Medal_NotSeen_Lvls_Hell = new int[26];
    public static int[] Medal_NotSeen_Lvls_Easy_Hidden = new int[5];
    public static int[] Medal_NotSeen_Lvls_Hard_Hidden = new int[5];
    public static int[] Medal_NotSeen_Lvls_Hell_Hidden = new int[5];

    //the furthest unlocked level of each mode; 0 leaves only the first level
    public static int unlockedLvl_Easy = 0;
    public static int unlockedLvl_Hard = 0;
    public static int unlockedLvl_Hell = 0;

    /// <summary>
    /// Each level has one slot in each of a, b and c, so a level's three stars sit at the same
    /// index in three arrays.
    /// </summary>
    public static int[] Star_a_Lvls_Easy = new int[26];
    public static int[] Star_b_Lvls_Easy = new int[26];
    public static int[] Star_c_Lvls_Easy = new int[26];
    public static int[] Star_a_Lvls_Hard = new int[26];
    public static int[] Star_b_Lvls_Hard = new int[26];
    public static int[] Star_c_Lvls_Hard = new int[26];
    public static int[] Star_a_Lvls_Hell = new int[26];
    public static int[] Star_b_Lvls_Hell = new int[26];
    public static int[] Star_c_Lvls_Hell = new int[26];

    public static int[] Star_a_Lvls_Easy_Hidden = new int[5];
    public static int[] Star_b_Lvls_Easy_Hidden = new int[5];
    public static int[] Star_c_Lvls_Easy_Hidden = new int[5];
    public static int[] Star_a_Lvls_Hard_Hidden = new int[5];
    public static int[] Star_b_Lvls_Hard_Hidden = new int[5];
    public static int[] Star_c_Lvls_Hard_Hidden = new int[5];
    public static int[] Star_a_Lvls_Hell_Hidden = new int[5];
    public static int[] Star_b_Lvls_Hell_Hidden = new int[5];
    public static int[] Star_c_Lvls_Hell_Hidden = new int[5];

    //stars won in each mode, hidden levels included; set by CaculateStarNum_*
    public static int StarNum_Easy;
    public static int StarNum_Hard;
    public static int StarNum_Hell;

    /// <summary>
    /// StarNum_Easy changes only when this runs, so it has to be called again after any Easy star
    /// changes.
    /// </summary>
    public static void CaculateStarNum_Easy() {
        StarNum_Easy = CountStars(Star_a_Lvls_Easy, Star_b_Lvls_Easy, Star_c_Lvls_Easy, Star_a_Lvls_Easy_Hidden, Star_b_Lvls_Easy_Hidden, Star_c_Lvls_Easy_Hidden);
    }

    public static void CaculateStarNum_Hard() {
        StarNum_Hard = CountStars(Star_a_Lvls_Hard, Star_b_Lvls_Hard, Star_c_Lvls_Hard, Star_a_Lvls_Hard_Hidden, Star_b_Lvls_Hard_Hidden, Star_c_Lvls_Hard_Hidden);
    }

    public static void CaculateStarNum_Hell() {
        StarNum_Hell = CountStars(Star_a_Lvls_Hell, Star_b_Lvls_Hell, Star_c_Lvls_Hell, Star_a_Lvls_Hell_Hidden, Star_b_Lvls_Hell_Hidden, Star_c_Lvls_Hell_Hidden);
    }

    /// <summary>
    /// For example, a mode in which two levels have all three stars and one hidden level has one
    /// star gives 2 × 3 + 1 = 7; the most a mode can reach is 3 × 26 + 3 × 5 = 93.
    /// </summary>
    private static int CountStars(params int[][] stars) {
        int num = 0;
        foreach (int[] slots in stars) {
            foreach (int star in slots) {
                // Only a value of exactly 1 counts as a won star; any other value is skipped.
                if (star == 1) {
                    num++;
                }
            }
        }
        return num;
    }

    public static void LoadUid() {
        // The current value is the default, so with no saved uid the field is left as it is.
        uid = PlayerPrefs.GetString("uid", uid);
    }

    public static void SaveUid() {
        PlayerPrefs.SetString("uid", uid);
    }

    public static void SaveMaxRound_Cannon() {
        // These records use keys of their own, apart from DataSave's keys; LoadAllOfSingletonData
        // reads them back with GetInt.
        PlayerPrefs.SetInt("MaxRound_Cannon", MaxRound_Cannon);
    }

    public static void SaveMaxDistance_Paukour() {
        PlayerPrefs.SetInt("MaxDistance_Paukour", MaxDistance_Paukour);
    }

    public static void LoadUnlockLevelMode() {
        unlockLevelMode = PlayerPrefs.GetInt("unlockLevelMode", unlockLevelMode);
    }

    public static void SaveUnlockLevelMode() {
        PlayerPrefs.SetInt("unlockLevelMode", unlockLevelMode);
    }

    /// <summary>
    /// Wipes every PlayerPrefs key, as the other singletons do. Static fields keep their
    /// in-memory values until they are set again.
    /// </summary>
    public static void DeleteAllData() {
        PlayerPrefs.DeleteAll();
        Debug.Log("Delete all data");
    }

    /// <summary>
    /// Loads back all that DataSave stores, in the server's formats, the reward levels' records,
    /// and the counters and achievements of the other singletons. A key never saved leaves its field unchanged.
    /// </summary>
    public static void LoadAllOfSingletonData() {
        // A missing key keeps the three current values; a saved value must hold at least three
        // numbers, or the reads below throw.
        int[] currency = LoadInts("crrtCurrency", ',', new int[] { Singleton_GameCurrency.crrtLife, Singleton_GameCurrency.crrtCoin, Singleton_GameCurrency.crrtDiamond });
        Singleton_GameCurrency.crrtLife = currency[0];
        Singleton_GameCurrency.crrtCoin = currency[1];
        Singleton_GameCurrency.crrtDiamond = currency[2];

        // A missing key returns the field's own value, so that field is left unchanged.
        Singleton_GameCurrency.systemTime_DeadTimeValue = PlayerPrefs.GetString("deathTime", Singleton_GameCurrency.systemTime_DeadTimeValue);
        Singleton_GameCurrency.systemTime_PlayCannonLvl = PlayerPrefs.GetString("cannonTime", Singleton_GameCurrency.systemTime_PlayCannonLvl);
        Singleton_GameCurrency.systemTime_PlayPaukourLvl = PlayerPrefs.GetString("parkourTime", Singleton_GameCurrency.systemTime_PlayPaukourLvl);
        Singleton_GameCurrency.signUp_LatestDayValue = PlayerPrefs.GetString("signupTime", Singleton_GameCurrency.signUp_LatestDayValue);
        Singleton_GameCurrency.SignedDays = PlayerPrefs.GetInt("signedDays", Singleton_GameCurrency.SignedDays);

        // When the key is present, the saved list replaces the array and its length follows the
        // stored string: "1,1,0" would leave HeroUnlocked with 3 entries instead of 7.
        HeroUnlocked = LoadInts("HeroStatus", ',', HeroUnlocked);
        itemSkillNumber = LoadInts("ItemStatus", ',', itemSkillNumber);
        // Unlike the other keys, this one has no default to fall back on; without it
        // LevelOfHeroInfo is left untouched. Each '*' group becomes a new LevelOfHero, so the
        // array length equals the saved hero count, and each group needs three numbers.
        if (PlayerPrefs.HasKey("SkillStatus")) {
            string[] heroes = PlayerPrefs.GetString("SkillStatus").Split('*');
            LevelOfHeroInfo = new LevelOfHero[heroes.Length];
            for (int i = 0; i < heroes.Length; i++) {
                int[] levels = ParseInts(heroes[i], ',');
                LevelOfHeroInfo[i] = new LevelOfHero();
                LevelOfHeroInfo[i].Level_MoveSpeed = levels[0];
                LevelOfHeroInfo[i].Level_CoolDown = levels[1];
                LevelOfHeroInfo[i].Level_SkillPower = levels[2];
            }
        }

        // Read the same way as the currency: Easy, Hard and Hell from positions 0, 1 and 2.
        int[] unlocked = LoadInts("unlocklevelnormal", ',', new int[] { unlockedLvl_Easy, unlockedLvl_Hard, unlockedLvl_Hell });
        unlockedLvl_Easy = unlocked[0];
        unlockedLvl_Hard = unlocked[1];
        unlockedLvl_Hell = unlocked[2];
        unlockedLvl_EasyHidden = LoadInts("unlocklevelhiddeneasy", ',', unlockedLvl_EasyHidden);
        unlockedLvl_HardHidden = LoadInts("unlocklevelhiddenhard", ',', unlockedLvl_HardHidden);
        unlockedLvl_HellHidden = LoadInts("unlocklevelhiddenhell", ',', unlockedLvl_HellHidden);

        // Each star key replaces all three arrays of its set at once, or none of them when the key
        // is missing.
        LoadStars("StarStatusEasyNormal", ref Star_a_Lvls_Easy, ref Star_b_Lvls_Easy, ref Star_c_Lvls_Easy);
        LoadStars("StarStatusHardNormal", ref Star_a_Lvls_Hard, ref Star_b_Lvls_Hard, ref Star_c_Lvls_Hard);
        LoadStars("StarStatusHellNormal", ref Star_a_Lvls_Hell, ref Star_b_Lvls_Hell, ref Star_c_Lvls_Hell);
        LoadStars("StarStatusEasyHidden", ref Star_a_Lvls_Easy_Hidden, ref Star_b_Lvls_Easy_Hidden, ref Star_c_Lvls_Easy_Hidden);
        LoadStars("StarStatusHardHidden", ref Star_a_Lvls_Hard_Hidden, ref Star_b_Lvls_Hard_Hidden, ref Star_c_Lvls_Hard_Hidden);
        LoadStars("StarStatusHellHidden", ref Star_a_Lvls_Hell_Hidden, ref Star_b_Lvls_Hell_Hidden, ref Star_c_Lvls_Hell_Hidden);

        MaxRound_Cannon = PlayerPrefs.GetInt("MaxRound_Cannon", MaxRound_Cannon);
        MaxDistance_Paukour = PlayerPrefs.GetInt("MaxDistance_Paukour", MaxDistance_Paukour);

        Singleton_GameCurrency.LoadAllData();
        Singleton_Achievement.LoadAllData();
    }

    //three "*"-joined groups of stars a, b and c
    private static void LoadStars(string key, ref int[] a, ref int[] b, ref int[] c) {
        // A missing key keeps the current arrays; a saved value needs three '*' groups, or
        // groups[1] or groups[2] throws IndexOutOfRangeException.
        if (!PlayerPrefs.HasKey(key)) {
            return;
        }
        string[] groups = PlayerPrefs.GetString(key).Split('*');
        a = ParseInts(groups[0], ',');
        b = ParseInts(groups[1], ',');
        c = ParseInts(groups[2], ',');
    }

    private static int[] LoadInts(string key, char split, int[] current) {
        // Returns the current array itself, not a copy, when the key is missing.
        return PlayerPrefs.HasKey(key) ? ParseInts(PlayerPrefs.GetString(key), split) : current;
    }

    private static int[] ParseInts(string list, char split) {
        string[] values = list.Split(split);
        int[] numbers = new int[values.Length];
        for (int i = 0; i < values.Length; i++) {
            // int.Parse throws FormatException on an empty or non-numeric item, so one bad value
            // stops the whole load.
            numbers[i] = int.Parse(values[i]);
        }
        return numbers;
    }
}
