using UnityEngine;

/// <summary>
/// Inspector data: what sets a skill off. The scripts only hold it; none reads into it.
/// </summary>
[System.Serializable]
public class TriggerConditions {
}
