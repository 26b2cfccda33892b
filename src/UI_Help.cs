using UnityEngine;

/// <summary>
/// The help of a level: when _b_ShowHelp is set it shows as the level starts, with an anchor
/// pointing at the control it explains; closing it lets the level go on.
/// </summary>
public class UI_Help : MonoBehaviour {

    public GameObject HelpPanel;
    public GameObject HelpAnchor;

    public bool _b_ShowHelp;
    [HideInInspector]
    public bool _b_HelpShowing;

    void Start() {
        _b_HelpShowing = _b_ShowHelp;
        HelpPanel.SetActive(_b_ShowHelp);
        HelpAnchor.SetActive(_b_ShowHelp);
    }

    public void _Bttn_CloseHelpAnchor() {
        HelpAnchor.SetActive(false);
    }

    public void _CloseHelpPanel() {
        HelpPanel.SetActive(false);
        HelpAnchor.SetActive(false);
        _b_HelpShowing = false;
        _b_ShowHelp = false;
    }
}
