using UnityEngine;

/// <summary>
/// Marks the player's hero in a level, beside its CharacterSystem. When the level starts it makes
/// this hero the main player.
/// </summary>
public class PlayerManager : MonoBehaviour {

    void Start() {
        GamePlaySingletonData.GetMainPlayer();
    }
}
