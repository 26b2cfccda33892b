using UnityEngine;

/// <summary>
/// The items a level can be started with: one slot an item, in the order of List_ItemSkills,
/// showing how many the player owns.
/// </summary>
public class UIPanel_SelectItem : MonoBehaviour {

    public UILabel[] Label_ItemNumber;

    public void InzAndRefresh() {
        for (int i = 0; i < Label_ItemNumber.Length; i++) {
            Label_ItemNumber[i].text = "x" + Data_Singleton.itemSkillNumber[i];
        }
    }
}
