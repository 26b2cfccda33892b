/*
 * Drives a patrolling flying animal that waits at a shared target object, watches with a vision
 * cone while it waits, and flies to the target's new position when the target leaves its trigger.
 * The trigger callbacks switch b_InIdle and record the destination. SeePlayerLogic then either
 * moves the body with the cone off, or, while idle, turns the cone on and turns what it detects
 * into the seeing flags and the shared GamePlaySingletonData flags. OtherUpdate turns the body
 * toward whatever those flags say was seen. Dizziness suspends the cone until RecoverFromDizzy.
 */
using UnityEngine;

public class Animal_AlstairControl : Animal_Status
{
    Animal_Alstair_AnimatorControl animal_Alst_animator;

    bool flyToNext;

    /// <summary>
    /// Child object holding the vision cone; it is shown only while the animal idles at its target,
    /// and hidden while flying or dizzy.
    /// </summary>
    GameObject LookingAroundJNT;

    /// <summary>
    /// Found two levels up the hierarchy; the triggers compare against this object, and its
    /// position supplies each flight destination.
    /// </summary>
    Animal_Target_Alstair target;

    /// <summary>
    /// Flight destination: the target's x and z when it left the trigger, at this animal's own
    /// height, so movement and LookAt stay horizontal.
    /// </summary>
    Vector3 tempNextTargetPos;

    /// <summary>
    /// Time spent flying toward tempNextTargetPos; it grows the Lerp factor and is reset to zero on
    /// every idle call.
    /// </summary>
    float timer;

    // Use this for initialization
    public override void AnimatorInitial()
    {
        // The other overrides use these references; only ApplyDizzy and RecoverFromDizzy check the
        // animator control for null.
        animal_Alst_animator = transform.GetComponent<Animal_Alstair_AnimatorControl>();

        flyToNext = false;

        LookingAroundJNT = transform.FindChild("LookingAround_JNT").gameObject;

        target = transform.parent.parent.GetComponentInChildren<Animal_Target_Alstair>();
    }

    public override void B_Idle_control()
    {

    }

    public override void _WenHao_ShowOrHide()
    {

        // The marker children are looked up lazily, once ICanSee is true, and both start hidden.
        if ( !_WenHao && ICanSee)
        {
            _WenHao = transform.FindChild("DJ_WenHao").gameObject;
            _WenHao.SetActive(false);
        }

        if ( !_TanHao && ICanSee)
        {
            _TanHao = transform.FindChild("DJ_TanHao").gameObject;
            _TanHao.SetActive(false);
        }

        if (  _WenHao )
        {
            // The question mark shows while the base layer is in the WenHao state or the
            // player-dead flag is set, and then the exclamation mark is hidden; otherwise only the
            // question mark is hidden, and the exclamation mark keeps its state.
            if ( animal_Alst_animator.animator.GetCurrentAnimatorStateInfo(0).IsName("WenHao") ||  _b_playerDeadShowWenHao)
            {

                _WenHao.SetActive(true);
                _TanHao.SetActive(false);
            }
            else
            {
                _WenHao.SetActive(false);
            }
        }



    }

    public override void Correct_FacingDirection()
    {
        // Facing is left untouched while the base layer is in WenHao.
        if ( animal_Alst_animator.animator.GetCurrentAnimatorStateInfo(0).IsName("WenHao") )
        {
            return;
        }

        // Snaps yaw to the nearest quarter turn: 100 becomes 90, 200 becomes 180, 350 becomes 0.
        // Exactly 45, 135, 225 or 315 match no branch and stay as they are.
        float Yangle =  transform.rotation.eulerAngles.y;

        if ( Yangle>45 && Yangle<135 )
        {
            transform.eulerAngles = new Vector3( 0,90,0);
        }
        else if ( Yangle>135 && Yangle<225 )
        {
            transform.eulerAngles = new Vector3( 0,180,0);
        }
        else if ( Yangle>225 && Yangle<315 )
        {
            transform.eulerAngles = new Vector3( 0,270,0);
        }
        else if ( Yangle>315  || Yangle<45 )
        {
            transform.eulerAngles = new Vector3( 0,0,0);
        }
    }

    public override void Correct_MovingDirection()
    {

    }

    public override void OtherUpdate()
    {
        // The doll takes priority: when a doll is seen, the player branch is skipped.
        if ( b_ISeeDoll )
        {
            if ( sawDollChick != null )
            {
                // The target point uses this animal's own y, so LookAt only turns it about the
                // vertical axis.
                Vector3 lookPosition = new Vector3(
                sawDollChick.transform.position.x,
                transform.position.y,
                sawDollChick.transform.position.z
                );
                transform.LookAt(lookPosition);

                // Seeing either the doll or the player marks the player as seen.
                b_IHadSeenPlayer = true;
            }
        }
        else if ( b_ISeeChick )
        {
            Vector3 lookPosition = new Vector3(
            GamePlaySingletonData.MainPlayer.transform.position.x,
            transform.position.y,
            GamePlaySingletonData.MainPlayer.transform.position.z
            );
            transform.LookAt(lookPosition);

            b_IHadSeenPlayer = true;
        }

        else if (animal_Alst_animator.animator.GetCurrentAnimatorStateInfo(0).IsName("WenHao") )
        {
            Vector3 lookPosition = new Vector3(
            GamePlaySingletonData.MainPlayer.transform.position.x,
            transform.position.y,
            GamePlaySingletonData.MainPlayer.transform.position.z
            );
            transform.rotation = transform.rotation;
        }
    }


    public override void SeePlayerLogic()
    {

        // While dizzy the cone stays off and the body does not move.
        if ( !b_InDizzy )
        {
            if ( !b_InIdle )
            {
                // Flying. Each call advances the timer by one fixed physics step.
                timer += Time.fixedDeltaTime;

                // The check looks under LookingAroundJNT, but the component is then fetched from
                // the children of this whole object.
                if ( LookingAroundJNT.GetComponentInChildren<AIConeDetection>() )
                {
                    AIConeDetection detection = transform.GetComponentInChildren<AIConeDetection>();

                    detection.DestoryCone();

                    detection.enabled = false;
                }

                LookingAroundJNT.SetActive(false);

                // The factor MoveSpeed * timer rises on each call and clamps at 1. With MoveSpeed
                // 2 and a 0.02 step it is 0.04 on the first call and reaches 1 after 25 calls,
                // which puts the animal exactly on the destination. Until then, each call closes
                // that fraction of the remaining gap.
                transform.position = Vector3.Lerp(
                transform.position,
                tempNextTargetPos,
                BaseAttribute.MoveSpeed * timer);

                // Snaps once within 0.2 units, so the approach ends on the exact point.
                if(Vector3.Distance(transform.position,tempNextTargetPos)<0.2f)
                {
                    transform.position = tempNextTargetPos;
                }

                transform.LookAt(tempNextTargetPos);

                // Nothing is seen while flying, so both flags stay cleared until the animal idles
                // again.
                b_ISeeDoll = false;
                b_ISeeChick = false;
            }
            else
            {
                // Idle at the target: the flight timer restarts and the cone comes back.
                timer = 0f;

                LookingAroundJNT.SetActive(true);

                if ( LookingAroundJNT.GetComponentInChildren<AIConeDetection>() )
                {
                    AIConeDetection detection = transform.GetComponentInChildren<AIConeDetection>();

                    detection.enabled = true;

                    detection.InitialCone();
                }

                // The animation and the first write of the shared flags use the flags from the
                // previous call, before this call's cone results are read below.
                if ( b_ISeeDoll || b_ISeeChick)
                {
                    animal_Alst_animator.AlertState();
                }
                else
                {
                    animal_Alst_animator.PatrolState();
                }

                if ( b_ISeeChick )
                {
                    GamePlaySingletonData.b_Animal_Top_See_Player = true;
                }
                else if ( !b_ISeeChick )
                {
                    GamePlaySingletonData.b_Animal_Top_See_Player = false;
                }

                if ( b_ISeeDoll )
                {
                    GamePlaySingletonData.b_Animal_Top_See_Doll = true;
                }
                else if ( !b_ISeeDoll )
                {
                    GamePlaySingletonData.b_Animal_Top_See_Doll = false;
                }



                // Doll sight follows the cone directly.
                if ( b_DollInCone)
                {
                    b_ISeeDoll = true;
                }
                else
                {
                    b_ISeeDoll = false;
                }

                if ( b_ChickInCone )
                {
                    // Chick sight only updates when the seen chick has a CharacterStatus;
                    // otherwise b_ISeeChick keeps its last value.
                    if ( sawRealChick && sawRealChick.GetComponent<CharacterStatus>() )
                    {
                        CharacterSystem _system_sawRealChick = sawRealChick.GetComponent<CharacterSystem>();

                        // Invisibility, super mode, revive or cage on the chick, or super mode or
                        // revive on the main player, blinds the animal even inside the cone.
                        if ( _system_sawRealChick._b_Invisiable  || _system_sawRealChick._b_InSuperMode  || _system_sawRealChick._b_InRevive  || _system_sawRealChick._b_InCage
                        ||  GamePlaySingletonData.MainPlayerSystem._b_InSuperMode   ||  GamePlaySingletonData.MainPlayerSystem._b_InRevive
                        )
                        {
                            b_ISeeChick = false;
                        }
                        else
                        {
                            // A chick in a bush keeps its sight state: one already seen stays
                            // seen, and one unseen stays hidden. Outside a bush it is seen.
                            if ( _system_sawRealChick._b_InBush ) // chick is in bush
                            {
                                if (b_ISeeChick)
                                {
                                    b_ISeeChick = true;
                                }
                                else
                                {
                                    b_ISeeChick = false;
                                }
                            }
                            else // chick is not in bush
                            {
                                b_ISeeChick = true;
                            }
                        }
                    }
                }
                else
                {
                    // Outside the cone, a chick in a bush also keeps its last state, so a chick
                    // seen before it entered the bush stays seen; in the open it is lost.
                    if ( sawRealChick && sawRealChick.GetComponent<CharacterStatus>() )
                    {
                        CharacterSystem _system_sawRealChick = sawRealChick.GetComponent<CharacterSystem>();

                        if ( _system_sawRealChick._b_InBush  ) // chick is in bush
                        {
                            if (b_ISeeChick)
                            {
                                b_ISeeChick = true;
                            }
                            else
                            {
                                b_ISeeChick = false;
                            }
                        }
                        else
                        {
                            b_ISeeChick = false;
                        }
                    }
                }


                // Final write of the shared flags. A seen doll takes priority, records which doll
                // was seen and clears the chick flag, so the player flag ends true only when no
                // doll is seen.
                if ( b_ISeeDoll )
                {
                    GamePlaySingletonData.b_Animal_Top_See_Doll = true;
                    GamePlaySingletonData.DollChick_SawByAlstair = sawDollChick;
                    GamePlaySingletonData.b_Animal_Top_See_Player = false;
                    b_ISeeChick = false;
                }
                else if ( b_ISeeChick)
                {
                    GamePlaySingletonData.b_Animal_Top_See_Player = true;
                }
                else
                {
                    GamePlaySingletonData.b_Animal_Top_See_Player = false;
                }




            }

        }
        else
        {
            // The dizzy branch repeats the cone shutdown on every call.
            if ( LookingAroundJNT.GetComponentInChildren<AIConeDetection>() )
            {
                AIConeDetection detection = transform.GetComponentInChildren<AIConeDetection>();

                detection.DestoryCone();

                detection.enabled = false;
            }

            LookingAroundJNT.SetActive(false);
        }
    }

    public override void OnTriggerEnter(Collider other)
    {
        // Arriving at the target: the animal goes idle and patrols. If the patrol has a start
        // node, the target is asked to go to its next point.
        if ( other.gameObject == target.gameObject )
        {
            b_InIdle = true;

            animal_Alst_animator.PatrolState();

            if ( PatrolAttribute.PatrolNode_On_Start != null)
            {
                target.GoToNextPatrolPoint();
            }
        }
    }

    public override void OnTriggerStay(Collider other)
    {
        if ( other.gameObject == target.gameObject )
        {
            // Re-asserts idle on every physics step of overlap.
            b_InIdle = true;
        }
    }

    public override void OnTriggerExit(Collider other)
    {
        if ( other.gameObject == target.gameObject )
        {
            // Leaving the target starts the flight. The target's current x and z, at this animal's
            // height, become the destination, and SeePlayerLogic moves toward it until the trigger
            // is entered again.
            b_InIdle = false;

            animal_Alst_animator.FlyToNextState();

            tempNextTargetPos = new Vector3(target.transform.position.x,
            transform.position.y,
            target.transform.position.z);
        }
    }

    public override void ApplyDizzy(float time)
    {
        // timer_Dizzy is an absolute Time.time deadline. A repeat call while dizzy only resets it
        // to now plus time and does not replay the animation.
        timer_Dizzy = Time.time + time;

        if ( !b_InDizzy )
        {
            if ( animal_Alst_animator )
            {
                animal_Alst_animator.DizzyState();
            }

            // Here the cone is found and shut directly on this object's children, without checking
            // LookingAroundJNT.
            if ( transform.GetComponentInChildren<AIConeDetection>() )
            {
                AIConeDetection detection = transform.GetComponentInChildren<AIConeDetection>();

                detection.DestoryCone();

                detection.enabled = false;
            }

            b_InDizzy = true;

        }
    }

    public override void RecoverFromDizzy()
    {
        // Returns to the patrol animation and restarts the cone whether or not the animal was
        // flying.
        b_InDizzy = false;

        if ( animal_Alst_animator )
        {
            animal_Alst_animator.PatrolState();
        }

        if ( transform.GetComponentInChildren<AIConeDetection>() )
        {
            AIConeDetection detection = transform.GetComponentInChildren<AIConeDetection>();

            detection.enabled = true;

            detection.InitialCone();
        }

        // A zero deadline marks that no dizziness is pending.
        timer_Dizzy = 0;
    }
}
