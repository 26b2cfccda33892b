/*
 * Hedge overrides of Animal_Status. HedgeUpdate flags whether the main player is within view
 * length. Trigger events with the target object mark idle. ApplyDizzy stops movement for a timed
 * span run by the WaitTime_Dizzy coroutine. Several hooks are overridden with empty bodies.
 */
using UnityEngine;
using System.Collections;

public class Animal_HedgeControl : Animal_Status {

    private Animal_Hedge_AnimatorControl animal_Hedge_animator;

    

    public override void AnimatorInitial()
    {
        animal_Hedge_animator = transform.GetComponent<Animal_Hedge_AnimatorControl>();
    }
    public override void _WenHao_ShowOrHide()
    {

    }
    public override void HedgeUpdate()
    {
        if (GamePlaySingletonData.MainPlayer)
        {
            // A distance strictly less than ViewLength counts as around; at exactly ViewLength the
            // flag is cleared. With no main player nothing is set, so the bool keeps its last
            // value.
            if (Vector3.Distance(GamePlaySingletonData.MainPlayer.transform.position, transform.position) < BaseAttribute.ViewLength)
            {
                animal_Hedge_animator.Switch_On_PlayerAroundBool();
            }
            else
            {
                animal_Hedge_animator.Switch_Off_PlayerAroundBool();
            }
        }
    }
    public override void B_Idle_control()
    {
        
    }

    public override void SeePlayerLogic()
    {
        
    }

    public override void Correct_FacingDirection()
    {
        
    }


    public override void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == targetBase.gameObject)
        {
            //进入到idle陷阱，则改动idle参数，并开启生成diamond的invoke函数
            b_InIdle = true;
            animal_Hedge_animator.Switch_On_IdleBool();

            targetBase.StartCoroutine_WhenInIdle();
        }
    }
    public override void OnTriggerStay(Collider other)
    {
        //以此保证离开idle陷阱后不能继续生成diamond
        if (other.gameObject == targetBase.gameObject)
        {
            b_InIdle = true;
        }
    }
    public override void OnTriggerExit(Collider other)
    {
        if (other.gameObject == targetBase.gameObject)
        {
            b_InIdle = false;
            animal_Hedge_animator.Switch_Off_IdleBool();
        }
    }
    


    public override void ApplyDizzy(float time)
    {
        if (!b_InDizzy)
        {
            // Started by name so StopCoroutine with the same name can cancel it. A repeat hit
            // restarts the full wait, so a 3 s dizzy hit again after 2 s ends 3 s later, 5 s after
            // the first hit.
            StartCoroutine("WaitTime_Dizzy", time);

            if (steerAgent)
            {
                steerAgent.StopSteering();
                MoveSpeed(0, true);
                // The agent stays disabled until WaitTime_Dizzy turns it back on.
                steerAgent.enabled = false;
            }
            
            if (animal_Hedge_animator)
            {
                animal_Hedge_animator.DizzyState();
            }

            b_InDizzy = true;
        }
        else if (b_InDizzy)
        {
            StopCoroutine("WaitTime_Dizzy");
            StartCoroutine("WaitTime_Dizzy", time);

            if (steerAgent)
            {
                MoveSpeed(0, true);
                steerAgent.StopSteering();
                steerAgent.enabled = false;
            }
            if (animal_Hedge_animator)
            {
                animal_Hedge_animator.DizzyState();
            }
        }
    }

    IEnumerator WaitTime_Dizzy(float time)
    {
        yield return new WaitForSeconds(time);

        // Reached only when the wait finishes without being cancelled. It re-enables steering,
        // restores the base speed, lowers the dizzy layer and detaches from the target.
        b_InDizzy = false;
        if (steerAgent)
        {
            steerAgent.enabled = true;
            MoveSpeed(BaseAttribute.MoveSpeed, true);
        }
        if (animal_Hedge_animator) animal_Hedge_animator.Switch_Off_DizzyBool();
        if (targetBase)
        {
            targetBase.Detech_Myself_From_MyRelateAnimal();
        }
    }
}
