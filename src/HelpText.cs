using UnityEngine;

/// <summary>
/// Inspector data: the help text of a level. The scripts only copy it; none reads into it.
/// </summary>
[System.Serializable]
public class HelpText {
}
