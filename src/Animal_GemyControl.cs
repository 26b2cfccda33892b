/*
 * Gemy overrides of Animal_Status. AnimatorInitial may spawn a coin or diamond drop that chases a
 * child of this object. While the target object is inside this trigger, the animal is marked idle.
 * ApplyDizzy freezes the animal and its drop, and RecoverFromDizzy restores their speeds and the
 * animator state. Three hooks are overridden with empty bodies.
 */
using UnityEngine;

public class Animal_GemyControl : Animal_Status {

    private Animal_Gemy_AnimatorControl animal_Gemy_animator;

    public GameObject diamondPrefab;
    public GameObject coinPrefab;
    private GameObject diamond;
    public float rate_diamond = 0.05f;
    public float rate_coin = 0.95f;
    public bool b_takeDiamond = true;
    public override void AnimatorInitial()
    {
        animal_Gemy_animator = transform.GetComponent<Animal_Gemy_AnimatorControl>();

        //物品掉落，包括道具绑定和模型初始化展示（因为模型本身不是很规整）
        if (b_takeDiamond)
        {
            // Random.Range with ints excludes 100, so x is 0 to 99. With rate_coin 0.95 the bound
            // is 95, giving a coin for 0 to 94 (95 in 100) and a diamond for 95 to 99.
            int x = UnityEngine.Random.Range(0, 100);
            if (x < rate_coin * 100)
            {
                // The drop appears 3 units along world -z and 2 units up from this object.
                diamond = (GameObject)Instantiate(coinPrefab, transform.position + Vector3.back * 3 + Vector3.up * 2, Quaternion.identity);

            }
            else
            {
                diamond = (GameObject)Instantiate(diamondPrefab, transform.position + Vector3.back * 3 + Vector3.up * 2, Quaternion.identity);
            }
            diamond.AddComponent<Interaction_Chase>();
            // The prefab must carry a SteeringAgentComponent and a Rigidbody, since both are read
            // without a check.
            SteeringAgentComponent sa = diamond.GetComponent < SteeringAgentComponent > ();
            sa.m_maxSpeed = 10;
            sa.m_arrivalDistance = 0.3f;
            sa.m_lookAheadDistance =  0.1f;
            sa.m_slowingDistance = 2;
            sa.m_accelerationRate =  100f;
            // Requires a direct child named Cube: Transform lookup returns null otherwise, and
            // reading .gameObject then throws.
            diamond.GetComponent<Interaction_Chase>().m_chaseObject =  gameObject.transform.FindChild("Cube").gameObject;
            diamond.GetComponent<Interaction_Chase>().m_replanInterval = 0.05f;
            diamond.GetComponent<Rigidbody>().useGravity = false;
        }
    }
    public override void B_Idle_control()
    {
        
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
            animal_Gemy_animator.Switch_On_IdleBool();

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
            //离开idle陷阱，则改动idle参数
            b_InIdle = false;
            animal_Gemy_animator.Switch_Off_IdleBool();
        }
    }
    public override void ApplyDizzy(float time)
    {
        // Runs on every hit, so later hits push the end time out. At Time.time 10 with time 3 the
        // timer is 13, and a second hit at 12 makes it 15. The block below runs only on the first
        // hit.
        timer_Dizzy = Time.time + time;
        if (!b_InDizzy) //如果没在dizzy状态里
        {
            if (steerAgent)
            {
                steerAgent.StopSteering();
                MoveSpeed(0.001f, true);
            }

            if (animal_Gemy_animator)
            {
                animal_Gemy_animator.DizzyState();
            }

            if (b_takeDiamond && diamond)
            {
                // Each tweener under the drop is rewound and played, and then its component is
                // destroyed.
                if (diamond.GetComponentInChildren<UITweener>())
                {
                    UITweener[] tweeners = diamond.GetComponentsInChildren<UITweener>();
                    for (int i = 0; i < tweeners.Length; ++i)
                    {
                        tweeners[i].ResetToBeginning();
                        tweeners[i].Play();
                        Destroy(tweeners[i]);
                    }
                }

                diamond.GetComponent<SteeringAgentComponent>().m_maxSpeed = 0;
                diamond.GetComponent<SteeringAgentComponent>().StopSteering();
            }

            b_InDizzy = true;
        }
    }

    public override void RecoverFromDizzy()
    {
        b_InDizzy = false;
        if (steerAgent)
        {
            MoveSpeed(BaseAttribute.MoveSpeed, true);
        }
        if (b_takeDiamond && diamond)
        {
            // The drop gets back the speed it spawned with; its chase sets its target again.
            diamond.GetComponent<SteeringAgentComponent>().m_maxSpeed = 10;
        }
        if (animal_Gemy_animator) animal_Gemy_animator.IdleState();
        if (targetBase)
        {
            targetBase.Detech_Myself_From_MyRelateAnimal();
        }
        timer_Dizzy = 0;
    }
}
