using UnityEngine;

/// <summary>
/// The title screen: PLAY goes to the level map through the loading screen, and the login
/// messages of ServeLogin show on their panels.
/// </summary>
public class UI_MainMenuLevel : MonoBehaviour {

    public GameObject Panel_Logged;      //child "Label" holds the message
    public GameObject Button_Continue;   //under Panel_Logged, shown once the login is over
    public GameObject Button_ThirdLogIn; //under Panel_Logged, shown to a guest
    public GameObject Panel_Warning;     //child "Label" holds the message
    public GameObject Panel_360Manager;  //child "Label" holds the message

    void Start() {
        Panel_Logged.SetActive(false);
        Panel_Warning.SetActive(false);
        Panel_360Manager.SetActive(false);
    }

    public void _ButtonClick_PLAY() {
        Level_Singleton.GetInstance().loadSceneName = "Level_Main";
        Application.LoadLevel("Loading");
    }

    /// <summary>
    /// b_Logged: the login is over and the player may go on; b_Guest: logged in as a guest, who
    /// may still sign in with an account.
    /// </summary>
    public void ShowLoggedPanel(string message, bool b_Logged, bool b_Guest) {
        Panel_Warning.SetActive(false);
        ShowMessage(Panel_Logged, message);
        Button_Continue.SetActive(b_Logged);
        Button_ThirdLogIn.SetActive(b_Logged && b_Guest);
    }

    public void ShowLogManagerWarning(string message) {
        Panel_Logged.SetActive(false);
        ShowMessage(Panel_Warning, message);
    }

    /// <summary>
    /// This device already has an account of userType: the player is asked to sign in with it.
    /// </summary>
    public void ShowLog360Manager(string message, string userType) {
        Panel_Logged.SetActive(false);
        ShowMessage(Panel_360Manager, message);
    }

    void ShowMessage(GameObject panel, string message) {
        panel.SetActive(true);
        panel.transform.FindChild("Label").GetComponent<UILabel>().text = message;
    }
}
