using UnityEngine;

/// <summary>
/// The level's map: its centre is this object, its size Size_X by Size_Z.
/// </summary>
public class Level_Info : MonoBehaviour {

    public int Size_X = 40;
    public int Size_Z = 40;
}
