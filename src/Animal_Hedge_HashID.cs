/*
 * Computes in Awake the int ids for the Hedge Animator: plain and _PA state paths in BaseLayer and
 * HitLayer, and three parameter names. The animator control reads them from Start, after Awake has
 * run.
 */
using UnityEngine;

public class Animal_Hedge_HashID : MonoBehaviour {
    [HideInInspector]
    public int Idle;
    [HideInInspector]
    public int Loco;

    [HideInInspector]
    public int Idle_PA;
    [HideInInspector]
    public int Loco_PA;

    [HideInInspector]
    public int Dizzy;
    [HideInInspector]
    public int Dizzy_PA;

    [HideInInspector]
    public int Idle_Bool;
    [HideInInspector]
    public int Dizzy_Bool;
    [HideInInspector]
    public int PlayerAround_Bool;

    void Awake()
    {
        Idle = Animator.StringToHash("BaseLayer.idle");
        Loco = Animator.StringToHash("BaseLayer.Loco");
        Dizzy = Animator.StringToHash("HitLayer.Dizzy");

        // Each _PA state has its own path, so its id differs from the plain state's id.
        Idle_PA = Animator.StringToHash("BaseLayer.idle_PA");
        Loco_PA = Animator.StringToHash("BaseLayer.Loco_PA");
        Dizzy_PA = Animator.StringToHash("HitLayer.Dizzy_PA");
        
        Idle_Bool = Animator.StringToHash("Idle_Bool");
        Dizzy_Bool = Animator.StringToHash("Dizzy_Bool");
        PlayerAround_Bool = Animator.StringToHash("PlayerAround_Bool");
    }
}
