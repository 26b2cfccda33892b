using UnityEngine;

/// <summary>
/// Scene list of the achievements, by achievement index. It hands them to AchievementManager,
/// whose notices read the titles.
/// </summary>
public class List_Achievement : MonoBehaviour {

    public AchievementInfo[] achievement;

    void Awake() {
        AchievementManager.achievement = achievement;
    }
}
