using UnityEngine;

/// <summary>
/// The top bar of a level: the hourglass while the scene is frozen, the achievement notice and
/// the shop.
/// </summary>
public class UI_StaticTop : MonoBehaviour {

    public GameObject VFX_HourGlass;
    public GameObject PanelTips_NewAchvText; //children "Label_Tips" and "Label_Name"
    public GameObject Panel_Shop;

    float timer_Achv;

    void Update() {
        if (Time.time >= timer_Achv) {
            PanelTips_NewAchvText.SetActive(false);
        }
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

    public void ButtonClick_OpenShop() {
        Panel_Shop.SetActive(true);
    }
}
