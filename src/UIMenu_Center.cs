using UnityEngine;

/// <summary>
/// The mode tabs of the level map: each shows its mode's map and hides the others.
/// </summary>
public class UIMenu_Center : MonoBehaviour {

    public static UIMenu_Center instance;

    public GameObject Map_Easy;
    public GameObject Map_Hard;
    public GameObject Map_Hell;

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

    void ShowMap(GameObject map) {
        Map_Easy.SetActive(map == Map_Easy);
        Map_Hard.SetActive(map == Map_Hard);
        Map_Hell.SetActive(map == Map_Hell);
    }
}
