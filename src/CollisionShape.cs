using UnityEngine;

/// <summary>
/// Inspector data: the collision shape a skill's explosion is given. The scripts only hold it; none reads into it.
/// </summary>
[System.Serializable]
public class CollisionShape {
}
