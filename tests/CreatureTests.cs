/*
 * Steps the level's creatures and their animator controls through timed frames, then checks their
 * state flags, their animator parameters and the shared GamePlaySingletonData flags they publish.
 * Most tests start from LevelBuilt, which fixes the lives and the dead-time stamp before Map and
 * the level load. They then find a creature under the Monster root with Creature and advance time
 * with Host.Frames or Host.Wait. The assertions on static flags such as b_Animal_Top_See_Player
 * show that a creature's sighting is written to state the whole level reads. The last test uses
 * bare game objects holding only an animator, a hash component and a control, so each animator
 * control is checked without a scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CreatureTests : GameTest
{
    /// <summary>
    /// Root path of every creature lookup, so it keeps its trailing slash: Creature and Find append
    /// a relative path straight onto it.
    /// </summary>
    const string Monster = "GamePlay/Monster/";

    /// <summary>The level, built but not yet started.</summary>
    static void LevelBuilt()
    {
        // Thirty lives with the stamp set to now means no offline time has passed, so the map
        // start adds no lives and the count stays predictable.
        Singleton_GameCurrency.crrtLife = 30;
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
        Map();
        // The level loads directly, and the one frame after it lets the load take effect before
        // any lookup.
        Application.LoadLevel("Level_1_2");
        Host.Frames(1);
    }

    /// <summary>
    /// Returns the T component of the object found at the Monster root plus the given relative
    /// path.
    /// </summary>
    static T Creature<T>(string path) where T : Component { return Find(Monster + path).GetComponent<T>(); }

    /// <summary>
    /// Reads the bool through its Animator.StringToHash value, the same hashed form the controls
    /// use to address parameters.
    /// </summary>
    static bool Bool(Animator animator, string parameter) { return animator.GetBool(Animator.StringToHash(parameter)); }

    [Fact]
    public void GuardFliesToItsTargetIdlesAndSeesThePlayerInItsCone()
    {
        LevelBuilt();
        var guard = Creature<Animal_AlstairControl>("Alstair/Alstair_Body/Animal_Alstair");
        var animator = guard.GetComponent<Animator>();
        // Timeline traced by the asserts: the guard idles for the first frames, is flying by 3.05
        // s, is still short of z -10 at 3.2 s, and is within a unit of x 5, z -10 and idling again
        // by 3.7 s.
        Host.Frames(5);
        Assert.True(guard.b_InIdle);
        Host.Wait(3.05f);
        Assert.False(guard.b_InIdle);
        Assert.True(Bool(animator, "FlyToNext_Bool"));
        Assert.False(Active(Monster + "Alstair/Alstair_Body/Animal_Alstair/LookingAround_JNT"));
        Host.Wait(0.15f);
        Assert.InRange(guard.transform.position.z, -18f, -10.01f);
        Host.Wait(0.5f);
        // The target point takes the guard's own y, so only the horizontal offset from (5, -10)
        // counts toward the one-unit tolerance.
        Assert.InRange(Vector3.Distance(new Vector3(5f, guard.transform.position.y, -10f), guard.transform.position), 0f, 1f);
        Assert.True(guard.b_InIdle);
        float yaw = guard.transform.eulerAngles.y;
        // Math.Min handles the wrap at 360: a yaw of 359 gives min(359, 1) = 1 and a yaw of 1
        // gives 1, so both pass the two-degree check.
        Assert.InRange(Math.Min(yaw, 360f - yaw), 0f, 2f);
        Assert.True(guard.b_ChickInCone);
        Assert.True(guard.b_ISeeChick);
        Assert.True(GamePlaySingletonData.b_Animal_Top_See_Player);
        Assert.True(Bool(animator, "SeeTarget_Bool"));
        Assert.False(Bool(animator, "FlyToNext_Bool"));
    }

    [Fact]
    public void GuardIgnoresAHiddenChickKeepsASightingInABushAndPrefersADoll()
    {
        LevelBuilt();
        var guard = Creature<Animal_AlstairControl>("Alstair/Alstair_Body/Animal_Alstair");
        // By 3.8 s the guard has landed and sees the chick, which is the state each hiding flag
        // below must cancel.
        Host.Wait(3.8f);
        var chick = GamePlaySingletonData.MainPlayerSystem;
        // Each delegate raises one hiding flag for two frames and then lowers it, so every flag is
        // tested on its own against a guard that would otherwise see the chick.
        foreach (var hide in new Action<bool>[] { v => chick._b_Invisiable = v, v => chick._b_InSuperMode = v, v => chick._b_InRevive = v, v => chick._b_InCage = v })
        {
            hide(true);
            Host.Frames(2);
            Assert.False(guard.b_ISeeChick);
            hide(false);
        }
        // A bush hides a chick that has not been seen yet. Once the guard sees the chick, stepping
        // back into the bush keeps the sighting.
        chick._b_InBush = true;
        Host.Frames(2);
        Assert.False(guard.b_ISeeChick);
        chick._b_InBush = false;
        Host.Frames(2);
        Assert.True(guard.b_ISeeChick);
        chick._b_InBush = true;
        Host.Frames(2);
        Assert.True(guard.b_ISeeChick);
        chick._b_InBush = false;

        // A plain object tagged DollChick is enough to count as a doll. At (4, 0, -6) it takes the
        // guard's attention from the chick within three frames, and the shared flags switch from
        // player to doll.
        var doll = new GameObject("Doll") { tag = "DollChick" };
        doll.transform.position = new Vector3(4f, 0f, -6f);
        Host.Frames(3);
        Assert.True(guard.b_ISeeDoll);
        Assert.False(guard.b_ISeeChick);
        Assert.Same(doll, GamePlaySingletonData.DollChick_SawByAlstair);
        Assert.True(GamePlaySingletonData.b_Animal_Top_See_Doll);
        Assert.False(GamePlaySingletonData.b_Animal_Top_See_Player);
    }

    /// <summary>
    /// Each case snaps the yaw to the nearest right angle: 100 to 90, 300 to 270, 200 to 180 and 20
    /// to 0.
    /// </summary>
    [Theory]
    [InlineData(100f, 90f)]
    [InlineData(300f, 270f)]
    [InlineData(200f, 180f)]
    [InlineData(20f, 0f)]
    public void GuardSnapsItsFacingToRightAngles(float yaw, float snapped)
    {
        LevelBuilt();
        var guard = Creature<Animal_AlstairControl>("Alstair/Alstair_Body/Animal_Alstair");
        Host.Frames(2);
        guard.transform.eulerAngles = new Vector3(0f, yaw, 0f);
        guard.Correct_FacingDirection();
        // The comparison uses two decimal places because eulerAngles are read back from a rotation
        // and may differ slightly.
        Assert.Equal(snapped, guard.transform.eulerAngles.y, 2);
    }

    /// <summary>
    /// With the coin rate at 1 the drop is a coin, and at 0 it is a diamond.
    /// </summary>
    [Theory]
    [InlineData(1f, "Coin(Clone)")]
    [InlineData(0f, "Diamond(Clone)")]
    public void GemCreatureDropsByItsRatesAndTheDropChasesItsCube(float coinRate, string drop)
    {
        LevelBuilt();
        var gemy = Creature<Animal_GemyControl>("Gemy/Animal_Gemy");
        gemy.rate_coin = coinRate;
        Host.Wait(2f);
        var item = GameObject.Find(drop);
        Assert.NotNull(item);
        // The drop has gravity off and stays within 0.31 of the creature's Cube child, so it
        // follows the cube instead of falling.
        Assert.False(item.GetComponent<Rigidbody>().useGravity);
        var cube = gemy.transform.FindChild("Cube");
        Assert.InRange(Vector3.Distance(item.transform.position, cube.position), 0f, 0.31f);
    }

    [Fact]
    public void StunnedGemCreatureFreezesItsDropAndRecoversAtTheDeadline()
    {
        LevelBuilt();
        var gemy = Creature<Animal_GemyControl>("Gemy/Animal_Gemy");
        gemy.rate_coin = 1f;
        Host.Frames(3);
        var coin = GameObject.Find("Coin(Clone)");
        // One frame after a 2 s stun, the coin's steering speed is 0 and its tween is removed. The
        // creature's own speed drops to 0.001 and hit layer 1 is at full weight.
        gemy.ApplyDizzy(2f);
        Host.Frames(1);
        Assert.Equal(0f, coin.GetComponent<SteeringAgentComponent>().m_maxSpeed);
        Assert.Null(coin.GetComponent<UITweener>());
        Assert.Equal(0.001f, gemy.GetComponent<SteeringAgentComponent>().m_maxSpeed);
        Assert.Equal(1f, gemy.GetComponent<Animator>().GetLayerWeight(1));
        var before = coin.transform.position;
        // Moving the creature 5 units during the stun shows that the frozen coin stays where it
        // was.
        gemy.transform.position += new Vector3(0f, 0f, 5f);
        // The stun still holds at 1.9 s and is over by 2.05 s. At that point the speed is back to
        // 2, the idle bool is on and Gemy_Trap has no parent.
        Host.Wait(1.9f);
        Assert.True(gemy.b_InDizzy);
        Assert.Equal(before, coin.transform.position);
        Host.Wait(0.15f);
        Assert.False(gemy.b_InDizzy);
        Assert.Equal(2f, gemy.GetComponent<SteeringAgentComponent>().m_maxSpeed);
        Assert.True(Bool(gemy.GetComponent<Animator>(), "Idle_Bool"));
        Assert.Null(GameObject.Find("Gemy_Trap").transform.parent);
        // One second after the stun, the coin is back within 0.31 of the cube.
        Host.Wait(1f);
        Assert.InRange(Vector3.Distance(coin.transform.position, gemy.transform.FindChild("Cube").position), 0f, 0.31f);
    }

    [Fact]
    public void HedgeNoticesThePlayerStrictlyInsideItsViewLength()
    {
        LevelBuilt();
        var hedge = Creature<Animal_HedgeControl>("Hedge/Animal_Hedge");
        var animator = hedge.GetComponent<Animator>();
        Host.Frames(2);
        var player = GamePlaySingletonData.MainPlayer.transform;
        // At 5 units the player is not noticed, and at 4.9 it is, so the distance must be strictly
        // below 5. Only the x axis is probed.
        player.position = hedge.transform.position + new Vector3(5f, 0f, 0f);
        Host.Frames(1);
        Assert.False(Bool(animator, "PlayerAround_Bool"));
        player.position = hedge.transform.position + new Vector3(4.9f, 0f, 0f);
        Host.Frames(1);
        Assert.True(Bool(animator, "PlayerAround_Bool"));
    }

    [Fact]
    public void HedgeStunIsRestartedByANewStunAndSteersAgainAfterIt()
    {
        LevelBuilt();
        var hedge = Creature<Animal_HedgeControl>("Hedge/Animal_Hedge");
        var agent = hedge.GetComponent<SteeringAgentComponent>();
        Host.Frames(2);
        // The agent is disabled and its speed set to 0 within the call itself, before any frame
        // passes.
        hedge.ApplyDizzy(2f);
        Assert.False(agent.enabled);
        Assert.Equal(0f, agent.m_maxSpeed);
        Host.Wait(1f);
        // A second stun at 1 s restarts the 2 s duration. The creature is still stunned at 2.5 s,
        // when the first stun alone would have ended at 2 s, and recovers by 3.1 s.
        hedge.ApplyDizzy(2f);
        Host.Wait(1.5f);
        Assert.True(hedge.b_InDizzy);
        Host.Wait(0.6f);
        Assert.False(hedge.b_InDizzy);
        Assert.True(agent.enabled);
        Assert.Equal(2f, agent.m_maxSpeed);
        // Movement during the half second after the stun shows that steering runs again and is not
        // merely re-enabled.
        var start = hedge.transform.position;
        Host.Wait(0.5f);
        Assert.NotEqual(start, hedge.transform.position);
    }

    [Fact]
    public void MummyTriggersDriveItsAnimatorAndItsStunEndsOnTime()
    {
        LevelBuilt();
        var mummy = Creature<Animal_MummyControl>("Mummy/Animal_Mummy");
        var animator = mummy.GetComponent<Animator>();
        Host.Frames(3);
        Assert.True(mummy.b_InIdle);
        Assert.True(Bool(animator, "Idle_Bool"));
        // Placing the mummy on the DieBox position ends its idle and sets WalkAway. Moving it 5
        // units away clears WalkAway again.
        mummy.transform.position = Find(Monster + "Mummy/DieBox").transform.position;
        Host.Frames(2);
        Assert.False(mummy.b_InIdle);
        Assert.False(Bool(animator, "Idle_Bool"));
        Assert.True(Bool(animator, "WalkAway_Bool"));
        mummy.transform.position += new Vector3(5f, 0f, 0f);
        Host.Frames(2);
        Assert.False(Bool(animator, "WalkAway_Bool"));

        // The hit layer is in HitLayer.Dizzy straight after the call. The 1 s stun still holds at
        // 0.95 s and is over by 1.05 s.
        mummy.ApplyDizzy(1f);
        Assert.Equal("HitLayer.Dizzy", animator.GetCurrentAnimatorStateInfo(1).fullName);
        Host.Wait(0.95f);
        Assert.True(mummy.b_InDizzy);
        Host.Wait(0.1f);
        Assert.False(mummy.b_InDizzy);
    }

    [Fact]
    public void FreezingAllMonstersStunsThemForAMinuteAndClearsTheirSight()
    {
        LevelBuilt();
        Host.Wait(3.8f);
        var guard = Creature<Animal_AlstairControl>("Alstair/Alstair_Body/Animal_Alstair");
        Assert.True(guard.b_ISeeChick);
        // The level holds four monsters, and each carries an Animal_Status that the freeze sets to
        // dizzy.
        Assert.Equal(4, GamePlaySingletonData.Monster.Length);
        GamePlaySingletonData.FreezeOrReset_AllMonster();
        Assert.All(GamePlaySingletonData.Monster.Select(m => m.GetComponent<Animal_Status>()), a => Assert.True(a.b_InDizzy));
        // timer_Dizzy stores the absolute end time, Time.time + 60, not the time remaining.
        Assert.Equal(Time.time + 60f, guard.timer_Dizzy, 3);
        Host.Wait(0.2f);
        // Within 0.2 s the frozen guard drops its sighting, and the shared see-player flag clears
        // with it.
        Assert.False(guard.b_ISeeChick);
        Assert.False(GamePlaySingletonData.b_Animal_See_Player);

        ((GamePlayStatusRecord)UnityEngine.Object.FindObjectOfType(typeof(GamePlayStatusRecord))).ReviveAllChicken();
        // Reviving the chicks also clears the guard's chick-in-cone flag.
        Assert.False(guard.b_ChickInCone);
    }

    [Fact]
    public void AnimatorControlsSkipRepeatsAndDriveParametersAndLayersThroughTheHashes()
    {
        // Bare objects with just the two layer names stand in for a creature, so each control runs
        // without a level. The hash component is added before the control.
        var go = new GameObject("Animal") { };
        var animator = go.AddComponent<Animator>();
        animator.layerNames = new[] { "BaseLayer", "HitLayer" };
        go.AddComponent<Animal_HashID>();
        var main = go.AddComponent<Animal_AnimatorControl>();
        var alstair = Control<Animal_Alstair_HashID, Animal_Alstair_AnimatorControl>();
        var gemy = Control<Animal_Gemy_HashID, Animal_Gemy_AnimatorControl>();
        var hedge = Control<Animal_Hedge_HashID, Animal_Hedge_AnimatorControl>();
        var mummy = Control<Animal_Mummy_HashID, Animal_Mummy_AnimatorControl>();
        var skeleton = Control<Animal_Skeleton_HashID, Animal_Skeleton_AnimatorControl>();
        Host.Frames(1);

        // The first AlertState sets SeeTarget. After the bool is cleared by hand, a second
        // AlertState leaves it cleared, which shows a repeated state is skipped rather than
        // reapplied.
        main.AlertState();
        Assert.True(Bool(animator, "SeeTarget_Bool"));
        animator.SetBool(Animator.StringToHash("SeeTarget_Bool"), false);
        main.AlertState();
        Assert.False(Bool(animator, "SeeTarget_Bool"));
        // DizzyState sets layer 1 to weight 1 and enters HitLayer.Dizzy. NormalState then sets the
        // weight back to 0.
        main.DizzyState();
        Assert.Equal(1f, animator.GetLayerWeight(1));
        Assert.Equal("HitLayer.Dizzy", animator.GetCurrentAnimatorStateInfo(1).fullName);
        main.NormalState();
        Assert.Equal(0f, animator.GetLayerWeight(1));
        // In this setup Switch_On_IdleBool leaves Idle_RandomInt at 1.
        main.Switch_On_IdleBool();
        Assert.Equal(1, animator.GetInteger(Animator.StringToHash("Idle_RandomInt")));
        // A press and release of key 2, one frame each, leaves SeeTarget cleared.
        Input.SetKey(Input.KeyByName("2"), true);
        Host.Frames(1);
        Input.SetKey(Input.KeyByName("2"), false);
        Host.Frames(1);
        Assert.False(Bool(animator, "SeeTarget_Bool"));

        // Each creature's control drives its own animator. Alstair's PatrolState clears both the
        // fly and the see bools, Gemy's and Mummy's LocoState clear Idle, and Hedge's DizzyState
        // clears PlayerAround as it enters HitLayer.Dizzy.
        alstair.FlyToNextState();
        Assert.True(Bool(alstair.animator, "FlyToNext_Bool"));
        alstair.AlertState();
        Assert.True(Bool(alstair.animator, "SeeTarget_Bool"));
        alstair.PatrolState();
        Assert.False(Bool(alstair.animator, "FlyToNext_Bool") || Bool(alstair.animator, "SeeTarget_Bool"));
        gemy.IdleState();
        Assert.True(Bool(gemy.animator, "Idle_Bool"));
        gemy.LocoState();
        Assert.False(Bool(gemy.animator, "Idle_Bool"));
        gemy.DizzyState();
        Assert.Equal(1f, gemy.animator.GetLayerWeight(1));
        hedge.Switch_On_PlayerAroundBool();
        hedge.DizzyState();
        Assert.False(Bool(hedge.animator, "PlayerAround_Bool"));
        Assert.Equal("HitLayer.Dizzy", hedge.animator.GetCurrentAnimatorStateInfo(1).fullName);
        mummy.WalkAwayState();
        Assert.True(Bool(mummy.animator, "WalkAway_Bool"));
        mummy.IdleState();
        Assert.True(Bool(mummy.animator, "Idle_Bool"));
        mummy.LocoState();
        Assert.False(Bool(mummy.animator, "Idle_Bool"));
        skeleton.AlertState();
        Assert.True(Bool(skeleton.animator, "SeeTarget_Bool"));
        skeleton.DizzyState();
        Assert.Equal(1f, skeleton.animator.GetLayerWeight(1));
    }

    /// <summary>
    /// Creates a separate object per call, named after the control, with a two-layer animator, a
    /// THash and then a TControl, and returns the control. Because each control gets its own
    /// object, no two controls share an animator.
    /// </summary>
    static TControl Control<THash, TControl>() where THash : Component where TControl : Component
    {
        var go = new GameObject(typeof(TControl).Name);
        go.AddComponent<Animator>().layerNames = new[] { "BaseLayer", "HitLayer" };
        go.AddComponent<THash>();
        return go.AddComponent<TControl>();
    }
}
