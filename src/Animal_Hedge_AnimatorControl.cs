/*
 * Sets Hedge Animator parameters by id from Animal_Hedge_HashID, with no state guard, so every
 * call writes its values again. Layer 1 starts at weight 0. DizzyState raises it and plays Dizzy,
 * and Switch_Off_DizzyBool lowers it.
 */
using UnityEngine;

public class Animal_Hedge_AnimatorControl : MonoBehaviour {

    [HideInInspector]
    public Animator animator;
    [HideInInspector]
    public Animal_Hedge_HashID hashId;

    void Start()
    {
        animator = GetComponent<Animator>();
        hashId = GetComponent<Animal_Hedge_HashID>();

        animator.SetLayerWeight(1, 0f);
    }

    public void SwitchLayerWeight(int layer, int value)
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

    public void Switch_On_PlayerAroundBool()
    {
        animator.SetBool(hashId.PlayerAround_Bool, true);
    }

    public void Switch_Off_PlayerAroundBool()
    {
        animator.SetBool(hashId.PlayerAround_Bool, false);
    }

    public void Switch_Off_DizzyBool()
    {
        SwitchLayerWeight(1, 0);
        animator.SetBool(hashId.Dizzy_Bool, false);
    }
    
    public void DizzyState()
    {
        SwitchLayerWeight(1, 1);
        animator.Play(hashId.Dizzy);

        // Clears the player-around flag; HedgeUpdate sets it again the next time it runs with the
        // player in range.
        animator.SetBool(hashId.PlayerAround_Bool, false);
    }
}
