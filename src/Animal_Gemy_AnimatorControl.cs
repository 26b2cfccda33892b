/*
 * Sets Gemy Animator parameters by hashed id from Animal_Gemy_HashID. IdleState, LocoState and
 * DizzyState share currentAnimatorStatus (1, 2, 3) and skip when it already matches. Idle and Loco
 * zero layer 1, which DizzyState raises to 1 before playing the Dizzy state.
 */
using UnityEngine;

public class Animal_Gemy_AnimatorControl : MonoBehaviour {

    [HideInInspector]
    public Animator animator;
    [HideInInspector]
    public Animal_Gemy_HashID hashId;

    private int currentAnimatorStatus = 0;

    void Start()
    {
        animator = (Animator)GetComponent("Animator");
        hashId = (Animal_Gemy_HashID)GetComponent("Animal_Gemy_HashID");

        currentAnimatorStatus = 0;

        // Layer 1 starts at weight 0, so only DizzyState makes it visible.
        animator.SetLayerWeight(1, 0f);
    }

    public void SwitchLayerWeight(int layer, int value)
    {
        animator.SetLayerWeight(layer, value);
    }

    /// <summary>
    /// Does not change currentAnimatorStatus, so a following IdleState or LocoState with a matching
    /// status still does nothing.
    /// </summary>
    public void Switch_On_IdleBool()
    {
        animator.SetBool(hashId.Idle_Bool, true);
    }

    public void Switch_Off_IdleBool()
    {
        animator.SetBool(hashId.Idle_Bool, false);
    }

    public void Switch_OnOff_DizzyBool(bool on)
    {
        animator.SetBool(hashId.Dizzy_Bool, on);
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

    public void LocoState()
    {
        if (currentAnimatorStatus != 2)
        {
            currentAnimatorStatus = 2;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.Idle_Bool, false);
        }
    }

    public void DizzyState()
    {
        if (currentAnimatorStatus != 3)
        {
            currentAnimatorStatus = 3;

            SwitchLayerWeight(1, 1);
            animator.Play(hashId.Dizzy);
        }
    }
}
