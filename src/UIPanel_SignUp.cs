using UnityEngine;

/// <summary>
/// The daily sign-up panel: one slot a day with its reward icon, shown each time it opens.
/// </summary>
public class UIPanel_SignUp : MonoBehaviour {

    public UISprite[] DayIcons;

    void OnEnable() {
        ShowDayIcons();
    }

    /// <summary>
    /// Starts the week again: no day signed, and each day shows its reward.
    /// </summary>
    public void Button_ReSignUp_ResetAll() {
        for (int i = 0; i < Singleton_GameCurrency.SignUpDays_.Length; i++) {
            Singleton_GameCurrency.SignUpDays_[i] = 0;
        }
        Singleton_GameCurrency.Rec_SignUpDays_();
        Singleton_GameCurrency.SignedDays = 0;
        GameManager gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
        if (gamemanager) {
            gamemanager.GameServe_SaveSignedDays();
        }
        ShowDayIcons();
    }

    void ShowDayIcons() {
        for (int i = 0; i < DayIcons.Length; i++) {
            DayIcons[i].spriteName = Singleton_GameCurrency.RewardsName_[i];
        }
    }
}
