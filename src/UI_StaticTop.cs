using UnityEngine;

/// <summary>
/// The top bar of a level and its menus: pause and resume by time scale, restart, back to the map,
/// the next level, revive (with diamonds or an ad) or give up when the chick is dying, the shop,
/// the hourglass while the scene is frozen and the achievement notice.
/// </summary>
public class UI_StaticTop : MonoBehaviour {

    public GameObject Panel_Pause;
    public GameObject Panel_Revive;
    public GameObject Panel_Failed;
    public GameObject Panel_Shop;
    public GameObject VFX_HourGlass;
    public GameObject PanelTips_NewAchvText; //children "Label_Tips" and "Label_Name"

    float timer_Achv;

    void Update() {
        if (Time.time >= timer_Achv) {
            PanelTips_NewAchvText.SetActive(false);
        }
        // A dying chick stops the level and asks whether to revive.
        if (GamePlaySingletonData.b_Chick_Dying && !Panel_Revive.activeSelf && !Panel_Failed.activeSelf) {
            Time.timeScale = 0f;
            Panel_Revive.SetActive(true);
            TellTV(5);
        }
    }

    //the TV's menu moves over the buttons of the panel that opens
    void TellTV(int state) {
        TVControl_GameMenu tv = (TVControl_GameMenu)FindObjectOfType(typeof(TVControl_GameMenu));
        if (tv) {
            tv.SwitchUIState(state);
        }
    }

    public void _ButtonClick_Pause() {
        Time.timeScale = 0f;
        Panel_Pause.SetActive(true);
        TellTV(1);
    }

    public void _ButtonClick_Resume() {
        Time.timeScale = 1f;
        Panel_Pause.SetActive(false);
    }

    public void _ButtonClick_Restart() {
        Time.timeScale = 1f;
        Level_Singleton._restartInSameLevel++;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void _ButtonClick_Menu() {
        Time.timeScale = 1f;
        Data_Singleton.b_BackFromGameToMainMenu = true;
        Application.LoadLevel("Level_Main");
    }

    /// <summary>
    /// Back to the map, where the next level's panel opens.
    /// </summary>
    public void _GoToNextLevel() {
        Level_Singleton._currentLevelIndex++;
        Level_Singleton._currentLevelSecondaryIndex = 0;
        Data_Singleton.b_ShowItemPurchasMenu = true;
        _ButtonClick_Menu();
    }

    public void _ButtonClick_ReviveWithDiamond() {
        if (Singleton_GameCurrency.crrtDiamond < Singleton_GameCurrency.diamondsForRevive) {
            ButtonClick_OpenShop();
            return;
        }
        Singleton_GameCurrency.crrtDiamond -= Singleton_GameCurrency.diamondsForRevive;
        ((GameManager)FindObjectOfType(typeof(GameManager))).GameServe_SaveCurrency();
        Panel_Revive.SetActive(false);
        ((GamePlayStatusRecord)FindObjectOfType(typeof(GamePlayStatusRecord))).ReviveAllChicken();
    }

    /// <summary>
    /// Asks for a video ad; the revive comes only if the ad pays out.
    /// </summary>
    public void _ButtonClick_ReviveWithWatchAD() {
        UnityAds_Control unityads = (UnityAds_Control)FindObjectOfType(typeof(UnityAds_Control));
        if (unityads) {
            unityads.Show_UnityAds(true);
        }
        ((GameManager)FindObjectOfType(typeof(GameManager))).GoogleAnalyticsTracking_PressWatchAds();
    }

    /// <summary>
    /// Gives up: the chick is dead and the failed panel shows, with time still stopped.
    /// </summary>
    public void _ButtonClick_DontWantRevive() {
        Panel_Revive.SetActive(false);
        GamePlaySingletonData.b_Chick_Dying = false;
        GamePlaySingletonData.b_Chick_Dead = true;
        Level_Singleton._deathsInSameLevel++;
        Panel_Failed.SetActive(true);
        TellTV(2);
    }

    public void ButtonClick_OpenShop() {
        Panel_Shop.SetActive(true);
    }

    public void Show_VFX_HourGlass() {
        VFX_HourGlass.SetActive(true);
    }

    public void Hide_VFX_HourGlass() {
        VFX_HourGlass.SetActive(false);
    }

    /// <summary>
    /// Shows the notice for three seconds.
    /// </summary>
    public void Show_AchvTips(string name, string title) {
        PanelTips_NewAchvText.SetActive(true);
        PanelTips_NewAchvText.transform.FindChild("Label_Tips").GetComponent<UILabel>().text = title;
        PanelTips_NewAchvText.transform.FindChild("Label_Name").GetComponent<UILabel>().text = name;
        timer_Achv = Time.time + 3f;
    }
}
