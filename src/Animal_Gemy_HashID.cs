/*
 * Turns Animator state paths (Layer.State) and parameter names into int ids once in Awake. Awake
 * runs before the Start of the animator control that reads them.
 */
using UnityEngine;

public class Animal_Gemy_HashID : MonoBehaviour {
    [HideInInspector]
    public int Idle;
    [HideInInspector]
    public int Walk;
    [HideInInspector]
    public int Dizzy;

    [HideInInspector]
    public int Idle_Bool;
    [HideInInspector]
    public int Dizzy_Bool;

    void Awake()
    {
        Idle = Animator.StringToHash("BaseLayer.idle");
        Walk = Animator.StringToHash("BaseLayer.Loco");
        Dizzy = Animator.StringToHash("HitLayer.Dizzy");

        Idle_Bool = Animator.StringToHash("Idle_Bool");
        Dizzy_Bool = Animator.StringToHash("Dizzy_Bool");
    }
}
