using UnityEngine;

/// <summary>
/// Base of the enemies: what they see and where they idle, their stun, and the loop that drives
/// the hooks each creature overrides: AnimatorInitial at start; B_Idle_control, _WenHao_ShowOrHide,
/// OtherUpdate and HedgeUpdate each frame; SeePlayerLogic and the direction corrections each fixed
/// step; RecoverFromDizzy once Time.time passes timer_Dizzy.
/// </summary>
public class Animal_Status : MonoBehaviour {

    public Animal_BaseAttribute BaseAttribute;
    public Animal_PatrolAttribute PatrolAttribute;
    public Animal_TargetBase targetBase; //the idle trap the animal walks to

    public bool ICanSee = true;
    public bool b_SeePlayer_Affect_By_OtherAnimal; //takes up a sighting of another animal

    [HideInInspector]
    public SteeringAgentComponent steerAgent;
    [HideInInspector]
    public GameObject _WenHao; //question mark
    [HideInInspector]
    public GameObject _TanHao; //exclamation mark
    [HideInInspector]
    public GameObject sawRealChick;
    [HideInInspector]
    public GameObject sawDollChick;

    [HideInInspector]
    public bool _b_playerDeadShowWenHao;
    [HideInInspector]
    public bool b_IHadSeenPlayer;
    [HideInInspector]
    public bool b_ChickInCone;
    [HideInInspector]
    public bool b_DollInCone;
    [HideInInspector]
    public bool b_ISeeChick;
    [HideInInspector]
    public bool b_ISeeDoll;
    [HideInInspector]
    public bool b_ISeePlayer;
    [HideInInspector]
    public bool b_InIdle;
    [HideInInspector]
    public bool b_InDizzy;
    [HideInInspector]
    public float timer_Dizzy;

    void Start() {
        steerAgent = GetComponent<SteeringAgentComponent>();
        AnimatorInitial();
    }

    void Update() {
        if (b_InDizzy && timer_Dizzy != 0 && Time.time >= timer_Dizzy) {
            RecoverFromDizzy();
        }
        B_Idle_control();
        _WenHao_ShowOrHide();
        OtherUpdate();
        HedgeUpdate();
    }

    void FixedUpdate() {
        SeePlayerLogic();
        Correct_FacingDirection();
        Correct_MovingDirection();
    }

    public virtual void AnimatorInitial() { }

    public virtual void B_Idle_control() { }

    public virtual void _WenHao_ShowOrHide() { }

    public virtual void OtherUpdate() { }

    public virtual void HedgeUpdate() { }

    public virtual void SeePlayerLogic() { }

    public virtual void Correct_FacingDirection() { }

    public virtual void Correct_MovingDirection() { }

    public virtual void OnTriggerEnter(Collider other) { }

    public virtual void OnTriggerStay(Collider other) { }

    public virtual void OnTriggerExit(Collider other) { }

    /// <summary>
    /// Stuns the animal for time seconds.
    /// </summary>
    public virtual void ApplyDizzy(float time) {
        b_InDizzy = true;
        timer_Dizzy = Time.time + time;
    }

    public virtual void RecoverFromDizzy() {
        b_InDizzy = false;
        timer_Dizzy = 0;
    }

    /// <summary>
    /// Sets the speed the animal steers at.
    /// </summary>
    public void MoveSpeed(float speed, bool immediately) {
        if (steerAgent) {
            steerAgent.m_maxSpeed = speed;
        }
    }
}
