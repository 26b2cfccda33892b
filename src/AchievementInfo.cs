using UnityEngine;

/// <summary>
/// One achievement: its title and description in each language and the reward for claiming it.
/// </summary>
[System.Serializable]
public class AchievementInfo {
    public string Title_CHN;
    public string Title_ENG;
    public string Title_Thai;
    public string Title_Vitnam;

    public string Description_CHN;
    public string Description_ENG;
    public string Description_Thai;
    public string Description_Vitanm;

    public GameCurrency RewardCurrency;
    public int RewardNumber;
}
