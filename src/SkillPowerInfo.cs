using UnityEngine;

/// <summary>
/// Inspector data: an item skill's power. The scripts only hold it; none reads into it.
/// </summary>
[System.Serializable]
public class SkillPowerInfo {
}
