using UnityEngine;

/// <summary>
/// The hero's state in play: its move speed, taken from its upgrade level when the level starts.
/// </summary>
public class CharacterStatus : MonoBehaviour {

    public float MinSpeed;

    /// <summary>
    /// Brings the chick back: it is reviving until GamePlayStatusRecord ends the revive.
    /// </summary>
    public void _ReviveThisChick() {
        GetComponent<CharacterSystem>()._b_InRevive = true;
    }
}
