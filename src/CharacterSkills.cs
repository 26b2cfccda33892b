using UnityEngine;

/// <summary>
/// The skills of a hero; MainSkillName picks its skill prefab in List_Skill.
/// </summary>
[System.Serializable]
public class CharacterSkills {
    public SkillEnumName MainSkillName;
}
