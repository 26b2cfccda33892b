using UnityEngine;

/// <summary>
/// The mode tabs of the level map: each shows its mode's map and hides the others. Each map
/// scrolls by pages through its scroll bar.
/// </summary>
public class UIMenu_Center : MonoBehaviour {

    public static UIMenu_Center instance;

    public GameObject Map_Easy;
    public GameObject Map_Hard;
    public GameObject Map_Hell;
    public UIProgressBar ScrollBar_Easy;
    public UIProgressBar ScrollBar_Hard;
    public UIProgressBar ScrollBar_Hell;
    public int Pages = 2;

    void Awake() {
        instance = this;
    }

    public void Bttn_EasyMode() {
        ShowMap(Map_Easy);
    }

    public void Bttn_HardMode() {
        ShowMap(Map_Hard);
    }

    public void Bttn_HellMode() {
        ShowMap(Map_Hell);
    }

    public void OverrideScrollBar_Easy(int page) {
        ScrollBar_Easy.value = (float)page / (Pages - 1);
    }

    public void OverrideScrollBar_Hard(int page) {
        ScrollBar_Hard.value = (float)page / (Pages - 1);
    }

    public void OverrideScrollBar_Hell(int page) {
        ScrollBar_Hell.value = (float)page / (Pages - 1);
    }

    void ShowMap(GameObject map) {
        Map_Easy.SetActive(map == Map_Easy);
        Map_Hard.SetActive(map == Map_Hard);
        Map_Hell.SetActive(map == Map_Hell);
    }
}
