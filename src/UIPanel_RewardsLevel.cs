/*
 * Drives the reward-levels menu: lock overlays for the two reward levels and for the hard and hell
 * modes, countdown labels until each reward level can be played again, and first-time help that
 * guides a player to these features. Inz caches child objects by path and wires press handlers on
 * the lock buttons; holding any of them fills and shows an info panel. Each frame it recomputes
 * both left times from stored play timestamps and writes them into Singleton_GameCurrency, where
 * UIPanel_RewardLevelInfo reads them. Tutorial progress lives in Singleton_Achievement flags,
 * which are saved as soon as they change.
 */
using UnityEngine;

public class UIPanel_RewardsLevel : MonoBehaviour
{
	/// <summary>
	/// Assigned in the inspector; in the free version it replaces the countdown once a reward level
	/// can be played again.
	/// </summary>
	public GameObject TipsNewDay_Running;
	public GameObject TipsNewDay_Cannon;
	
	UILabel label_leftTime_Cannon;
	UILabel label_leftTime_Paukour;
	
	GameObject Panel_Locked_Running;
	GameObject Panel_Locked_Cannon;
	
	GameObject Panel_LockHardMode;
	GameObject Panel_LockHellMode;
	
	GameObject Button_UnlockHardMode;
	GameObject Button_UnlockHellMode;
	
	GameObject Button_UnlockCannonLvl;
	GameObject Button_UnlockPaukourLvl;
	
	UIPanel panel_UnlockInfo;
	UILabel label_UnlockInfo;
	
	UI_MainLevel_Help uihelp;
	
	/// <summary>
	/// One flag per lock button, true while that button is held down; Update shows the info panel
	/// while any of them is true.
	/// </summary>
	bool unlockHard_pressing;
	bool unlockHell_pressing;
	
	bool unlockCannon_pressing;
	bool unlockPaukour_pressing;
	
	bool initials = false;
	
	/// <summary>
	/// Unity calls OnEnable before Start on first activation, so the help logic runs once, after
	/// Inz and one RefreshTipsNewDay have already run.
	/// </summary>
	void Start()
	{
		if (!initials) Inz();
		RefreshHelpPanel();
		RefreshTipsNewDay();
		
	}
	
	// Use this for initialization
	void OnEnable()
	{
        // Runs again on each enable so the overlays and tips reflect the current flags and left
        // times.
        if (!initials) Inz();

		RefreshTipsNewDay();
	}
	
	void Inz()
	{
		uihelp = (UI_MainLevel_Help)FindObjectOfType( typeof( UI_MainLevel_Help ) );
		Panel_Locked_Running = transform.FindChild("Panel_Locked_Running").gameObject;
		Panel_Locked_Cannon = transform.FindChild("Panel_Locked_Cannon").gameObject;
		
		Panel_LockHardMode = transform.FindChild("Panel_Locked_Hard").gameObject;
		Panel_LockHellMode = transform.FindChild("Panel_Locked_Hell").gameObject;
		
		Button_UnlockHardMode = transform.FindChild("Panel_Locked_Hard/Locked").gameObject;
		Button_UnlockHellMode = transform.FindChild("Panel_Locked_Hell/Locked").gameObject;
		
		Button_UnlockCannonLvl = transform.FindChild("Panel_Locked_Cannon/Locked").gameObject;
		Button_UnlockPaukourLvl = transform.FindChild("Panel_Locked_Running/Locked").gameObject;
		
		// UIEventListener.onPress fires on both press and release and passes the pressed state,
		// which each handler stores.
		UIEventListener.Get( Button_UnlockHardMode ).onPress =  ShowUnlockInfo_HardMode;
		UIEventListener.Get( Button_UnlockHellMode ).onPress =  ShowUnlockInfo_HelldMode;
		UIEventListener.Get( Button_UnlockCannonLvl ).onPress =  ShowUnlockInfo_CannonLvl;
		UIEventListener.Get( Button_UnlockPaukourLvl ).onPress =  ShowUnlockInfo_PaukourLvl;
		
		
		panel_UnlockInfo = transform.FindChild("Panel_UnlockInfo").GetComponent<UIPanel>();
		label_UnlockInfo = transform.FindChild("Panel_UnlockInfo/Label_UnlockInfo").GetComponent<UILabel>();
		// Disabling the UIPanel hides its widgets without deactivating the object, so the label
		// can still be reached.
		panel_UnlockInfo.enabled = false;
		
		
		label_leftTime_Cannon = transform.FindChild("Button_RewardsLevel_Cannon/Panel_LeftTime/Label_LeftTime").GetComponent<UILabel>();
		label_leftTime_Paukour = transform.FindChild("Button_RewardsLevel_Running/Panel_LeftTime/Label_LeftTime").GetComponent<UILabel>();
		
	}
	
	
	/// <summary>
	/// The text is replaced only on press; a release just clears the flag, and Update then hides
	/// the panel.
	/// </summary>
	void ShowUnlockInfo_HardMode( GameObject button, bool ispressing )
	{
		unlockHard_pressing = ispressing;
		if( ispressing ) label_UnlockInfo.text = GamePlaySingletonData.Descrip_UnlockHardMode;
	}
	
	void ShowUnlockInfo_HelldMode( GameObject button, bool ispressing )
	{
        unlockHell_pressing = ispressing;
		if( ispressing ) label_UnlockInfo.text = GamePlaySingletonData.Descrip_UnlockHellMode;
	}
	
	void ShowUnlockInfo_CannonLvl( GameObject button, bool ispressing )
	{
        unlockCannon_pressing = ispressing;
		if( ispressing ) label_UnlockInfo.text = GamePlaySingletonData.Descrip_UnlockCannonLvl;
	}
	
	void ShowUnlockInfo_PaukourLvl( GameObject button, bool ispressing )
	{
        unlockPaukour_pressing = ispressing;
		if( ispressing ) label_UnlockInfo.text = GamePlaySingletonData.Descrip_UnlockPaukourLvl;
	}
	// Update is called once per frame
	void Update ()
	{
		if (!unlockHard_pressing && !unlockHell_pressing && !unlockCannon_pressing && !unlockPaukour_pressing)
			panel_UnlockInfo.enabled = false;
		else
			panel_UnlockInfo.enabled = true;
		
		// Runs every frame, so the countdown labels tick and the shared left times stay current
		// for other panels.
		Caculate_LeftTime_Of_InfiniteLvl();
	}
	
	
	
	void Caculate_LeftTime_Of_InfiniteLvl()
	{
        System.DateTime systemTime_Now = Singleton_GameCurrency.systemNow();

        System.DateTime systemTime_LastTime_PlayCannonLvl = System.DateTime.Parse(Singleton_GameCurrency.systemTime_PlayCannonLvl);
        // Counts the whole seconds elapsed since the stored timestamp; the left time is the period
        // minus that count. With a 3600-second period and 600 seconds elapsed, 3000 is stored.
        // Once the period has passed the value turns negative, and the checks below treat that as
        // playable.
        int leftTime_InSec_PlayCannonLvl = (int)(systemTime_Now.Subtract(systemTime_LastTime_PlayCannonLvl)).TotalSeconds;
		Singleton_GameCurrency.leftTime_PlayCannonLvl = Singleton_GameCurrency.secondsPerPlay_Cannon - leftTime_InSec_PlayCannonLvl;
		label_leftTime_Cannon.text = ConvertCenter.Convert_Second_To_String( Singleton_GameCurrency.leftTime_PlayCannonLvl );
		
        System.DateTime systemTime_LastTime_PlayPaukourLvl = System.DateTime.Parse(Singleton_GameCurrency.systemTime_PlayPaukourLvl);
        int leftTime_InSec_PlayPaukourLvl = (int)(systemTime_Now.Subtract(systemTime_LastTime_PlayPaukourLvl)).TotalSeconds;
		Singleton_GameCurrency.leftTime_PlayPaukourLvl = Singleton_GameCurrency.secondsPerPlay_Paukour - leftTime_InSec_PlayPaukourLvl;
		label_leftTime_Paukour.text = ConvertCenter.Convert_Second_To_String( Singleton_GameCurrency.leftTime_PlayPaukourLvl );
		
		// Until the reward-level guide is done, RefreshTipsNewDay keeps the tips and labels
		// hidden, so this per-frame toggle waits for that flag.
		if ( Singleton_Achievement.GuidToRewardsLevel != 0)
		{
			// In the free version a new-day tip replaces the label once time runs out; other
			// versions never show either countdown label.
			if (Singleton_GameCurrency.leftTime_PlayPaukourLvl <= 0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Running.SetActive( true );
				label_leftTime_Paukour.gameObject.SetActive( false );
			}else{
				TipsNewDay_Running.SetActive( false );
				if (GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Paukour.gameObject.SetActive( true );
				}else{
					label_leftTime_Paukour.gameObject.SetActive( false );
				}
			}
			
			if (Singleton_GameCurrency.leftTime_PlayCannonLvl <= 0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Cannon.SetActive( true );
				label_leftTime_Cannon.gameObject.SetActive( false );
			}else{
				TipsNewDay_Cannon.SetActive( false );
				if (GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Cannon.gameObject.SetActive( true );
				}else{
					label_leftTime_Cannon.gameObject.SetActive( false );
				}
			}
		}
	}
	
	public void RefreshHelpPanel()
	{
		// Auto-complete step: a player past easy level 2 gets both guide flags set to 1 and saved,
		// so the tutorial is skipped.
		if (Singleton_Achievement.GuidToRewardsLevel == 0 || Singleton_Achievement.GuidToHeroUpgrade == 0 )
		{
			
			//判断是否已经是比较新的玩家， 如果是，自动 Clear 掉。
			if ( Data_Singleton.unlockedLvl_Easy > 2)
			{
				Singleton_Achievement.GuidToHeroUpgrade = 1;
				Singleton_Achievement.SaveGuidToHeroUpgrade();
				Singleton_Achievement.GuidToRewardsLevel = 1;
				Singleton_Achievement.SaveGuidToRewardsLevel();
			}
			
			
			//之前没存过 guid值的玩家，或者还没走完指导的玩家，打开这里演一遍
			if (Singleton_Achievement.GuidToHeroUpgrade == 0 && Singleton_Achievement.GuidToRewardsLevel == 0)
			{
				// The step above completes both flags beyond easy level 2, so this branch opens
				// help only at exactly level 2, with level mode 1 and secondary index 0.
				if (Data_Singleton.unlockedLvl_Easy >= 2 && Data_Singleton.unlockedLvl_Easy < 5 && Level_Singleton._levelMode == 1 && Level_Singleton._currentLevelSecondaryIndex == 0)
				{
					if (uihelp)
					{
						Singleton_Achievement.b_showingHelpPanel = true;
						uihelp.OpenHelpPanel();
					}
				}
			}else if (Singleton_Achievement.GuidToHeroUpgrade == 1 && Singleton_Achievement.GuidToRewardsLevel == 0)
			{
				// The hero-upgrade guide is done but the reward-level guide is not: open help and
				// replay the lock overlays' tweens to draw attention to the reward levels.
				if (uihelp)
				{
					Singleton_Achievement.b_showingHelpPanel = true;
					uihelp.OpenHelpPanel();
					PlayTweenAnimation( Panel_Locked_Running );
					PlayTweenAnimation( Panel_Locked_Cannon );
					if (GamePlaySingletonData.b_FreeVersion)
					{
						TipsNewDay_Cannon.SetActive( true );
						TipsNewDay_Running.SetActive( true );
					}
				}
			}
		}
		
		
		// Played_1stHiddenLevel is not changed here, so this help opens each time the conditions
		// hold, until the hard-mode step below sets it.
		if (Singleton_Achievement.Played_1stHiddenLevel == 0 && Level_Singleton._currentLevelIndex == 5 && Level_Singleton._levelMode == 1 && Level_Singleton._currentLevelSecondaryIndex == 0 && Data_Singleton.unlockedLvl_Easy >= 5)
		{
			//如果上两步都没走，这里就顺便干掉，以前玩过5关的直接进入新手。
			if (Singleton_Achievement.GuidToRewardsLevel == 0 || Singleton_Achievement.GuidToHeroUpgrade == 0 )
			{
				// Marks both earlier guides done so their steps stay complete on later calls.
				Singleton_Achievement.GuidToHeroUpgrade = 1;
				Singleton_Achievement.SaveGuidToHeroUpgrade();
				Singleton_Achievement.GuidToRewardsLevel = 1;
				Singleton_Achievement.SaveGuidToRewardsLevel();
			}
			
			
			if (uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel = true;
				uihelp.OpenHelpPanel();
			}
		}
		
		
		if (Singleton_Achievement.GuidToHardUnlock == 0 && Data_Singleton.unlockedLvl_Easy >= 15)
		{
			// Reaching 15 easy levels retires the hidden-level hint. GuidToHardUnlock is set to 1
			// at once, so this hint shows only the first time easy level 15 is reached.
			Singleton_Achievement.GuidToHardUnlock = 1;
			Singleton_Achievement.SaveGuidToHardUnlock();
			if (Singleton_Achievement.Played_1stHiddenLevel == 0)
			{
				Singleton_Achievement.Played_1stHiddenLevel = 1;
				Singleton_Achievement.SavePlayed_1stHiddenLevel();
			}
			
			if (uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel = true;
				uihelp.OpenHelpPanel();
				PlayTweenAnimation( Panel_LockHardMode );
			}
		}
		
		// Same pattern for hell mode, triggered by reaching hard level 15; the flag is saved
		// before help opens, so this shows once.
		if (Singleton_Achievement.GuidToHellUnlock == 0 && Data_Singleton.unlockedLvl_Hard >= 15)
		{			
			if (Singleton_Achievement.GuidToHellUnlock == 0)
			{
				Singleton_Achievement.GuidToHellUnlock = 1;
				Singleton_Achievement.SaveGuidToHellUnlock();
			}
			
			if (uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel = true;
				uihelp.OpenHelpPanel();
				PlayTweenAnimation( Panel_LockHellMode );
			}
		}
	}
	
	void RefreshTipsNewDay()
	{
		// The reward levels stay locked, with no tips or countdowns, until the reward-level guide
		// flag is set.
		if (Singleton_Achievement.GuidToRewardsLevel == 0)
		{
			Panel_Locked_Running.SetActive( true );
			Panel_Locked_Cannon.SetActive( true );
			
			TipsNewDay_Cannon.SetActive( false );
			TipsNewDay_Running.SetActive( false );
			label_leftTime_Cannon.gameObject.SetActive( false );
			label_leftTime_Paukour.gameObject.SetActive( false );
		}else{
			Panel_Locked_Running.SetActive( false );
			Panel_Locked_Cannon.SetActive( false );
			if (Singleton_GameCurrency.leftTime_PlayPaukourLvl <= 0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Running.SetActive( true );
				label_leftTime_Paukour.gameObject.SetActive( false );
			}else{
				TipsNewDay_Running.SetActive( false );
				if (GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Paukour.gameObject.SetActive( true );
				}else{
					label_leftTime_Paukour.gameObject.SetActive( false );
				}
			}
			
			if (Singleton_GameCurrency.leftTime_PlayCannonLvl <= 0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Cannon.SetActive( true );
				label_leftTime_Cannon.gameObject.SetActive( false );
			}else{
				TipsNewDay_Cannon.SetActive( false );
				if (GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Cannon.gameObject.SetActive( true );
				}else{
					label_leftTime_Cannon.gameObject.SetActive( false );
				}
			}
		}
		
		// Flag values other than 0 and 1 leave the overlay as it is; flag 0 below level 15 also
		// leaves it unchanged.
		if (Singleton_Achievement.GuidToHardUnlock == 0 && Data_Singleton.unlockedLvl_Easy >= 15)
		{
			Panel_LockHardMode.SetActive(true);
		}else if (Singleton_Achievement.GuidToHardUnlock == 1)
		{
			Panel_LockHardMode.SetActive(false);
		}
		
		if (Singleton_Achievement.GuidToHellUnlock == 0 && Data_Singleton.unlockedLvl_Hard >= 15)
		{
			Panel_LockHellMode.SetActive(true);
		}else if (Singleton_Achievement.GuidToHellUnlock == 1)
		{
			Panel_LockHellMode.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Restarts every UITweener under the given object from its beginning; the first lookup only
	/// tests whether one exists.
	/// </summary>
	void PlayTweenAnimation( GameObject animator )
	{
		if (animator.GetComponentInChildren<UITweener>())
		{
			UITweener[] uitweener = animator.GetComponentsInChildren<UITweener>();
			for (int i=0;i<uitweener.Length;++i)
			{
				uitweener[i].ResetToBeginning();
				uitweener[i].Play();
			}
		}
	}
	
}
