/*
 * Computes in Awake the int ids of four Mummy Animator states, by Layer.State path, and of three
 * parameters, by name. Awake runs before the animator control's Start reads this component, so the
 * ids are set by then.
 */
using UnityEngine;

public class Animal_Mummy_HashID : MonoBehaviour {
    [HideInInspector]
    public int Idle;
    [HideInInspector]
    public int Walk;
    [HideInInspector]
    public int WalkAway;

    [HideInInspector]
    public int Dizzy;

    [HideInInspector]
    public int Idle_Bool;
    [HideInInspector]
    public int WalkAway_Bool;
    [HideInInspector]
    public int Dizzy_Bool;

    void Awake()
    {
        Idle = Animator.StringToHash("BaseLayer.Idle");
        Walk = Animator.StringToHash("BaseLayer.Walk");
        WalkAway = Animator.StringToHash("BaseLayer.WalkAway");
        Dizzy = Animator.StringToHash("HitLayer.Dizzy");

        Idle_Bool = Animator.StringToHash("Idle_Bool");
        WalkAway_Bool = Animator.StringToHash("WalkAway_Bool");
        Dizzy_Bool = Animator.StringToHash("Dizzy_Bool");
    }
}
