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
        ChickSkill_Bomb,
        ChickSkill_Chuck,
        ChickSkill_Rocket,
        ChickSkill_MaMa,
        ChickSkill_Invisiable,
        ChickSkill_Super,
        Item_Ballon,
        Item_Doll,
        Item_Bomb,
        Item_HourGlass,
    }
}
