using UnityEngine;

/// <summary>
/// Where the player's hero stands in a level.
/// </summary>
public class CharacterSpawn : MonoBehaviour {
}
