using UnityEngine;

/// <summary>
/// The state of the level being played, shared by every scene. The one instance carries the name
/// of the scene that the Loading scene loads next.
/// </summary>
public class Level_Singleton {

    private static Level_Singleton instance;

    public static int maxLevelIndex = 26; //last level index of a mode

    public static int _levelMode; //1 easy, 2 hard, 3 hell, 4 parkour, 5 cannon
    public static int _currentLevelIndex;
    public static int _currentLevelSecondaryIndex; //1 for a hidden level
    public static int _lastLevelIndex; //build index of the last scene left
    public static int _deathsInSameLevel;
    public static int _restartInSameLevel;

    public static int _dumbChickInCurrentLevel; //eggs to save in the level being played
    public static int _savedDumbChickInLevel;
    public static int _gotCoinInLevel;
    public static int _gotDiamondInLevel;
    public static float _usedTimeInLevel; //seconds

    public string loadSceneName;

    public static Level_Singleton GetInstance() {
        if (instance == null) {
            instance = new Level_Singleton();
        }
        return instance;
    }
}
