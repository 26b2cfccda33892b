/*
 * Keeps the game's help-guide flags, achievement state and per-level challenge records in public
 * static fields, and copies them to and from Unity PlayerPrefs. Each persisted value has a
 * matching Save and Load method. An int is stored under a key equal to its field name. An array
 * element is stored under the field name followed by its decimal index, so ChickBomb_BeatUp[40]
 * lives at key "ChickBomb_BeatUp40". Array loaders rebuild a missing array and write zeros before
 * reading, and the methods ending in an underscore touch one entry only. LoadAllData pulls every
 * persisted value into memory, and since any caller shares these fields, loading should happen
 * before saving.
 */
using UnityEngine;

using System.Security.Cryptography;

public class Singleton_Achievement
{
    /// <summary>
    /// Restored by LoadPlayed_1stHiddenLevel; it reads as 0 until something assigns it, because
    /// PlayerPrefs.GetInt returns 0 for a key that was never written.
    /// </summary>
    public static int Played_1stHiddenLevel;
    /// <summary>
    /// Each GuidTo* flag maps to one PlayerPrefs key spelled exactly like the field, so renaming a
    /// field without renaming its key string would split the two apart.
    /// </summary>
    public static int GuidToRewardsLevel;
    public static int GuidToHeroUpgrade;
    public static int GuidToHardUnlock;
    public static int GuidToHellUnlock;
    public static int GuidToBuyItem;
    public static int GuidToSelectItem;
    /// <summary>
    /// Neither this flag nor b_guideToHeroUnlock has a save or load method, so both start false on
    /// every run and LoadAllData never restores them.
    /// </summary>
    public static bool b_showingHelpPanel = false;
    public static bool b_guideToHeroUnlock = false;

    /// <summary>
    /// The tracking strings and floats live in memory only; no method here writes them to
    /// PlayerPrefs, and LoadAchievement_Get is the only method that may reallocate them.
    /// </summary>
    public static string[] Achievement_Tracking = new string[50];
    public static float[] Achievement_TrackingData = new float[50];
    /// <summary>
    /// Achievement_Get and Achievement_Got are parallel 50-slot arrays, and each of their entries
    /// is persisted under its own key, such as Achievement_Get7 or Achievement_Got7.
    /// </summary>
    public static int[] Achievement_Get = new int[50];
    public static int[] Achievement_Got = new int[50];

    //[BEAT Chick]
    public static int[] ChickDumb_BeatUp = new int[93];
    /// <summary>
    /// Each chick array has 93 slots, indexes 0 to 92, and its full saver, loader and per-index
    /// pair all use the field name as the key prefix.
    /// </summary>
    public static int[] ChickBomb_BeatUp = new int[93];
    public static int[] ChickChuck_BeatUp = new int[93];
    public static int[] ChickRocket_BeatUp = new int[93];
    public static int[] ChickMaMa_BeatUp = new int[93];
    public static int[] ChickInvisiable_BeatUp = new int[93];
    public static int[] ChickSuper_BeatUp = new int[93];

    //[No Useing Item]
    public static int[] NoItemUse_BeatUp = new int[93];

    //[Use Skill to death]
    public static int Kill_By_Monster;
    /// <summary>
    /// Like Kill_By_Monster, each of these is a single counter stored under one key with no index
    /// suffix.
    /// </summary>
    public static int Kill_By_Thorn;
    public static int Kill_By_Fire;
    public static int Kill_By_Saw;

    //[No Chick & No Coin]
    public static int[] NoChick_NoCoin = new int[93];

    //[Skill Playing]
    public static int SkillUse_Bomb;

    //[All Chick & All Coin break Puzzle]
    public static int[] AllChick_AllCoin_PuzzleLvl = new int[6];

    //[GameTimeLimited] type: Hell, to see totally level. 
    public static int[] GameTimeLimited_TriggerLevel = new int[3];
    /// <summary>
    /// Both GameTimeLimited arrays hold 3 entries, and their loaders rebuild them at that same
    /// length.
    /// </summary>
    public static int[] GameTimeLimited_PortalLevel = new int[3];

    /// <summary>
    /// The explicit 0 matches what LoadUnlock_SuperHero yields when the key has never been stored.
    /// </summary>
    public static int Unlock_SuperHero = 0;


    //////////////////////////////
    //For start Helppanel
    //Played_1stHiddenLevel
    public static void SavePlayed_1stHiddenLevel()
    {
        // Writes only to Unity's preference store; nothing in this class calls PlayerPrefs.Save,
        // so when values reach disk is left to Unity or to other code.
        PlayerPrefs.SetInt("Played_1stHiddenLevel", Played_1stHiddenLevel);
    }

    public static void LoadPlayed_1stHiddenLevel()
    {
        // GetInt without a default argument returns 0 for an absent key, so a fresh install reads
        // 0 here.
        Played_1stHiddenLevel = PlayerPrefs.GetInt("Played_1stHiddenLevel");
    }

    public static void SaveGuidToRewardsLevel()
    {
        // Same key-equals-field-name rule as the other single flags; the value is written as is,
        // with no range check.
        PlayerPrefs.SetInt("GuidToRewardsLevel", GuidToRewardsLevel);
    }

    public static void LoadGuidToRewardsLevel()
    {
        GuidToRewardsLevel = PlayerPrefs.GetInt("GuidToRewardsLevel");
    }

    public static void SaveGuidToHeroUpgrade()
    {
        PlayerPrefs.SetInt("GuidToHeroUpgrade", GuidToHeroUpgrade);
    }

    public static void LoadGuidToHeroUpgrade()
    {
        GuidToHeroUpgrade = PlayerPrefs.GetInt("GuidToHeroUpgrade");
    }

    public static void SaveGuidToHardUnlock()
    {
        PlayerPrefs.SetInt("GuidToHardUnlock", GuidToHardUnlock);
    }

    public static void LoadGuidToHardUnlock()
    {
        // A missing key loads as 0, so code that reads this flag must treat 0 as the never-set
        // state.
        GuidToHardUnlock = PlayerPrefs.GetInt("GuidToHardUnlock");
    }

    public static void SaveGuidToHellUnlock()
    {
        PlayerPrefs.SetInt("GuidToHellUnlock", GuidToHellUnlock);
    }

    public static void LoadGuidToHellUnlock()
    {
        GuidToHellUnlock = PlayerPrefs.GetInt("GuidToHellUnlock");
    }

    public static void SaveGuidToBuyItem()
    {
        PlayerPrefs.SetInt("GuidToBuyItem", GuidToBuyItem);
    }

    public static void LoadGuidToBuyItem()
    {
        GuidToBuyItem = PlayerPrefs.GetInt("GuidToBuyItem");
    }

    public static void SaveGuidToSelectItem()
    {
        PlayerPrefs.SetInt("GuidToSelectItem", GuidToSelectItem);
    }

    public static void LoadGuidToSelectItem()
    {
        GuidToSelectItem = PlayerPrefs.GetInt("GuidToSelectItem");
    }

    ///////////////////////////////
    public static void DeleteAllData()
    {
        // Removes every PlayerPrefs key, including any written by other classes, but leaves the
        // static fields unchanged. A later save would write the old in-memory values back unless
        // LoadAllData runs first and resets them to zeros.
        PlayerPrefs.DeleteAll();
        Debug.Log("Delete all data");
    }

    public static void SaveAchievement_Get()
    {
        // Logs element 7 before saving, so this method needs an array of at least 8 entries.
        Debug.Log(Achievement_Get[7]);
        // Writes all 50 entries, so calling it before LoadAchievement_Get replaces stored values
        // with whatever is in memory, which is zeros by default.
        for (int i = 0; i < Achievement_Get.Length; i++)
        {
            PlayerPrefs.SetInt("Achievement_Get" + i, Achievement_Get[i]);
        }
    }

    public static void LoadAchievement_Get()
    {
        // Only null triggers the rebuild here. An empty array skips it, and the read loop below
        // then does nothing.
        if (Achievement_Get == null)
        {
            Achievement_Get = new int[50];
            for (int i = 0; i < Achievement_Get.Length; i++)
            {
                Achievement_Get[i] = 0;
            }
            // Saving the fresh zeros overwrites every stored Achievement_Get key, so the read loop
            // after this block returns all zeros rather than earlier progress.
            SaveAchievement_Get();

            // The tracking arrays are repaired only when Achievement_Get was null; on the normal
            // path they are left as they are.
            if (Achievement_Tracking == null || Achievement_Tracking.Length == 0)
            {
                Achievement_Tracking = new string[50];
            }
            if (Achievement_TrackingData == null || Achievement_TrackingData.Length == 0)
            {
                Achievement_TrackingData = new float[50];
            }
        }
        // Slot i reads the key Achievement_Get plus i; for example, slot 12 reads
        // Achievement_Get12 and gets 0 if that key was never written.
        for (int i = 0; i < Achievement_Get.Length; i++)
        {
            Achievement_Get[i] = PlayerPrefs.GetInt("Achievement_Get" + i);
        }
    }

    public static void SaveAchievement_Get_(int index)
    {
        // index must lie between 0 and Length-1; otherwise the array access throws before anything
        // is written.
        PlayerPrefs.SetInt("Achievement_Get" + index, Achievement_Get[index]);
    }

    public static void LoadAchievement_Get_(int index)
    {
        // Refreshes this slot only and leaves the other entries as they are in memory; it follows
        // the same bounds rule as the saver.
        Achievement_Get[index] = PlayerPrefs.GetInt("Achievement_Get" + index);
    }

    public static void SaveAchievement_Got()
    {
        for (int i = 0; i < Achievement_Got.Length; i++)
        {
            PlayerPrefs.SetInt("Achievement_Got" + i, Achievement_Got[i]);
        }
    }

    public static void LoadAchievement_Got()
    {
        // Unlike the chick loaders, this rebuild checks only for null, so an empty array stays
        // empty and reads nothing.
        if (Achievement_Got == null)
        {
            Achievement_Got = new int[50];
            for (int i = 0; i < Achievement_Got.Length; i++)
            {
                Achievement_Got[i] = 0;
            }
            // Writes zeros over every stored Achievement_Got key before the loop below reads them
            // back.
            SaveAchievement_Got();
        }
        for (int i = 0; i < Achievement_Got.Length; i++)
        {
            Achievement_Got[i] = PlayerPrefs.GetInt("Achievement_Got" + i);
        }
    }
    public static void SaveAchievement_Got_(int index)
    {
        // Writes one key, for example Achievement_Got3 for index 3, without touching the other
        // stored slots.
        PlayerPrefs.SetInt("Achievement_Got" + index, Achievement_Got[index]);
    }

    public static void LoadAchievement_Got_(int index)
    {
        Achievement_Got[index] = PlayerPrefs.GetInt("Achievement_Got" + index);
    }


    public static void SaveChickDumb_BeatUp()
    {
        for (int i = 0; i < ChickDumb_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickDumb_BeatUp" + i, ChickDumb_BeatUp[i]);
        }
    }

    public static void LoadChickDumb_BeatUp()
    {
        // The rebuild runs on null or zero length. It allocates 93 zeroed slots and saves them, so
        // the stored values for this prefix become zeros and the read below returns zeros.
        if (ChickDumb_BeatUp == null || ChickDumb_BeatUp.Length == 0)
        {
            ChickDumb_BeatUp = new int[93];
            for (int i = 0; i < ChickDumb_BeatUp.Length; i++)
            {
                ChickDumb_BeatUp[i] = 0;
            }
            SaveChickDumb_BeatUp();
        }
        // On the normal path each of the 93 slots reads ChickDumb_BeatUp0 through
        // ChickDumb_BeatUp92, with 0 for any key never saved.
        for (int i = 0; i < ChickDumb_BeatUp.Length; i++)
        {
            ChickDumb_BeatUp[i] = PlayerPrefs.GetInt("ChickDumb_BeatUp" + i);
        }
    }

    public static void SaveChickDumb_BeatUp_(int index)
    {
        // Writes a single key, such as ChickDumb_BeatUp5 for index 5; an index outside 0 to 92
        // throws.
        PlayerPrefs.SetInt("ChickDumb_BeatUp" + index, ChickDumb_BeatUp[index]);
    }

    public static void LoadChickDumb_BeatUp_(int index)
    {
        ChickDumb_BeatUp[index] = PlayerPrefs.GetInt("ChickDumb_BeatUp" + index);
    }

    /////////////////////////////////
    public static void SaveChickBomb_BeatUp()
    {
        for (int i = 0; i < ChickBomb_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickBomb_BeatUp" + i, ChickBomb_BeatUp[i]);
        }
    }

    public static void LoadChickBomb_BeatUp()
    {
        // Follows the same rebuild-then-read pattern as LoadChickDumb_BeatUp, keyed by the
        // ChickBomb_BeatUp prefix.
        if (ChickBomb_BeatUp == null || ChickBomb_BeatUp.Length == 0)
        {
            ChickBomb_BeatUp = new int[93];
            for (int i = 0; i < ChickBomb_BeatUp.Length; i++)
            {
                ChickBomb_BeatUp[i] = 0;
            }
            SaveChickBomb_BeatUp();
        }
        for (int i = 0; i < ChickBomb_BeatUp.Length; i++)
        {
            ChickBomb_BeatUp[i] = PlayerPrefs.GetInt("ChickBomb_BeatUp" + i);
        }
    }

    public static void SaveChickBomb_BeatUp_(int index)
    {
        // A per-index save is cheaper than SaveChickBomb_BeatUp, which rewrites all 93 keys.
        PlayerPrefs.SetInt("ChickBomb_BeatUp" + index, ChickBomb_BeatUp[index]);
    }

    public static void LoadChickBomb_BeatUp_(int index)
    {
        ChickBomb_BeatUp[index] = PlayerPrefs.GetInt("ChickBomb_BeatUp" + index);
    }

    ///////////////////////////////////
    public static void SaveChickChuck_BeatUp()
    {
        for (int i = 0; i < ChickChuck_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickChuck_BeatUp" + i, ChickChuck_BeatUp[i]);
        }
    }

    public static void LoadChickChuck_BeatUp()
    {
        // Same rule applies: a null or empty array is recreated at 93 slots, and its stored keys
        // are reset to zero before they are read.
        if (ChickChuck_BeatUp == null || ChickChuck_BeatUp.Length == 0)
        {
            ChickChuck_BeatUp = new int[93];
            for (int i = 0; i < ChickChuck_BeatUp.Length; i++)
            {
                ChickChuck_BeatUp[i] = 0;
            }
            SaveChickChuck_BeatUp();
        }
        for (int i = 0; i < ChickChuck_BeatUp.Length; i++)
        {
            ChickChuck_BeatUp[i] = PlayerPrefs.GetInt("ChickChuck_BeatUp" + i);
        }
    }

    public static void SaveChickChuck_BeatUp_(int index)
    {
        PlayerPrefs.SetInt("ChickChuck_BeatUp" + index, ChickChuck_BeatUp[index]);
    }

    public static void LoadChickChuck_BeatUp_(int index)
    {
        ChickChuck_BeatUp[index] = PlayerPrefs.GetInt("ChickChuck_BeatUp" + index);
    }

    ///////////////////////////////////
    public static void SaveChickRocket_BeatUp()
    {
        for (int i = 0; i < ChickRocket_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickRocket_BeatUp" + i, ChickRocket_BeatUp[i]);
        }
    }

    public static void LoadChickRocket_BeatUp()
    {
        // ChickRocket_BeatUp follows the same null-or-empty reset, then reads keys
        // ChickRocket_BeatUp0 to ChickRocket_BeatUp92.
        if (ChickRocket_BeatUp == null || ChickRocket_BeatUp.Length == 0)
        {
            ChickRocket_BeatUp = new int[93];
            for (int i = 0; i < ChickRocket_BeatUp.Length; i++)
            {
                ChickRocket_BeatUp[i] = 0;
            }
            SaveChickRocket_BeatUp();
        }
        for (int i = 0; i < ChickRocket_BeatUp.Length; i++)
        {
            ChickRocket_BeatUp[i] = PlayerPrefs.GetInt("ChickRocket_BeatUp" + i);
        }
    }

    public static void SaveChickRocket_BeatUp_(int index)
    {
        PlayerPrefs.SetInt("ChickRocket_BeatUp" + index, ChickRocket_BeatUp[index]);
    }

    public static void LoadChickRocket_BeatUp_(int index)
    {
        ChickRocket_BeatUp[index] = PlayerPrefs.GetInt("ChickRocket_BeatUp" + index);
    }

    /////////////////////////////////////
    public static void SaveChickMaMa_BeatUp()
    {
        for (int i = 0; i < ChickMaMa_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickMaMa_BeatUp" + i, ChickMaMa_BeatUp[i]);
        }
    }

    public static void LoadChickMaMa_BeatUp()
    {
        // The reset branch writes zeros to every ChickMaMa_BeatUp key, so earlier stored entries
        // do not survive it.
        if (ChickMaMa_BeatUp == null || ChickMaMa_BeatUp.Length == 0)
        {
            ChickMaMa_BeatUp = new int[93];
            for (int i = 0; i < ChickMaMa_BeatUp.Length; i++)
            {
                ChickMaMa_BeatUp[i] = 0;
            }
            SaveChickMaMa_BeatUp();
        }
        for (int i = 0; i < ChickMaMa_BeatUp.Length; i++)
        {
            ChickMaMa_BeatUp[i] = PlayerPrefs.GetInt("ChickMaMa_BeatUp" + i);
        }
    }

    public static void SaveChickMaMa_BeatUp_(int index)
    {
        PlayerPrefs.SetInt("ChickMaMa_BeatUp" + index, ChickMaMa_BeatUp[index]);
    }

    public static void LoadChickMaMa_BeatUp_(int index)
    {
        ChickMaMa_BeatUp[index] = PlayerPrefs.GetInt("ChickMaMa_BeatUp" + index);
    }

    ///////////////////////////////////
    public static void SaveChickInvisiable_BeatUp()
    {
        for (int i = 0; i < ChickInvisiable_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickInvisiable_BeatUp" + i, ChickInvisiable_BeatUp[i]);
        }
    }

    public static void LoadChickInvisiable_BeatUp()
    {
        // The key prefix keeps the field's spelling, so ChickInvisiable_BeatUp4 is the key for
        // slot 4.
        if (ChickInvisiable_BeatUp == null || ChickInvisiable_BeatUp.Length == 0)
        {
            ChickInvisiable_BeatUp = new int[93];
            for (int i = 0; i < ChickInvisiable_BeatUp.Length; i++)
            {
                ChickInvisiable_BeatUp[i] = 0;
            }
            SaveChickInvisiable_BeatUp();
        }
        for (int i = 0; i < ChickInvisiable_BeatUp.Length; i++)
        {
            ChickInvisiable_BeatUp[i] = PlayerPrefs.GetInt("ChickInvisiable_BeatUp" + i);
        }
    }

    public static void SaveChickInvisiable_BeatUp_(int index)
    {
        PlayerPrefs.SetInt("ChickInvisiable_BeatUp" + index, ChickInvisiable_BeatUp[index]);
    }

    public static void LoadChickInvisiable_BeatUp_(int index)
    {
        ChickInvisiable_BeatUp[index] = PlayerPrefs.GetInt("ChickInvisiable_BeatUp" + index);
    }

    //////////////////////////////
    public static void SaveChickSuper_BeatUp()
    {
        for (int i = 0; i < ChickSuper_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("ChickSuper_BeatUp" + i, ChickSuper_BeatUp[i]);
        }
    }

    public static void LoadChickSuper_BeatUp()
    {
        // The loaded length is always 93 here, whether the existing array is kept or rebuilt.
        if (ChickSuper_BeatUp == null || ChickSuper_BeatUp.Length == 0)
        {
            ChickSuper_BeatUp = new int[93];
            for (int i = 0; i < ChickSuper_BeatUp.Length; i++)
            {
                ChickSuper_BeatUp[i] = 0;
            }
            SaveChickSuper_BeatUp();
        }
        for (int i = 0; i < ChickSuper_BeatUp.Length; i++)
        {
            ChickSuper_BeatUp[i] = PlayerPrefs.GetInt("ChickSuper_BeatUp" + i);
        }
    }

    public static void SaveChickSuper_BeatUp_(int index)
    {
        // index must be 0 to 92; this writes one ChickSuper_BeatUp key only.
        PlayerPrefs.SetInt("ChickSuper_BeatUp" + index, ChickSuper_BeatUp[index]);
    }

    public static void LoadChickSuper_BeatUp_(int index)
    {
        ChickSuper_BeatUp[index] = PlayerPrefs.GetInt("ChickSuper_BeatUp" + index);
    }

    ///////////////////////////////
    public static void SaveNoItemUse_BeatUp()
    {
        for (int i = 0; i < NoItemUse_BeatUp.Length; i++)
        {
            PlayerPrefs.SetInt("NoItemUse_BeatUp" + i, NoItemUse_BeatUp[i]);
        }
    }

    public static void LoadNoItemUse_BeatUp()
    {
        // Same null-or-empty reset as the chick arrays, with 93 slots under the NoItemUse_BeatUp
        // prefix.
        if (NoItemUse_BeatUp == null || NoItemUse_BeatUp.Length == 0)
        {
            NoItemUse_BeatUp = new int[93];
            for (int i = 0; i < NoItemUse_BeatUp.Length; i++)
            {
                NoItemUse_BeatUp[i] = 0;
            }
            SaveNoItemUse_BeatUp();
        }
        for (int i = 0; i < NoItemUse_BeatUp.Length; i++)
        {
            NoItemUse_BeatUp[i] = PlayerPrefs.GetInt("NoItemUse_BeatUp" + i);
        }
    }

    public static void SaveNoItemUse_BeatUp_(int index)
    {
        PlayerPrefs.SetInt("NoItemUse_BeatUp" + index, NoItemUse_BeatUp[index]);
    }

    public static void LoadNoItemUse_BeatUp_(int index)
    {
        NoItemUse_BeatUp[index] = PlayerPrefs.GetInt("NoItemUse_BeatUp" + index);
    }

    ////////////////////////////////
    public static void SaveKill_By_Monster()
    {
        // A single key with no index suffix; the counter is stored as is, without clamping.
        PlayerPrefs.SetInt("Kill_By_Monster", Kill_By_Monster);
    }

    public static void LoadKill_By_Monster()
    {
        // Returns 0 when the counter was never saved, so a new player's count starts at zero.
        Kill_By_Monster = PlayerPrefs.GetInt("Kill_By_Monster");
    }

    ///////////////////////////////
    public static void SaveKill_By_Thorn()
    {
        PlayerPrefs.SetInt("Kill_By_Thorn", Kill_By_Thorn);
    }

    public static void LoadKill_By_Thorn()
    {
        // Overwrites the in-memory counter with the stored one, and any unsaved increments are
        // lost.
        Kill_By_Thorn = PlayerPrefs.GetInt("Kill_By_Thorn");
    }

    ///////////////////////////////
    public static void SaveKill_By_Fire()
    {
        PlayerPrefs.SetInt("Kill_By_Fire", Kill_By_Fire);
    }

    public static void LoadKill_By_Fire()
    {
        Kill_By_Fire = PlayerPrefs.GetInt("Kill_By_Fire");
    }

    ///////////////////////////////
    public static void SaveKill_By_Saw()
    {
        // Like the other Kill_By counters, only the current total is stored; no history is kept.
        PlayerPrefs.SetInt("Kill_By_Saw", Kill_By_Saw);
    }

    public static void LoadKill_By_Saw()
    {
        Kill_By_Saw = PlayerPrefs.GetInt("Kill_By_Saw");
    }

    ///////////////////////////////
    public static void SaveNoChick_NoCoin()
    {
        for (int i = 0; i < NoChick_NoCoin.Length; i++)
        {
            PlayerPrefs.SetInt("NoChick_NoCoin" + i, NoChick_NoCoin[i]);
        }
    }

    public static void LoadNoChick_NoCoin()
    {
        // The reset branch, as in the chick arrays, writes 93 zeros before reading them back.
        if (NoChick_NoCoin == null || NoChick_NoCoin.Length == 0)
        {
            NoChick_NoCoin = new int[93];
            for (int i = 0; i < NoChick_NoCoin.Length; i++)
            {
                NoChick_NoCoin[i] = 0;
            }
            SaveNoChick_NoCoin();
        }
        for (int i = 0; i < NoChick_NoCoin.Length; i++)
        {
            NoChick_NoCoin[i] = PlayerPrefs.GetInt("NoChick_NoCoin" + i);
        }
    }

    public static void SaveNoChick_NoCoin_(int index)
    {
        // Valid indexes run from 0 to 92; for example, index 0 writes key NoChick_NoCoin0.
        PlayerPrefs.SetInt("NoChick_NoCoin" + index, NoChick_NoCoin[index]);
    }

    public static void LoadNoChick_NoCoin_(int index)
    {
        NoChick_NoCoin[index] = PlayerPrefs.GetInt("NoChick_NoCoin" + index);
    }

    ////////////////////////////
    public static void SaveSkillUse_Bomb()
    {
        PlayerPrefs.SetInt("SkillUse_Bomb", SkillUse_Bomb);
    }

    public static void LoadSkillUse_Bomb()
    {
        // Loads 0 if the key is absent.
        SkillUse_Bomb = PlayerPrefs.GetInt("SkillUse_Bomb");
    }

    ////////////////////////////
    public static void SaveAllChick_AllCoin_PuzzleLvl()
    {
        for (int i = 0; i < AllChick_AllCoin_PuzzleLvl.Length; i++)
        {
            PlayerPrefs.SetInt("AllChick_AllCoin_PuzzleLvl" + i, AllChick_AllCoin_PuzzleLvl[i]);
        }
    }

    public static void LoadAllChick_AllCoin_PuzzleLvl()
    {
        // The length here is 6, so keys run from AllChick_AllCoin_PuzzleLvl0 to
        // AllChick_AllCoin_PuzzleLvl5.
        if (AllChick_AllCoin_PuzzleLvl == null || AllChick_AllCoin_PuzzleLvl.Length == 0)
        {
            AllChick_AllCoin_PuzzleLvl = new int[6];
            for (int i = 0; i < AllChick_AllCoin_PuzzleLvl.Length; i++)
            {
                AllChick_AllCoin_PuzzleLvl[i] = 0;
            }
            SaveAllChick_AllCoin_PuzzleLvl();
        }
        for (int i = 0; i < AllChick_AllCoin_PuzzleLvl.Length; i++)
        {
            AllChick_AllCoin_PuzzleLvl[i] = PlayerPrefs.GetInt("AllChick_AllCoin_PuzzleLvl" + i);
        }
    }

    public static void SaveAllChick_AllCoin_PuzzleLvl_(int index)
    {
        // Only indexes 0 to 5 are valid for this 6-slot array.
        PlayerPrefs.SetInt("AllChick_AllCoin_PuzzleLvl" + index, AllChick_AllCoin_PuzzleLvl[index]);
    }

    public static void LoadAllChick_AllCoin_PuzzleLvl_(int index)
    {
        AllChick_AllCoin_PuzzleLvl[index] = PlayerPrefs.GetInt("AllChick_AllCoin_PuzzleLvl" + index);
    }

    /////////////////////////////update 2017.8.17
    ////////////////////////////
    public static void SaveGameTimeLimited_TriggerLevel()
    {
        for (int i = 0; i < GameTimeLimited_TriggerLevel.Length; i++)
        {
            PlayerPrefs.SetInt("GameTimeLimited_TriggerLevel" + i, GameTimeLimited_TriggerLevel[i]);
        }
    }

    public static void LoadGameTimeLimited_TriggerLevel()
    {
        // Three slots, stored under keys ending in 0, 1 and 2.
        if (GameTimeLimited_TriggerLevel == null || GameTimeLimited_TriggerLevel.Length == 0)
        {
            GameTimeLimited_TriggerLevel = new int[3];
            for (int i = 0; i < GameTimeLimited_TriggerLevel.Length; i++)
            {
                GameTimeLimited_TriggerLevel[i] = 0;
            }
            // Writing the zeros here replaces any stored trigger-level values before the loop
            // reads them.
            SaveGameTimeLimited_TriggerLevel();
        }
        for (int i = 0; i < GameTimeLimited_TriggerLevel.Length; i++)
        {
            GameTimeLimited_TriggerLevel[i] = PlayerPrefs.GetInt("GameTimeLimited_TriggerLevel" + i);
        }
    }

    public static void SaveGameTimeLimited_TriggerLevel_(int index)
    {
        PlayerPrefs.SetInt("GameTimeLimited_TriggerLevel" + index, GameTimeLimited_TriggerLevel[index]);
    }

    public static void LoadGameTimeLimited_TriggerLevel_(int index)
    {
        GameTimeLimited_TriggerLevel[index] = PlayerPrefs.GetInt("GameTimeLimited_TriggerLevel" + index);
    }

    ////////////////////////////
    public static void SaveGameTimeLimited_PortalLevel()
    {
        for (int i = 0; i < GameTimeLimited_PortalLevel.Length; i++)
        {
            PlayerPrefs.SetInt("GameTimeLimited_PortalLevel" + i, GameTimeLimited_PortalLevel[i]);
        }
    }

    /// <summary>
    /// Mirrors LoadGameTimeLimited_TriggerLevel with its own key prefix, so the two arrays never
    /// share stored entries.
    /// </summary>
    public static void LoadGameTimeLimited_PortalLevel()
    {
        if (GameTimeLimited_PortalLevel == null || GameTimeLimited_PortalLevel.Length == 0)
        {
            GameTimeLimited_PortalLevel = new int[3];
            for (int i = 0; i < GameTimeLimited_PortalLevel.Length; i++)
            {
                GameTimeLimited_PortalLevel[i] = 0;
            }
            SaveGameTimeLimited_PortalLevel();
        }
        for (int i = 0; i < GameTimeLimited_PortalLevel.Length; i++)
        {
            GameTimeLimited_PortalLevel[i] = PlayerPrefs.GetInt("GameTimeLimited_PortalLevel" + i);
        }
    }

    public static void SaveGameTimeLimited_PortalLevel_(int index)
    {
        // index must be 0, 1 or 2; any other value throws.
        PlayerPrefs.SetInt("GameTimeLimited_PortalLevel" + index, GameTimeLimited_PortalLevel[index]);
    }

    public static void LoadGameTimeLimited_PortalLevel_(int index)
    {
        GameTimeLimited_PortalLevel[index] = PlayerPrefs.GetInt("GameTimeLimited_PortalLevel" + index);
    }

    //unclocl SuperHero
    public static void SaveUnlock_SuperHero()
    {
        PlayerPrefs.SetInt("Unlock_SuperHero", Unlock_SuperHero);
    }

    public static void LoadUnlock_SuperHero()
    {
        // Returns 0 when never saved, matching the field's initial value.
        Unlock_SuperHero = PlayerPrefs.GetInt("Unlock_SuperHero");
    }
    
    /// <summary>
    /// Pulls every persisted value into the static fields by calling each loader once. Each loader
    /// reads only its own keys, so their order does not change the values read. This method should
    /// run before any full-array save so stored progress is not replaced by in-memory defaults. The
    /// tracking arrays and the two bool flags are not restored here.
    /// </summary>
    public static void LoadAllData()
    {
        LoadGuidToHeroUpgrade();
        LoadGuidToRewardsLevel();
        LoadPlayed_1stHiddenLevel();
        LoadGuidToHardUnlock();
        LoadGuidToHellUnlock();
        LoadGuidToBuyItem();
        LoadGuidToSelectItem();
        // If Achievement_Get had been set to null, this call is also what recreates the tracking
        // arrays.
        LoadAchievement_Get();
        LoadAchievement_Got();

        // The chick arrays load in a different order from their declarations, which has no effect
        // because their key prefixes are distinct.
        LoadChickDumb_BeatUp();
        LoadChickBomb_BeatUp();
        LoadChickChuck_BeatUp();
        LoadChickRocket_BeatUp();
        LoadChickInvisiable_BeatUp();
        LoadChickMaMa_BeatUp();
        LoadChickSuper_BeatUp();

        LoadNoItemUse_BeatUp();
        
        // The four kill counters are independent keys, so their order here does not matter.
        LoadKill_By_Fire();
        LoadKill_By_Monster();
        LoadKill_By_Saw();
        LoadKill_By_Thorn();      

        LoadNoChick_NoCoin();

        LoadSkillUse_Bomb();

        LoadAllChick_AllCoin_PuzzleLvl();

        // Both time-limited arrays load after the puzzle array; each resets only its own keys if
        // its field was null or empty.
        LoadGameTimeLimited_TriggerLevel();
        LoadGameTimeLimited_PortalLevel();
        LoadUnlock_SuperHero();
    }
}
