/*
 * Turns Animator state and parameter names into int hashes once, in Awake, so animation code can
 * pass ints. The layer-prefixed names are full-path state hashes; the others are parameter names.
 */
using UnityEngine;

public class Animal_Alstair_HashID : MonoBehaviour
{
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

    [HideInInspector]
    public int FlyToNext_Bool;

    void Awake()
    {
        Patrol = Animator.StringToHash("BaseLayer.IdlePatrol");
        Chase = Animator.StringToHash("BaseLayer.Chase");
        Alert = Animator.StringToHash("BaseLayer.Alert");
        // Dizzy names a state in the second layer, which is the layer DizzyState weights in.
        Dizzy = Animator.StringToHash("HitLayer.Dizzy");

        SeeTarget_Bool = Animator.StringToHash("SeeTarget_Bool");
        Dizzy_Bool = Animator.StringToHash("Dizzy_Bool");
        FlyToNext_Bool = Animator.StringToHash("FlyToNext_Bool");
    }
}
