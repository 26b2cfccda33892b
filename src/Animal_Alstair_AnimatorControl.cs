/*
 * Wraps the Animator in four states: patrol, alert, dizzy and fly-to-next. Each is tracked by an
 * int code, so repeated per-frame calls only touch the Animator when the state changes. Layer 1 is
 * weighted in only for dizziness; every other state sets it to zero.
 */
using UnityEngine;

public class Animal_Alstair_AnimatorControl : MonoBehaviour
{
    [HideInInspector]
    public Animator animator;

    [HideInInspector]
    public Animal_Alstair_HashID hashId;

    /// <summary>
    /// 0 none, 1 patrol, 2 alert, 3 dizzy, 4 flying.
    /// </summary>
    int currentAnimatorStatus;

	// Use this for initialization
	void Start ()
    {
        animator = GetComponent<Animator>();

        // The hash IDs are filled in by Animal_Alstair_HashID.Awake, which runs before this Start.
        hashId = GetComponent<Animal_Alstair_HashID>();

        currentAnimatorStatus = 0;

        animator.SetLayerWeight(1,0);
    }

    public void SwitchLayerWeight(int layer, int value)
    {
        // value is an int, so the weight is always whole; every shown call passes 0 or 1.
        animator.SetLayerWeight(layer,value);
    }

    public void PatrolState()
    {
        if ( currentAnimatorStatus != 1 )
        {
            currentAnimatorStatus = 1;

            SwitchLayerWeight(1,0);

            // Patrol clears both bools; alert sets only SeeTarget_Bool and leaves FlyToNext_Bool
            // as it was.
            animator.SetBool(hashId.FlyToNext_Bool, false);
            animator.SetBool(hashId.SeeTarget_Bool, false);
        }
    }

    public void AlertState()
    {
        if ( currentAnimatorStatus != 2 )
        {
            currentAnimatorStatus = 2;

            SwitchLayerWeight(1,0);

            animator.SetBool(hashId.SeeTarget_Bool, true);
        }
    }

    public void DizzyState()
    {
        if ( currentAnimatorStatus != 3 )
        {
            currentAnimatorStatus = 3;

            SwitchLayerWeight(1,1);

            // Jumps straight to the dizzy state by its hash rather than through a bool.
            animator.Play(hashId.Dizzy);
        }
    }

    public void FlyToNextState()
    {
        if ( currentAnimatorStatus != 4 )
        {
            currentAnimatorStatus = 4;

            SwitchLayerWeight(1,0);

            animator.SetBool(hashId.FlyToNext_Bool, true);
        }
    }

    /// <summary>
    /// Clears currentAnimatorStatus, so the next state call applies again.
    /// </summary>
    public void StopFlyToNextState()
    {
        currentAnimatorStatus = 0;
        SwitchLayerWeight(1,0);

        animator.SetBool(hashId.FlyToNext_Bool, false);
    }
}
