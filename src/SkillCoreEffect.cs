using UnityEngine;

/// <summary>
/// Inspector data: the core effect of a skill. The scripts only hold it; none reads into it.
/// </summary>
[System.Serializable]
public class SkillCoreEffect {
}
