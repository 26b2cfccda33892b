/*
 * Mummy overrides of Animal_Status, driven by trigger contacts and dizzy hits. The target object
 * entering or leaving marks idle. A DieBox-tagged collider turns the walk-away flag on and off,
 * and staying inside Bush_Col clears b_ISeePlayer. ApplyDizzy restarts a named coroutine that only
 * clears b_InDizzy when the time runs out.
 */
using UnityEngine;
using System.Collections;

public class Animal_MummyControl : Animal_Status {

    private Animal_Mummy_AnimatorControl animal_Mummy_animator;


    public override void AnimatorInitial()
    {
        animal_Mummy_animator = transform.GetComponent<Animal_Mummy_AnimatorControl>();
    }
    public override void _WenHao_ShowOrHide()
    {
        
    }
    public override void SeePlayerLogic()
    {
        
    }
    public override void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == targetBase.gameObject)
        {
            //进入到idle陷阱，则改动idle参数，并开启生成diamond的invoke函数
            b_InIdle = true;
            animal_Mummy_animator.Switch_On_IdleBool();

            targetBase.StartCoroutine_WhenInIdle();
        }

        if (other.tag == "DieBox")
        {
            animal_Mummy_animator.Switch_OnOff_WalkAwayBool(true);
        }
    }
    public override void OnTriggerStay(Collider other)
    {
        if (other.name == "Bush_Col" && b_ISeePlayer)//灌木遮挡
        {
            // Checked on every physics step while inside, so sight is cleared again even if other
            // code sets it.
            b_ISeePlayer = false;
        }
    }
    public override void OnTriggerExit(Collider other)
    {
        if (other.gameObject == targetBase.gameObject)
        {
            b_InIdle = false;
            animal_Mummy_animator.Switch_Off_IdleBool();
        }

        if (other.tag == "DieBox")
        {
            animal_Mummy_animator.Switch_OnOff_WalkAwayBool(false);
        }
    }
    public override void ApplyDizzy(float time)
    {
        if (!b_InDizzy)
        {
            StartCoroutine("WaitTime_Dizzy", time);
            b_InDizzy = true;
        }
        else if (b_InDizzy)//如果已经在晕眩状态。
        {
            StopCoroutine("WaitTime_Dizzy");
            StartCoroutine("WaitTime_Dizzy", time);
        }

        if (animal_Mummy_animator)
        {
            // Called on every hit, but the animator control skips it while its status is already
            // dizzy.
            animal_Mummy_animator.DizzyState();
        }
    }
    IEnumerator WaitTime_Dizzy(float time)
    {
        yield return new WaitForSeconds(time);
        // Only the flag is cleared; the animator keeps its dizzy status and layer weight until
        // another state method runs.
        b_InDizzy = false;
    }
}
