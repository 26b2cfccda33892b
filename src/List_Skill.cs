using UnityEngine;

/// <summary>
/// Scene list of the hero skill prefabs, each with its SkillBaseData.
/// </summary>
public class List_Skill : MonoBehaviour {

    public GameObject[] AllOfSkills;

    /// <summary>
    /// The place of the skill prefab with this name; 0 when none has it.
    /// </summary>
    public int SwitchEnumNameToIndex(SkillEnumName.skillEnumName skillName) {
        for (int i = 0; i < AllOfSkills.Length; i++) {
            if (AllOfSkills[i].GetComponent<SkillBaseData>().Select_SkillEnumName.skillenumname == skillName) {
                return i;
            }
        }
        return 0;
    }
}
