using UnityEngine;

/// <summary>
/// Controller of the cannon reward level.
/// </summary>
public class Cannon_Main : MonoBehaviour {
}
