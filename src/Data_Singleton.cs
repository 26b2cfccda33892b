using UnityEngine;

/// <summary>
/// Static store of the player's progress, shared by every scene: unlocked levels and the three
/// stars of each level, 26 levels and 5 hidden levels a mode. A star slot holds 1 when the star is
/// won.
/// </summary>
public class Data_Singleton {

    public static bool b_Logo_DumbChicken = true;
    public static bool b_runPlatform_iphone = false;

    //the furthest unlocked level of each mode; 0 leaves only the first level
    public static int unlockedLvl_Easy = 0;
    public static int unlockedLvl_Hard = 0;
    public static int unlockedLvl_Hell = 0;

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

    public static void CaculateStarNum_Easy() {
        StarNum_Easy = CountStars(Star_a_Lvls_Easy, Star_b_Lvls_Easy, Star_c_Lvls_Easy, Star_a_Lvls_Easy_Hidden, Star_b_Lvls_Easy_Hidden, Star_c_Lvls_Easy_Hidden);
    }

    public static void CaculateStarNum_Hard() {
        StarNum_Hard = CountStars(Star_a_Lvls_Hard, Star_b_Lvls_Hard, Star_c_Lvls_Hard, Star_a_Lvls_Hard_Hidden, Star_b_Lvls_Hard_Hidden, Star_c_Lvls_Hard_Hidden);
    }

    public static void CaculateStarNum_Hell() {
        StarNum_Hell = CountStars(Star_a_Lvls_Hell, Star_b_Lvls_Hell, Star_c_Lvls_Hell, Star_a_Lvls_Hell_Hidden, Star_b_Lvls_Hell_Hidden, Star_c_Lvls_Hell_Hidden);
    }

    private static int CountStars(params int[][] stars) {
        int num = 0;
        foreach (int[] slots in stars) {
            foreach (int star in slots) {
                if (star == 1) {
                    num++;
                }
            }
        }
        return num;
    }
}
