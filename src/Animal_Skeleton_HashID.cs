/*
 * Computes in Awake the int ids of the Skeleton Animator states, by Layer.State path, and of its
 * parameters, by name. They are ready before the animator control's Start reads them.
 */
using UnityEngine;

public class Animal_Skeleton_HashID : MonoBehaviour {

    [HideInInspector]
    public int Patrol;
    [HideInInspector]
    public int Chase;
    [HideInInspector]
    public int Alert;

    [HideInInspector]
    public int Dizzy;


    [HideInInspector]
    public int SeeTarget_Bool;
    [HideInInspector]
    public int Dizzy_Bool;

    void Awake()
    {
        Patrol = Animator.StringToHash("BaseLayer.IdlePatrol");
        Chase = Animator.StringToHash("BaseLayer.Chase");
        Alert = Animator.StringToHash("BaseLayer.Alert");
        Dizzy = Animator.StringToHash("HitLayer.Dizzy");

        SeeTarget_Bool = Animator.StringToHash("SeeTarget_Bool");
        Dizzy_Bool = Animator.StringToHash("Dizzy_Bool");
    }
}
