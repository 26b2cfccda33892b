using UnityEngine;

/// <summary>
/// The upgrade tables of a hero, one step a level, and the level every hero starts at.
/// </summary>
[System.Serializable]
public class UpgradableAttribute {
    public int initialLevel;
    public UpgradeStep[] MoveSpeed_;
    public UpgradeStep[] CoolDown_;
    public UpgradeStep[] SkillPower_;
}
