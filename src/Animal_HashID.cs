/*
 * Holds int ids for the Animal_AnimatorControl Animator: full state paths, including nested state
 * machines such as Normal_State.Patrol, and parameter names. Awake fills them, so they are ready
 * when the animator control's Start fetches this component.
 */
using UnityEngine;

public class Animal_HashID : MonoBehaviour {

    [HideInInspector]
    public int Idle;
    [HideInInspector]
    public int Loco;
    [HideInInspector]
    public int LookAround;
    [HideInInspector]
    public int WalkAway;
    [HideInInspector]
    public int Alert;
    [HideInInspector]
    public int Chase;
    [HideInInspector]
    public int LocoInSearch;
    [HideInInspector]
    public int WalkAwayInSearch;
    [HideInInspector]
    public int LookAroundInSearch;
    [HideInInspector]
    public int Dizzy;



    [HideInInspector]
    public int Idle_Bool;
    [HideInInspector]
    public int Idle_RandomInt;
    [HideInInspector]
    public int SeeTarget_Bool;
    [HideInInspector]
    public int WalkAway_Bool;
    [HideInInspector]
    public int Dizzy_Bool;
    [HideInInspector]
    public int PatrolOnStart_Bool;

    void Awake()
    {
        // State ids hash the whole dotted path from the layer through every nested state machine,
        // so each string must match the controller exactly.
        Idle = Animator.StringToHash("BaseLayer.Normal_State.Idle");
        Loco = Animator.StringToHash("BaseLayer.Normal_State.Patrol.Loco");
        LookAround = Animator.StringToHash("BaseLayer.Normal_State.Patrol.LookAround");
        WalkAway = Animator.StringToHash("BaseLayer.Normal_State.Patrol.WalkAway");
        Alert = Animator.StringToHash("BaseLayer.Alerting_State.Alert");
        Chase = Animator.StringToHash("BaseLayer.Alerting_State.Chase");
        LocoInSearch = Animator.StringToHash("BaseLayer.Search_State.LocoInSearch");
        WalkAwayInSearch = Animator.StringToHash("BaseLayer.Search_State.WalkAwayInSearch");
        LookAroundInSearch = Animator.StringToHash("BaseLayer.Search_State.LookAroundInSearch");
        Dizzy = Animator.StringToHash("HitLayer.Dizzy");

        // Parameter ids hash the bare parameter name with no layer, which is the form SetBool and
        // SetInteger take.
        Idle_Bool = Animator.StringToHash("Idle_Bool");
        Idle_RandomInt = Animator.StringToHash("Idle_RandomInt");
        SeeTarget_Bool = Animator.StringToHash("SeeTarget_Bool");
        WalkAway_Bool = Animator.StringToHash("WalkAway_Bool");
        Dizzy_Bool = Animator.StringToHash("Dizzy_Bool");
        PatrolOnStart_Bool = Animator.StringToHash("PatrolOnStart_Bool");

    }
}
