/*
 * Runs each level's status tracking on the shared GamePlaySingletonData. Awake creates a
 * GameManager if none exists, and Start's Inz copies the chosen level from Data_Singleton, clears
 * the per-level flags and cached arrays, and starts polling RefreshSeePlayer every 0.1 seconds.
 * Each poll rescans dolls and bombs, fills Monster and then AllChicks one poll at a time, and
 * merges the animals' sight flags into the shared flags. ReviveAllChicken starts a revive mode,
 * and Update ends it three seconds later, with that deadline stretched while time is frozen.
 */
using UnityEngine;

public class GamePlayStatusRecord : MonoBehaviour {

	public GameObject gamemanager;
    private Transform MonsterGroup;
    private Transform PropsGroup;
    /// <summary>
    /// Holds the Time.time at which revive mode ends; ReviveAllChicken sets it.
    /// </summary>
    private float timer_ReviveMode = 0;

	void Awake () {
        if(!FindObjectOfType(typeof(GameManager))){
    		Instantiate (gamemanager);
        }
        timer_ReviveMode = 0;
	}
	// Use this for initialization
	void Start () {	
		Inz ();	
	}
	
    public void Inz(){

        // Copies the level mode and indices chosen before this scene loaded; ReviveAllChicken
        // reads the level mode.
        Level_Singleton._levelMode = Data_Singleton.selectedCurrentLevelMode;
        Level_Singleton._currentLevelIndex = Data_Singleton.selectedCurrentLevelIndex;
        Level_Singleton._currentLevelSecondaryIndex = Data_Singleton.selectedCurrentSndryLevelIndex;
        GamePlaySingletonData.b_Chick_Dead = false;
        GamePlaySingletonData.b_Chick_Dying = false;
        GamePlaySingletonData.b_Chick_Dying_InPaukour = false;
        GamePlaySingletonData.b_Animal_Top_See_Player = false;
        GamePlaySingletonData.b_Animal_Top_See_Doll = false;
        GamePlaySingletonData.b_Animal_See_Player = false;
		GamePlaySingletonData.b_Animal_See_Doll = false;
		GamePlaySingletonData.b_Animal_Had_Seen_Player =false;
        GamePlaySingletonData.b_LevelFinished = false;
        GamePlaySingletonData.b_GameTimeInFreeze = false;
        // Clearing both arrays makes the first polls rescan this scene instead of using objects
        // cached from an earlier scene.
        GamePlaySingletonData.Monster = null;
        GamePlaySingletonData.AllChicks = null;

        if(GameObject.Find("GamePlay/Monster")){
            MonsterGroup = GameObject.Find("GamePlay/Monster").transform;
        }
        
        if(GameObject.Find("GamePlay/Props")){
            PropsGroup = GameObject.Find("GamePlay/Props").transform;
        }

       
		// The first poll runs right away and then every 0.1 seconds. Each call to Inz adds another
		// repeating invocation.
		InvokeRepeating("RefreshSeePlayer", 0.0f, 0.1f);
    }

	void Update () {

        // A zero timer means no revive is pending. While time is frozen, a pending revive deadline
        // moves later by each frame's time, so it waits out the freeze.
        if(GamePlaySingletonData.b_GameTimeInFreeze && timer_ReviveMode!=0)
            timer_ReviveMode +=Time.deltaTime;
        // For example, a revive started at Time.time 10 ends at 13, and a one-second freeze during
        // the revive pushes the end to 14.
        if(Time.time >= timer_ReviveMode && timer_ReviveMode != 0){
            RecoverFromReviveMode();
        }

        #region Developer Test Key1:S Key2:D 
        // S freezes the scene and D resumes it. Each key also sets b_GameTimeInFreeze, which
        // stretches the revive deadline.
        if(Input.GetKeyUp("s"))
        {
            GamePlaySingletonData.b_GameTimeInFreeze = true;
            GamePlaySingletonData.FreezeAllScene();
        }

        if(Input.GetKeyUp("d"))
        {
            GamePlaySingletonData.b_GameTimeInFreeze = false;
            GamePlaySingletonData.Recover_From_FreezeAllScene();
        }
        #endregion
    }
	
	//1、 检测小鸡是否被发现，同时记录 b_Animal_Had_Seen_Player 用来判断信号的传递
	public void RefreshSeePlayer(){
        GamePlaySingletonData.GetDollChicks();
        GamePlaySingletonData.GetBombsInScene();

       
		// Monster is filled on one poll and AllChicks on the next, so sight is first evaluated on
		// the third poll at the earliest. If there are no animals, every poll stops here.
		if(GamePlaySingletonData.Monster == null)
		{
			GamePlaySingletonData.GetMonsters();
			return;
		}

		if(GamePlaySingletonData.AllChicks == null)
		{
			GamePlaySingletonData.GetAllChicks();
			return;
		}

		// With a single animal its flags are copied directly. If it was destroyed or has no
		// Animal_Status, the previous values stay.
		if(GamePlaySingletonData.Monster.Length == 1)
		{
			if(GamePlaySingletonData.Monster[0] && GamePlaySingletonData.Monster[0].GetComponent<Animal_Status>())
			{
                Animal_Status ani = GamePlaySingletonData.Monster[0].GetComponent<Animal_Status>();
                GamePlaySingletonData.b_Animal_See_Player = ani.b_ISeeChick;
                GamePlaySingletonData.b_Animal_See_Doll = ani.b_ISeeDoll;
            }
		}
        else if(GamePlaySingletonData.Monster.Length > 1)
        {
			// With several animals a flag is true when any animal sees that target. For example,
			// if only one of three animals sees the chick, b_Animal_See_Player is true.
			int iseechick = 0;
			int iseedoll = 0;
			for(int i=0; i< GamePlaySingletonData.Monster.Length; i++)
			{
				if(GamePlaySingletonData.Monster[i])
				{
					Animal_Status ani = GamePlaySingletonData.Monster[i].GetComponent<Animal_Status>();
					if(ani.b_ISeeChick)
						iseechick++;

					if(ani.b_ISeeDoll)
						iseedoll++;
				}
			}

			if(iseechick>0){
				GamePlaySingletonData.b_Animal_See_Player = true;
			}else if(iseechick==0)
			{
				GamePlaySingletonData.b_Animal_See_Player = false;
			}

			if(iseedoll>0){
				GamePlaySingletonData.b_Animal_See_Doll = true;
			}else if(iseedoll==0)
			{
				GamePlaySingletonData.b_Animal_See_Doll = false;
			}

        }

		// On the first sighting of either the chick or a doll, every animal marked
		// b_SeePlayer_Affect_By_OtherAnimal is told it has seen the player. Only Inz clears
		// b_Animal_Had_Seen_Player again, so this spread happens once per level.
		if(GamePlaySingletonData.b_Animal_See_Player || GamePlaySingletonData.b_Animal_See_Doll )
		{
			if(!GamePlaySingletonData.b_Animal_Had_Seen_Player)
			{
				GamePlaySingletonData.b_Animal_Had_Seen_Player = true;
				for(int i=0; i< GamePlaySingletonData.Monster.Length; i++)
				{
					if(GamePlaySingletonData.Monster[i])
					{
						Animal_Status ani = GamePlaySingletonData.Monster[i].GetComponent<Animal_Status>();
						if(ani.b_SeePlayer_Affect_By_OtherAnimal)
                            ani.b_IHadSeenPlayer = true;

					}
				}
			}
		}

	}

    public void ReviveAllChicken()
    {  
        // MainPlayerSystem must already be set by GetMainPlayer, because it is used without a null
        // check.
        GamePlaySingletonData.MainPlayerSystem._b_InRevive = true;
        timer_ReviveMode = Time.time + 3;

        // A paused time scale would keep the revive from playing out, so it is restored to 1.
        if(Time.timeScale == 0)
            Time.timeScale = 1;

        if(GamePlaySingletonData.b_Chick_Dying)
            GamePlaySingletonData.b_Chick_Dying = false;
        
		if(GamePlaySingletonData.AllChicks!=null){
			for(int i=0; i< GamePlaySingletonData.AllChicks.Length; i++)
			{
				if(GamePlaySingletonData.AllChicks[i] != null && GamePlaySingletonData.AllChicks[i].GetComponent<CharacterSystem>())
				{
					CharacterSystem chrsys = GamePlaySingletonData.AllChicks[i].GetComponent<CharacterSystem>();
					chrsys.characterstatus._ReviveThisChick(); 
				}
			}
		}


        // When the level mode is 5, the animals keep their cone and sight flags.
        if(GamePlaySingletonData.Monster != null && Level_Singleton._levelMode != 5)
        {
            for(int i = 0; i<GamePlaySingletonData.Monster.Length; i++)
            {
                if(GamePlaySingletonData.Monster[i] != null && GamePlaySingletonData.Monster[i].GetComponent<Animal_Status>())
                {
                    Animal_Status ani = GamePlaySingletonData.Monster[i].GetComponent<Animal_Status>();

                    ani.b_ChickInCone = false;
                    ani.b_DollInCone = false;
                    ani.b_ISeeChick = false;
                    ani.b_ISeeDoll = false;
                }
            }
        }
        // The next poll of RefreshSeePlayer recomputes this flag from the animals' flags that were
        // just cleared.
        GamePlaySingletonData.b_Animal_See_Player = false;
    }

    /// <summary>
    /// Clears the revive flag on the main player and on every cached chick, then resets the
    /// deadline to 0 so that Update stops checking it.
    /// </summary>
    private void RecoverFromReviveMode() {
        if(GamePlaySingletonData.MainPlayerSystem._b_InRevive)
            GamePlaySingletonData.MainPlayerSystem._b_InRevive = false;
        
        // AllChicks stays null in a level with no animals.
        for(int i=0; GamePlaySingletonData.AllChicks != null && i< GamePlaySingletonData.AllChicks.Length; i++)
        {
            if(GamePlaySingletonData.AllChicks[i] && GamePlaySingletonData.AllChicks[i].GetComponent<CharacterSystem>())
            {
                CharacterSystem chrsys = GamePlaySingletonData.AllChicks[i].GetComponent<CharacterSystem>();
                chrsys._b_InRevive = false; 
            }
        }

        timer_ReviveMode = 0;

    }
}
