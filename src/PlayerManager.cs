using UnityEngine;

/// <summary>
/// Marks the player's hero in a level, beside its CharacterSystem.
/// </summary>
public class PlayerManager : MonoBehaviour {
}
