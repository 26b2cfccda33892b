using UnityEngine;

/// <summary>
/// The hero's state in play: its move speed, taken from its upgrade level when the level starts.
/// </summary>
public class CharacterStatus : MonoBehaviour {

    public float MinSpeed;
}
