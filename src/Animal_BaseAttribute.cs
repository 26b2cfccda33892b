using UnityEngine;

/// <summary>
/// An animal's movement and sight: its speed, and how near the player must come to be noticed.
/// </summary>
[System.Serializable]
public class Animal_BaseAttribute {
    public float MoveSpeed = 2f;
    public float ViewLength = 5f;
}
