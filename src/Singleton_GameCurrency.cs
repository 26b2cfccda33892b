using UnityEngine;
using System;

/// <summary>
/// Static store of the player's counters and timestamps. Each Rcd_/Rec_ writes one field to
/// PlayerPrefs under a key equal to its field name. Each Get_ reads it back with the current field
/// value as the default, so a key never saved leaves the field unchanged.
/// </summary>
public class Singleton_GameCurrency {

	public static bool UseLifeSystem = false;

	public static int lifeCostOnNormalLvl = 10; //On Normal Level. Cost 10 Lifes to initial game one play.
	public static int lifeCostOnInfinitLvl = 20; //On Infinity Play Level. Cost 20 Lifes to initial game at every endless level.
	public static int diamondCostOnInfinitLvl = 2; //When diamond cost for every endless level, it would cost 2 diamonds to initial a play.

	public static int forcePlayCannonTimes = 0; //The force play Cannon times. This number would effect the Lvl1 max play times in cannon mode. Maximum = 4.
	public static int forcePlayParkourTimes = 0; //The force play Parkour times. This number would effect the Lvl2 max play times in cannon mode. Maximum = 4.

	public static string systemTime_DeadTimeValue = "2015/07/01 12:00:00 AM"; //The time when game over. Compare with the time when next time player launch the game.
	public static string systemTime_PlayCannonLvl = "2015/07/01 12:00:00 AM"; //Last time the player finished cannonmanual
	public static string systemTime_PlayPaukourLvl = "2015/07/01 12:00:00 AM"; //Last time the player finished pakourmanual
	public static string systemTime_PlayLuckyDraw = "2015/07/01 12:00:00 AM"; //Last time the player played Lucky Draw. Compare with the time when play again will get today's playTimes_LuckyDraw.

	public static int playTimes_LuckyDraw = 0; //it's today's Play times of Lucky Draw. If already year 2015 July 1.

	public static int gameFirstPlay = 0;

	public static int SignedDays = 0;

	public static string signUp_LatestDayValue = "2015/07/01 12:00:00 AM";

	public static string signUp_1stDayValue_ReleaseVersion = "2015/07/01 12:00:00 AM"; //The 1st Day of the Avtive player joined. The time is Game-Server time, not Japan time.
	public static int playGame_Days_ReleaseVersion = 0; //The days that the player launch the game from the 1st day of active
	/// <summary>
	/// Both arrays have 7 slots. The Rec_/Get_ loops run over Length, so resizing an array changes
	/// how many PlayerPrefs keys are written and read.
	/// </summary>
	public static int[] SignUpDays_ = new int[7]; //The days user played game everyday. when game start at day 3, all three day's data reset of 0.
	public static string[] RewardsName_ = new string[7]; //Reward for the Day N. if click the today's button, but already click before. Then get the name "Empty".

	public static int secondsPerLife;
	public static int secondsPerPlay_Cannon;
	public static int secondsPerPlay_Paukour;
	//This will effect the real-time delete time!! You want the Game start life restore every 3 hours, should revise the "secondsPerLife" to 10800 and "maxLife" to 2.
	public static int maxLife;//Each time every lvl max active times, but still could return.
	public static Tier_DiamondLife[] liftTier;
	public static int diamondsForRevive;

	public static SuggestionHeroInLevel[] suggestionHeroOfLevel;
	//=====call from Server collection=====
	public static string lastPlayCannonDateValue = "2015/07/01 12:00:00 AM";
	public static string lastPlayParkourDateValue = "2015/07/01 12:00:00 AM";

	//Every Endless level, if player used up force-play times, can play by diamond. And it's maxDiamondCostOnForcePlay.
	public static int MaxDiamondCostOnForcePlayInfiniteLevel;

	//=====call from Server collection=====
	//deltaSecondsFromServe is (Now - ForceGameServerTime[get from server]).TotalSeconds
	public static int deltaSecondsFromServe;
	//time
	public static System.DateTime systemNow() {
		// Shifts the local clock by deltaSecondsFromServe: local 10:00:00 with a delta of 90 gives
		// 10:01:30, and a negative delta moves it back.
		System.DateTime sysTime = System.DateTime.Now.AddSeconds((double)deltaSecondsFromServe); //DateTime.Now calculates local PC time. 
		return sysTime;
	}
	public static string dateTodayValue;


	//=====call from Server collection=====
	public static MoneyDiamondRate[] Money_Diamond_Tier;


	//calculately
	//remaining Life times to restore
	public static int leftTime_PlayCannonLvl;
	public static int leftTime_PlayPaukourLvl;

	//current commodity number
	public static int crrtLife = 0;
	public static int crrtCoin = 0;
	public static int crrtDiamond = 0;

	//friends number
	public static int FriendNumber;
	//sent Friend-Commodity INF to every friend once a day
	public static int[] SentFriendWormToday_;

	public static void Rcd_forcePlayCannonTimes() {
		PlayerPrefs.SetInt ("forcePlayCannonTimes", forcePlayCannonTimes);
	}
	public static void Get_forcePlayCannonTimes() {
		forcePlayCannonTimes = PlayerPrefs.GetInt ("forcePlayCannonTimes", forcePlayCannonTimes);
	}
	public static void Rcd_forcePlayParkourTimes() {
		PlayerPrefs.SetInt ("forcePlayParkourTimes", forcePlayParkourTimes);
	}
	public static void Get_forcePlayParkourTimes() {
		forcePlayParkourTimes = PlayerPrefs.GetInt ("forcePlayParkourTimes", forcePlayParkourTimes);
	}

	/// <summary>
	/// Wipes every PlayerPrefs key, not only the ones this class writes. Static fields keep their
	/// in-memory values until they are set again.
	/// </summary>
	public static void DeleteAllData() {
		PlayerPrefs.DeleteAll();
		Debug.Log ("Delete all data");
	}

	public static void Rcd_systemTime_PlayLuckyDraw() {
		PlayerPrefs.SetString ("systemTime_PlayLuckyDraw", systemTime_PlayLuckyDraw);
	}
	public static void Get_systemTime_PlayLuckyDraw() {
		systemTime_PlayLuckyDraw = PlayerPrefs.GetString ("systemTime_PlayLuckyDraw", systemTime_PlayLuckyDraw);
	}

	public static void Rcd_playTimes_LuckyDraw() {
		PlayerPrefs.SetInt ("playTimes_LuckyDraw", playTimes_LuckyDraw);
	}
	public static void Get_playTimes_LuckyDraw() {
		playTimes_LuckyDraw = PlayerPrefs.GetInt ("playTimes_LuckyDraw", playTimes_LuckyDraw);
	}


	public static void Rcd_gameFirstPlay() {
		PlayerPrefs.SetInt ("gameFirstPlay", gameFirstPlay);
	}
	public static void Get_gameFirstPlay() {
		gameFirstPlay = PlayerPrefs.GetInt ("gameFirstPlay", gameFirstPlay);
	}

	public static void Rec_signUp_1stDayValue_ReleaseVersion() {
		PlayerPrefs.SetString("signUp_1stDayValue_ReleaseVersion", signUp_1stDayValue_ReleaseVersion);
	}
	public static void Get_signUp_1stDayValue_ReleaseVersion() {
		signUp_1stDayValue_ReleaseVersion = PlayerPrefs.GetString ("signUp_1stDayValue_ReleaseVersion", signUp_1stDayValue_ReleaseVersion);
	}

	public static void Rec_playGame_Days_ReleaseVersion() {
		PlayerPrefs.SetInt("playGame_Days_ReleaseVersion", playGame_Days_ReleaseVersion);
	}
	public static void Get_playGame_Days_ReleaseVersion() {
		playGame_Days_ReleaseVersion = PlayerPrefs.GetInt ("playGame_Days_ReleaseVersion", playGame_Days_ReleaseVersion);
	}

	public static void Rec_SignUpDays_()
	{
		for (var i = 0; i < SignUpDays_.Length; i++) {
			// Keys are "SignUpDays_0" to "SignUpDays_6", so each slot is tied to its array
			// position.
			PlayerPrefs.SetInt("SignUpDays_"+i.ToString(), SignUpDays_[i]);
		}
	}
	public static void Get_SignUpDays_()
	{
		// Writing the fresh zeros before the read loop replaces any stored sign-up days, so the
		// loop below then reads zeros back.
		if (SignUpDays_ == null) {
			SignUpDays_ = new int[7];
			for (var i = 0; i < SignUpDays_.Length; i ++) {
				SignUpDays_[i] = 0;
			}
			Rec_SignUpDays_ ();
		}

		for (var i = 0; i < SignUpDays_.Length; i++) {
			SignUpDays_[i] = PlayerPrefs.GetInt("SignUpDays_"+i.ToString(), SignUpDays_[i]);
		}
	}

	public static void Rec_RewardsName_()
	{
		for (var i = 0; i < RewardsName_.Length; i++) {
			PlayerPrefs.SetString("RewardsName_"+i.ToString(), RewardsName_[i]);
		}
	}
	public static void Get_RewardsName_()
	{
		// As with SignUpDays_, the empty strings are written first, so the loop below reads empty
		// names back.
		if (RewardsName_ == null) {
			RewardsName_ = new string[7];
			for (var i = 0; i < RewardsName_.Length; i ++) {
				RewardsName_[i] = string.Empty;
			}
			Rec_RewardsName_ ();
		}
		
		for (var i = 0; i < RewardsName_.Length; i++) {
			RewardsName_[i] = PlayerPrefs.GetString("RewardsName_"+i.ToString(), RewardsName_[i]);
		}
	}

	public static void SaveSentFriendWormToday()
	{
		// SentFriendWormToday_ must be assigned before this is called.
		for (var i = 0; i < SentFriendWormToday_.Length; i++) {

			PlayerPrefs.SetInt("SentFriendWormToday_"+i, SentFriendWormToday_[i]);
		}
	}
	/// <summary>
	/// Saves a single friend's slot; i must be a valid index into SentFriendWormToday_.
	/// </summary>
	public static void Rec_SentFriendWormToday_(int i)
	{
		PlayerPrefs.SetInt("SentFriendWormToday_"+i.ToString(), SentFriendWormToday_[i]);
	}
	public static void Get_SentFriendWormToday_()
	{
		// Loads only when the array exists and its length matches FriendNumber; otherwise the
		// array stays as it is. A missing key reads as 0 here, not as the current value.
		if (SentFriendWormToday_ != null && SentFriendWormToday_.Length == FriendNumber) {
			for (var i = 0; i < SentFriendWormToday_.Length; i++) {
				SentFriendWormToday_[i] = PlayerPrefs.GetInt ("SentFriendWormToday_" + i.ToString ());
			}
		}
	}







	//=====Save and Load All Data for Release Version=====
	public static void LoadAllData () {
		Get_RewardsName_ ();
		Get_SignUpDays_ ();
		Get_playGame_Days_ReleaseVersion ();
		Get_signUp_1stDayValue_ReleaseVersion ();
		Get_gameFirstPlay ();
		// FriendNumber and SentFriendWormToday_ must be set before this point, or this step does
		// nothing.
		Get_SentFriendWormToday_ ();
		Get_systemTime_PlayLuckyDraw ();
		Get_forcePlayParkourTimes ();
		Get_forcePlayCannonTimes ();
		Get_playTimes_LuckyDraw ();
	}
}

/// <summary>
/// Serializable, so the currency choice can be picked in the Inspector on any component that holds
/// it.
/// </summary>
[System.Serializable]
public class GameCurrency {

	public gameCurrency game_Currency;

	public enum gameCurrency
	{
		Coin,
		Life,
		Diamond,
		Money,
	}
}
