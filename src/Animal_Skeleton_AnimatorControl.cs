/*
 * Switches the Skeleton Animator between patrol, alert and dizzy using ids from
 * Animal_Skeleton_HashID. The three state methods share currentAnimatorStatus (1, 2, 3) and skip
 * when it matches, so calling them every frame sets the parameters once. Patrol and alert clear or
 * set SeeTarget_Bool with layer 1 at 0. Dizzy raises layer 1 to 1 and plays Dizzy.
 */
using UnityEngine;

public class Animal_Skeleton_AnimatorControl : MonoBehaviour {

    [HideInInspector]
    public Animator animator;
    [HideInInspector]
    public Animal_Skeleton_HashID hashId;

    private int currentAnimatorStatus = 0;

    void Start()
    {
        animator = GetComponent<Animator>();
        hashId = GetComponent<Animal_Skeleton_HashID>();

        currentAnimatorStatus = 0;

        animator.SetLayerWeight(1, 0f);
    }

    public void SwitchLayerWeight(int layer, int value)
    {
        animator.SetLayerWeight(layer, value);
    }

    public void PatrolState()
    {
        if (currentAnimatorStatus != 1)
        {
            currentAnimatorStatus = 1;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.SeeTarget_Bool, false);
        }
    }

    public void AlertState()
    {
        if (currentAnimatorStatus != 2)
        {
            currentAnimatorStatus = 2;

            SwitchLayerWeight(1, 0);

            animator.SetBool(hashId.SeeTarget_Bool, true);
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
