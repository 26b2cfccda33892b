/*
 * Shows either the play button or a countdown and diamond price on the reward-level info panel,
 * chosen by Data_Singleton.selectedCurrentLevelMode (5 for the cannon level, 4 for the other). On
 * enable it compares the stored last-play dates with today and resets or reloads each level's
 * force-play counter. Every frame it reads the left-time values that UIPanel_RewardsLevel computes
 * into Singleton_GameCurrency. All label work happens only in the free version.
 */
using UnityEngine;

public class UIPanel_RewardLevelInfo : MonoBehaviour {
	UILabel label_CountDown;
	GameObject StartToPlay;
	
	UILabel lable_StartRewardLvl;

	bool initials = false;
	
	
	void OnEnable()
	{
		if (!initials) Inz();
		
		//new Day!
		System.DateTime day_today = System.DateTime.Today;
		System.DateTime day_LastTime_PlayCannonLvl = System.DateTime.Parse( Singleton_GameCurrency.lastPlayCannonDateValue );
		System.DateTime day_LastTime_PlayParkourLvl = System.DateTime.Parse( Singleton_GameCurrency.lastPlayParkourDateValue );
		
		// TotalDays is positive only when the stored date lies before today's midnight, so the
		// first open on a new day sets the counter to 0 and records it; otherwise the saved count
		// is loaded.
		if (day_today.Subtract( day_LastTime_PlayCannonLvl ).TotalDays > 0)
		{
			Singleton_GameCurrency.forcePlayCannonTimes = 0;
			Singleton_GameCurrency.Rcd_forcePlayCannonTimes();
		}else{
			Singleton_GameCurrency.Get_forcePlayCannonTimes();
		}
		
		if (day_today.Subtract( day_LastTime_PlayParkourLvl ).TotalDays > 0)
		{
			Singleton_GameCurrency.forcePlayParkourTimes = 0;
			Singleton_GameCurrency.Rcd_forcePlayParkourTimes();
		}else{
			Singleton_GameCurrency.Get_forcePlayParkourTimes();
		}
	}
	
	void Inz()
	{
		// Outside the free version these references stay unassigned; Update returns early in that
		// same case, so they are never read.
		if (GamePlaySingletonData.b_FreeVersion)
		{
			label_CountDown = transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Background_Time/Label_CountDown").GetComponent<UILabel>();
			StartToPlay = transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Play").gameObject;
			lable_StartRewardLvl = transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Play_Rwd").GetComponent<UILabel>();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
		if (!GamePlaySingletonData.b_FreeVersion) return;
		
		if (Data_Singleton.selectedCurrentLevelMode == 5)
		{
			// The countdown shows only while the wait is running, strictly between 0 and the full
			// period. A value of 0 or below, or one at or above the period, shows the play button
			// instead.
			if ( Singleton_GameCurrency.leftTime_PlayCannonLvl < Singleton_GameCurrency.secondsPerPlay_Cannon && Singleton_GameCurrency.leftTime_PlayCannonLvl > 0 )
			{
				label_CountDown.text = ConvertCenter.Convert_Second_To_String( Singleton_GameCurrency.leftTime_PlayCannonLvl );
				StartToPlay.SetActive( false );
				lable_StartRewardLvl.gameObject.SetActive( true );
				// The price doubles with each force-play: a count of 3 with a base cost of 5 gives
				// 2^3*5 = 40, and Mathf.Min caps it at MaxDiamondCostOnForcePlayInfiniteLevel
				// before the int cast.
				int countDiamond = (int)Mathf.Min(Mathf.Pow(2.0f, (float)Singleton_GameCurrency.forcePlayCannonTimes ) * (float)Singleton_GameCurrency.diamondCostOnInfinitLvl, Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel);
				if ( countDiamond > Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel )
				{
					countDiamond = Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel;
				}
				lable_StartRewardLvl.text = countDiamond.ToString( );
			}else{
				label_CountDown.text = "00:00:00";
				StartToPlay.SetActive( true );
				lable_StartRewardLvl.gameObject.SetActive( false );
			}
		}else if (Data_Singleton.selectedCurrentLevelMode == 4)
		{
			// Same rule as the cannon branch, using the other level's timer, period and force-play
			// count.
			if ( Singleton_GameCurrency.leftTime_PlayPaukourLvl < Singleton_GameCurrency.secondsPerPlay_Paukour && Singleton_GameCurrency.leftTime_PlayPaukourLvl > 0 )
			{
				label_CountDown.text = ConvertCenter.Convert_Second_To_String( Singleton_GameCurrency.leftTime_PlayPaukourLvl );
				StartToPlay.SetActive( false );
				lable_StartRewardLvl.gameObject.SetActive( true );
				int countDiamond = (int)Mathf.Min(Mathf.Pow(2.0f, (float)Singleton_GameCurrency.forcePlayParkourTimes ) * (float)Singleton_GameCurrency.diamondCostOnInfinitLvl, Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel);
				if ( countDiamond > Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel )
				{
					countDiamond = Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel;
				}
				lable_StartRewardLvl.text = countDiamond.ToString( );
			}else{
				label_CountDown.text = "00:00:00";
				StartToPlay.SetActive( true );
				lable_StartRewardLvl.gameObject.SetActive( false );
			}
		}
	}
	
	
}
