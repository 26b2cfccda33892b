using UnityEngine;

/// <summary>
/// The guide panel of the level map. While it shows, Singleton_Achievement.b_showingHelpPanel
/// holds the map's buttons; closing it lets them go.
/// </summary>
public class UI_MainLevel_Help : MonoBehaviour {

    public GameObject HelpPanel;

    public void OpenHelpPanel() {
        HelpPanel.SetActive(true);
    }

    public void CloseHelpPanel() {
        HelpPanel.SetActive(false);
        Singleton_Achievement.b_showingHelpPanel = false;
    }
}
