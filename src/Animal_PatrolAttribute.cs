using UnityEngine;

/// <summary>
/// An animal's patrol: when it has a start node, its target moves on along the patrol points.
/// </summary>
[System.Serializable]
public class Animal_PatrolAttribute {
    public Transform PatrolNode_On_Start;
}
