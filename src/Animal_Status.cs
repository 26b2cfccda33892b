using UnityEngine;

/// <summary>
/// Base of the enemies: what they see, and their stun.
/// </summary>
public class Animal_Status : MonoBehaviour {

    public bool b_SeePlayer_Affect_By_OtherAnimal; //takes up a sighting of another animal

    [HideInInspector]
    public bool b_IHadSeenPlayer;
    [HideInInspector]
    public bool b_ChickInCone;
    [HideInInspector]
    public bool b_DollInCone;
    [HideInInspector]
    public bool b_ISeeChick;
    [HideInInspector]
    public bool b_ISeeDoll;
    [HideInInspector]
    public bool b_InDizzy;
    [HideInInspector]
    public float timer_Dizzy;

    /// <summary>
    /// Stuns the animal for time seconds.
    /// </summary>
    public virtual void ApplyDizzy(float time) {
        b_InDizzy = true;
        timer_Dizzy = Time.time + time;
    }
}
