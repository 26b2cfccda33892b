using UnityEngine;

/// <summary>
/// Scene list of the item skills, each with its ItemSkillBase and SkillBaseData. Item numbers and
/// selected item slots follow this order.
/// </summary>
public class List_ItemSkills : MonoBehaviour {

    public GameObject[] ItemSkills;

    /// <summary>
    /// The place of the item with this skill name; 0 when none has it.
    /// </summary>
    public int SwitchEnumNameToIndex(SkillEnumName.skillEnumName skillName) {
        for (int i = 0; i < ItemSkills.Length; i++) {
            if (ItemSkills[i].GetComponent<SkillBaseData>().Select_SkillEnumName.skillenumname == skillName) {
                return i;
            }
        }
        return 0;
    }
}
