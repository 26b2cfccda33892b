using UnityEngine;

/// <summary>
/// Upgrade levels of one hero, each an index into that stat's step table. A value, so a new
/// array of them starts at level 0.
/// </summary>
[System.Serializable]
public struct LevelOfHero {
    public int Level_MoveSpeed;
    public int Level_CoolDown;
    public int Level_SkillPower;
}
