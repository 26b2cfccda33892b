using UnityEngine;

/// <summary>
/// Inspector data: the hero suggested for a level. The scripts only hold it; none reads into it.
/// </summary>
[System.Serializable]
public class SuggestionHeroInLevel {
}
