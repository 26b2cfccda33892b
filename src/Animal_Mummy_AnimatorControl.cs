/*
 * Sets Mummy Animator parameters by id from Animal_Mummy_HashID. IdleState, WalkAwayState,
 * LocoState and DizzyState share currentAnimatorStatus (1 to 4) and return early when it already
 * matches. The first three zero layer 1, and DizzyState raises it to 1 and plays Dizzy. The
 * Switch_ methods write a parameter directly and leave the status alone.
 */
using UnityEngine;

public class Animal_Mummy_AnimatorControl : MonoBehaviour {
    [HideInInspector]
    public Animator animator;
    [HideInInspector]
    public Animal_Mummy_HashID hashId;

    private int currentAnimatorStatus = 0;
    void Start()
    {
        animator = GetComponent<Animator>();
        hashId = GetComponent<Animal_Mummy_HashID>();

        currentAnimatorStatus = 0;

        animator.SetLayerWeight(1, 0f);
    }

    public void SwitchLayerWeight(int layer,int value)
    {
        animator.SetLayerWeight(layer, value);
    }

    public void Switch_On_IdleBool()
    {
        animator.SetBool(hashId.Idle_Bool, true);
    }

    public void Switch_Off_IdleBool()
    {
        animator.SetBool(hashId.Idle_Bool, false);
    }

    public void Switch_OnOff_WalkAwayBool(bool b)
    {
        animator.SetBool(hashId.WalkAway_Bool, b);
    }

    public void Switch_OnOff_DizzyBool(bool b)
    {
        animator.SetBool(hashId.Dizzy_Bool, b);
    }

    public void IdleState()
    {
        if (currentAnimatorStatus != 1)
        {
            currentAnimatorStatus = 1;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.Idle_Bool, true);
        }
    }
    /// <summary>
    /// Only sets WalkAway_Bool to true. Clearing it takes Switch_OnOff_WalkAwayBool(false), which
    /// does not reset the status, so a later call here may be skipped.
    /// </summary>
    public void WalkAwayState()
    {
        if (currentAnimatorStatus != 2)
        {
            currentAnimatorStatus = 2;

            SwitchLayerWeight(1, 0);

            
            animator.SetBool(hashId.WalkAway_Bool, true);
        }
    }
    public void LocoState()
    {
        if (currentAnimatorStatus != 3)
        {
            currentAnimatorStatus = 3;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.Idle_Bool, false);
        }
    }
    public void DizzyState()
    {
        if (currentAnimatorStatus != 4)
        {
            currentAnimatorStatus = 4;

            SwitchLayerWeight(1, 1);
            animator.Play(hashId.Dizzy);
        }
    }
}
