using UnityEngine;

/// <summary>
/// Serializable, so the skill can be picked in the Inspector on any component that holds it.
/// </summary>
[System.Serializable]
public class SkillEnumName {

    public skillEnumName skillenumname;

    public enum skillEnumName
    {
        ChickSkill_Dumb,
        Item_Ballon,
    }
}
