/*
 * Drives an Animator from game code and from number keys, using hashed ids read from an
 * Animal_HashID on the same object. The state methods share one currentState code and return early
 * when it already matches, so calling them every frame sets the parameters only on the first call.
 * Holding key 1 turns idle on and releasing it turns idle off. Holding key 2 enters alert and
 * releasing it enters search.
 */
using UnityEngine;

public class Animal_AnimatorControl : MonoBehaviour {

    [HideInInspector]
    public Animator animator;
    [HideInInspector]
    public Animal_HashID hashId;

    /// <summary>
    /// Codes: 0 start, 1 normal, 2 alert, 3 search, 4 dizzy, 5 idle on, 6 idle off. One counter
    /// holds all of them, so idle on (5) followed by AlertState (2) still applies alert.
    /// </summary>
    private int currentState = 0;

    void Start()
    {
        animator = (Animator)GetComponent("Animator");
        hashId = (Animal_HashID)GetComponent("Animal_HashID");

        currentState = 0;

        // Layer 1 starts at weight 0, so it only shows once DizzyState raises it to 1.
        animator.SetLayerWeight(1,0f);
    }

    void Update()
    {
        if (Input.GetKey("1"))
        {
            Switch_On_IdleBool();
        }
        if (Input.GetKeyUp("1"))
        {
            Switch_Off_IdleBool();
        }
        if (Input.GetKey("2"))
        {
            AlertState();
        }
        if (Input.GetKeyUp("2"))
        {
            SearchState();
        }
    }

    public void SwitchLayerWeight(int layer,int value)
    {
        animator.SetLayerWeight(layer, value);
    }

    public void Switch_On_PatrolOnStartBool(bool b)
    {
        // Fetches both components itself, so it works even when called before Start has assigned
        // them.
        animator = (Animator)GetComponent("Animator");
        hashId = (Animal_HashID)GetComponent("Animal_HashID");
        animator.SetBool(hashId.PatrolOnStart_Bool, b);
    }

    public void Switch_On_IdleBool()
    {
        if (currentState != 5)
        {
            animator.SetBool(hashId.Idle_Bool, true);
            //给出四种idle动画中的一种
            animator.SetInteger(hashId.Idle_RandomInt, 1);

            currentState = 5;
        }

    }

    public void Switch_Off_IdleBool()
    {
        if (currentState != 6)
        {
            animator.SetBool(hashId.Idle_Bool, false);

            currentState = 6;
        }
    }

    public void Switch_OnOff_WalkAwayBool(bool b)
    {
        animator.SetBool(hashId.WalkAway_Bool, b);
    }

    public void Switch_OnOff_DizzyBool(bool b)
    {
        animator.SetBool(hashId.Dizzy_Bool, b);
    }

    public void NormalState()
    {
        if (currentState != 1)
        {
            currentState = 1;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.SeeTarget_Bool, false);

            animator.SetBool(hashId.Dizzy_Bool, false);
        }
    }

    public void AlertState()
    {
        if (currentState != 2)
        {
            currentState = 2;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.SeeTarget_Bool, true);
        }
    }

    public void SearchState()
    {
        if (currentState != 3)
        {
            currentState = 3;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.SeeTarget_Bool, false);
        }
    }

    public void DizzyState()
    {
        if (currentState != 4)
        {
            currentState = 4;

            SwitchLayerWeight(1, 1);
            animator.Play(hashId.Dizzy);
        }
    }
}
