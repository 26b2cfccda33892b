using UnityEngine;

/// <summary>
/// Controller of the parkour (oil bucket) reward level.
/// </summary>
public class OilBucket_Main : MonoBehaviour {
}
