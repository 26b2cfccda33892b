using UnityEngine;

/// <summary>
/// The panel of the level picked on the map: its name and what starting it costs.
/// </summary>
public class UIPanel_LevelInfo : MonoBehaviour {

    public UILabel Label_Level;
    public UILabel Label_Cost;

    public void InzAndRefresh() {
        int mode = Data_Singleton.selectedCurrentLevelMode;
        Label_Level.text = mode + "-" + Data_Singleton.selectedCurrentLevelIndex + (Data_Singleton.selectedCurrentSndryLevelIndex != 0 ? "-" + Data_Singleton.selectedCurrentSndryLevelIndex : "");
        Label_Cost.text = "x" + (mode == 4 || mode == 5 ? Singleton_GameCurrency.lifeCostOnInfinitLvl : Singleton_GameCurrency.lifeCostOnNormalLvl);
    }

    /// <summary>
    /// Plays the panel's tweens forward when it opens, backward when it closes.
    /// </summary>
    public void PlayUIAnimation(bool forward) {
        foreach (UITweener tween in GetComponentsInChildren<UITweener>()) {
            tween.Play(forward);
        }
    }
}
