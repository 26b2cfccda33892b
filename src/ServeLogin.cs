/*
 * Runs the client's login and save traffic against a game server over HTTP, using Unity's WWW
 * requests inside coroutines. Start picks the live or test endpoints and finds the bridge and UI
 * objects in the scene. If the device is online, it fetches the server time, and only after that
 * reply does it check the saved uid. From there it either hands off to a third-party bridge login
 * or logs in as a device guest. Every server reply is a three-character status code followed by a
 * payload. DetectCallbackIndex dispatches on that code, updates the UI, the static Data_Singleton
 * and Singleton_GameCurrency state and the saved uid, and for success codes ResoveJson loads the
 * whole player profile from the JSON payload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;

public class ServeLogin : MonoBehaviour 
{
	/// <summary>
	/// Read only in Start, where true swaps all four endpoint fields to the test path before any
	/// request is made; changing it later does not touch the URLs.
	/// </summary>
	public bool b_Test = false;
	private UI_MainMenuLevel uimainmenulevel;
	private Unity360_Bridge unity360bridge = null;
	private UnityXiaoMi_Bridge unityXiaoMibridge = null;
	private string playerId;
	private GameManager gamemanger;
	private bool b_internetConnect;
	/// <summary>
	/// These fields are public, so a value set on the component replaces these defaults; Start
	/// overwrites them only when b_Test is set.
	/// </summary>
	public string url_LogIn = "http://203.0.113.10:80/game/login.php";
	public string url_Pay = "http://203.0.113.10:80/game/360/qihoo_msdk/Qihoo/Pay.php";
	public string url_DataSave = "http://203.0.113.10:80/game/dataSave.php";
	public string url_DataLoad = "http://203.0.113.10:80/game/dataLoad.php";
	public string preX = string.Empty;
	/// <summary>
	/// Inserted into the messages shown to the player; Start overwrites it for each bridge it
	/// finds, and the XiaoMi check runs second, so it wins if both bridges exist.
	/// </summary>
	string userType = "360";
	/// <summary>
	/// Trace of replies, errors and uid changes; some steps append to it and others reset it, and
	/// nothing in this class reads it back.
	/// </summary>
	private string m_info = "Start m info";

	void Start()
	{
		if(b_Test)
		{
			url_LogIn = "http://203.0.113.10:80/gameTest/login.php";
			url_Pay = "http://203.0.113.10:80/gameTest/360/qihoo_msdk/Qihoo/Pay.php";
			url_DataSave = "http://203.0.113.10:80/gameTest/dataSave.php";
			url_DataLoad = "http://203.0.113.10:80/gameTest/dataLoad.php";
		}

		// Keeps this object and its running coroutines alive across scene loads, so a reply that
		// arrives after a scene change is still handled.
		DontDestroyOnLoad(gameObject);

		if(FindObjectOfType(typeof(Unity360_Bridge))) 
		{
			unity360bridge = (Unity360_Bridge)FindObjectOfType(typeof(Unity360_Bridge));
			userType = "360";
		}

		if(FindObjectOfType(typeof(UnityXiaoMi_Bridge))) 
		{
			unityXiaoMibridge = (UnityXiaoMi_Bridge)FindObjectOfType(typeof(UnityXiaoMi_Bridge));
			userType = "小米";
		}

		if(FindObjectOfType(typeof(UI_MainMenuLevel))) 
		{
			uimainmenulevel = (UI_MainMenuLevel)FindObjectOfType(typeof(UI_MainMenuLevel));
		}

		if(!gamemanger)
		{
			if(FindObjectOfType(typeof(GameManager))) 
			{
				gamemanger = (GameManager)FindObjectOfType(typeof(GameManager));
			}
		}

		// When offline, b_internetConnect stays false, and that turns every later ConnectGameServe
		// call (including the tourist button) into a no-op; reachability is checked only here.
		if(Application.internetReachability == NetworkReachability.NotReachable){
			print("addd");
			if(uimainmenulevel)
				uimainmenulevel.ShowLogManagerWarning("服务器连接失败，请检查网络重试!");
			b_internetConnect = false;
			return;
		}else{
			b_internetConnect = true;
			ConnectGameServe_GetSystemDateTime();
		}
	}

	/// <summary>
	/// Only these two thirdPart values start the time request; with any other value nothing starts,
	/// so DetectUidStatus_OnStart never runs and no automatic login happens.
	/// </summary>
	public void ConnectGameServe_GetSystemDateTime()
	{


		if(Data_Singleton.thirdPart == ThirdPartSelector.ThirdPart.p_XiaoMi)
		{
			// This variant adds an extra query parameter, and the reply is then read as
			// '*'-separated fields in GetSystemDateTime.
			StartCoroutine(GetSystemDateTime("?currentTime=now&appInfo_Xiaomi=xiaomi"));
		}
		else if(Data_Singleton.thirdPart == ThirdPartSelector.ThirdPart.p_Backup)
		{
			StartCoroutine(GetSystemDateTime("?currentTime=now"));
		}


	}

	IEnumerator GetSystemDateTime(string content) 
	{

		WWW www = new WWW(url_LogIn + content);
		yield return www;
		
		// The error is only appended to m_info; yield return null waits one frame and the method
		// then carries on with the text checks below.
		if(www.error != null) 
		{
			m_info += www.error;
			yield return null;
		}

		if(www.text != string.Empty && www.text != null)
		{
			Singleton_GameCurrency.dateTodayValue = www.text;

			if(Data_Singleton.thirdPart == ThirdPartSelector.ThirdPart.p_XiaoMi)
			{
				string[] info = SplitString(www.text, "*");

				Singleton_GameCurrency.dateTodayValue = info[0];
				Data_Singleton.AppId = info[1];
				Data_Singleton.AppKey = info[2];

				// AppId and AppKey are assigned just above so they are set before the bridge is
				// initialised.
				unityXiaoMibridge.Player_XiaoMi_Initial();
			}

			// The offset is server time minus local time in whole seconds, truncated toward zero.
			// If the server reads 12:00:30 and the device 12:00:00, the offset is 30; if the
			// device is 10.7 s ahead, it is -10. A date string that DateTime.Parse rejects throws
			// and skips the uid check.
			DateTime systemNow = System.DateTime.Now;
			DateTime serverNow = System.DateTime.Parse(Singleton_GameCurrency.dateTodayValue);
			
			Singleton_GameCurrency.deltaSecondsFromServe = (int)((TimeSpan)serverNow.Subtract(systemNow)).TotalSeconds;
		}

		// Runs after both the error and success paths, and also when the text was empty, so the
		// uid check always follows the time request unless something above threw.
		DetectUidStatus_OnStart();
	}


	void DetectUidStatus_OnStart()
	{
		Data_Singleton.LoadUid();
		m_info = "\n Data_Singleton.uid:  " + Data_Singleton.uid;

		// With no saved uid the method returns without logging in; the player must then use
		// BttnClick_TouristLogin or a bridge login.
		if(Data_Singleton.uid == null || Data_Singleton.uid == string.Empty)
		{
			return;
		}
		
		// The uid needs at least three characters: Substring throws ArgumentOutOfRangeException on
		// a shorter saved value.
		string pre = Data_Singleton.uid.Substring(0, 3);

		// A uid with the "36_" or "xm_" prefix hands login to the bridge found in Start and marks
		// the account as already signed through a third party.
		if(pre == "36_")
		{
			Data_Singleton.ThirdPart_firstSign = true;
			unity360bridge.Player_360_Login();
		}
		else if(pre == "xm_")
		{
			Data_Singleton.ThirdPart_firstSign = true;
			unityXiaoMibridge.Player_XiaoMi_Login();
		}
		else
		{
			// Every other prefix, including the "to_" that guest logins save, logs in again as a
			// guest with the device id and a null uid, which string concatenation turns into an
			// empty query value.
			ConnectGameServe(SystemInfo.deviceUniqueIdentifier, null, "游客");
		}
	}

	public void ConnectGameServe(string deviceid, string uid, string username)
	{
		// This flag is set once in Start and is the only thing that gates the login request.
		if(!b_internetConnect)
			return;

		if(uimainmenulevel)
			uimainmenulevel.ShowLoggedPanel("正在连接服务器", false, false);
		
		StartCoroutine(ToLogin(url_LogIn, false, deviceid, uid, username));
	}
	
	IEnumerator ToLogin(string url, bool admin, string deviceid, string uid, string username) 
	{
		// Only username is escaped; deviceid and uid go in raw. A null username makes
		// Uri.EscapeDataString throw ArgumentNullException.
		WWW www = new WWW(url + "?deviceId=" + deviceid + "&uid=" + uid + "&username=" + Uri.EscapeDataString(username));
		yield return www;

		if(www.error != null) 
		{
			m_info += "\n" + www.error;
			if(uimainmenulevel)
				uimainmenulevel.ShowLogManagerWarning("服务器连接失败，请检查网络重试");
			// A transport error stops here, so DetectCallbackIndex is not called and the saved uid
			// is left as it was.
			yield break;
		}

		m_info += "\n" + www.text;

		DetectCallbackIndex(www.text, uid);
		

	}

	/// <summary>
	/// Sends the same query shape as the login to the data-save endpoint and feeds the reply to the
	/// same dispatcher; unlike ConnectGameServe, it does not check b_internetConnect.
	/// </summary>
	public void ConnectGameServe_UpdateUserInfo(string deviceid, string uid, string username)
	{

		m_info += "\n username is ----" + username;
		if(uimainmenulevel)
			uimainmenulevel.ShowLoggedPanel("连接服务器，正在加载数据", false, false);

		StartCoroutine(SaveUserInfo(url_DataSave, deviceid, uid, username));
	}
	
	IEnumerator SaveUserInfo(string url, string deviceId, string uid, string username) 
	{
		WWW www = new WWW(url + "?deviceId=" + deviceId + "&uid=" + uid + "&username=" + Uri.EscapeDataString(username));
		yield return www;
		
		if(www.error != null) 
		{
			m_info += www.error;
			if(uimainmenulevel)
				uimainmenulevel.ShowLogManagerWarning("服务器连接失败，请检查网络重试");
			yield break;
		}

		m_info += "\n" + www.text;

		DetectCallbackIndex(www.text, uid);
	}

	
	public void ConnectGameServe_SaveGamePlayData(string uid, string content)
	{
		StartCoroutine(SaveGamePlay(url_DataSave, uid, content));
	}
	
	IEnumerator SaveGamePlay(string url, string uid, string content) 
	{
		// content must already be '&'-prefixed pairs. For example, uid "xm_1" and content
		// "&crrtCurrency=5,100,20" give "?uid=xm_1&crrtCurrency=5,100,20". Neither part is
		// escaped.
		string newcontent = "?uid=" + uid + content;

		WWW www = new WWW(url + newcontent);
		yield return www;
		
		if(www.error != null) 
		{
			m_info += www.error;
			// Execution continues after an error, and the dispatcher drops any text shorter than
			// three characters.
			yield return null;
		}

		m_info += "\n" + www.text;

		DetectCallbackIndex(www.text, uid);
	}
	
	/// <summary>
	/// Splits a reply into a three-character code and its payload: "200{...}" gives pre "200" and
	/// rstring "{...}". Null or shorter replies return before anything is saved.
	/// </summary>
	void DetectCallbackIndex(string result, string uid)
	{
		if(result == null || result.Length < 3)
			return;

		string pre = result.Substring(0, 3);
		string rstring = result.Remove(0, 3);

		// The UI is looked up again on every reply, because this object outlives scenes and the
		// reference cached in Start may belong to an unloaded scene.
		if(FindObjectOfType(typeof(UI_MainMenuLevel))) 
		{
			uimainmenulevel = (UI_MainMenuLevel)FindObjectOfType(typeof(UI_MainMenuLevel));
		}
		else{
			uimainmenulevel = null;
		}

		print(result);
		m_info += "\n" + result;
		m_info += "\n Data_Singleton.ThirdPart_firstSign ======================================== " + Data_Singleton.ThirdPart_firstSign + "-----" + uid;

		// Codes 001–005 only show a warning. The 1xx, 2xx and 300 codes set the uid and load the
		// profile, and 201 only offers the third-party login. An unknown code matches no case but
		// still reaches SaveUid below.
		switch(pre)
		{
		case "001":
			if(uimainmenulevel != null)
				uimainmenulevel.ShowLogManagerWarning("服务器连接失败，请检查网络重试");
			break;
		case "002":
			if(uimainmenulevel != null)
				uimainmenulevel.ShowLogManagerWarning("创建用户失败，请检查网络重试");
			break;
		case "003":
			if(uimainmenulevel != null)
				uimainmenulevel.ShowLogManagerWarning(userType + "账号关联失败，请检查网络重试");
			break;
		case "004":
			if(uimainmenulevel != null)
				uimainmenulevel.ShowLogManagerWarning("GamePlay数据保存不成功");
			break;
		case "005":
			if(uimainmenulevel)
				uimainmenulevel.ShowLogManagerWarning(userType + "账号登录失败，请检查网络重试");
			break;
		case "100":
			if(uimainmenulevel){
				uimainmenulevel.ShowLoggedPanel("新用户，游客登录成功。 点击任意地方继续！", true, true);
			}

			// Guest codes ignore the uid argument, build the uid from the "to_" prefix plus the
			// device id, and clear the third-party flag.
			Data_Singleton.uid = "to_" + SystemInfo.deviceUniqueIdentifier;
			Data_Singleton.ThirdPart_firstSign = false;
			ResoveJson(rstring, false);
			break;
		// Codes 101 and 300 pass true to ResoveJson, which grants the first-login reward and saves
		// it back; 202 passes false but sets the flag directly.
		case "101":
			Data_Singleton.uid = uid;	
			if(uimainmenulevel){
				string s = "新用户，" + userType + "用户" + Data_Singleton.username.ToString() + "登录成功！获得奖励15颗钻石！ 点击任意地方继续！";
				uimainmenulevel.ShowLoggedPanel(s, true, false);
			}
			ResoveJson(rstring, true);
			break;
		case "200":
			if(uimainmenulevel){
				uimainmenulevel.ShowLoggedPanel("欢迎回来，游客登录成功。 点击任意地方继续！", true, true);
			}
			
			Data_Singleton.uid = "to_" + SystemInfo.deviceUniqueIdentifier;
			Data_Singleton.ThirdPart_firstSign = false;
			ResoveJson(rstring, false);
			break;
		// Changes neither the uid nor the profile; it only shows a panel that asks the player to
		// pick the third-party login.
		case "201":
			if(uimainmenulevel){
				uimainmenulevel.ShowLog360Manager("识别到本机已有" + userType + "账号登录，请选择" + userType + "登录", userType);
			}
			break;
		case "202":
			if(uimainmenulevel){
				string s = "欢迎回来，" + userType + "用户" + Data_Singleton.username.ToString() + "登录成功!  点击任意地方继续！";
				uimainmenulevel.ShowLoggedPanel(s, true, false);
			}
			

			Data_Singleton.ThirdPart_firstSign = true;
			Data_Singleton.uid = uid;	
			ResoveJson(rstring, false);
			break;
		case "300":
			if(uimainmenulevel){
				string s = userType + "账号" + Data_Singleton.username.ToString() + "关联成功!  点击任意地方继续！";
				uimainmenulevel.ShowLoggedPanel(s, true, false);
			}
			if(FindObjectOfType(typeof(UI_MainLevel)))
			{
				string s2 = userType + "账号" + Data_Singleton.username.ToString() + "关联成功! " + "\n" + "获得奖励15颗钻石!";
				UI_MainLevel ml = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
				ml.ShowTipsPanel(s2, false);
			}
			
			Data_Singleton.uid = uid;
			ResoveJson(rstring, true);
			break;
		}
		m_info += "\nData_Singleton.uid--------" + Data_Singleton.uid;
		// Runs after every reply that is at least three characters long, warnings and unknown
		// codes included, and persists whatever uid is current at that point.
		Data_Singleton.SaveUid();
	}
	
	/// <summary>
	/// Overwrites the player's progress from the JSON payload. Values are strings of integers
	/// separated by ',' and '*'. A missing key or a non-integer field throws partway through,
	/// leaving earlier fields updated and later ones at their old values.
	/// </summary>
	void ResoveJson(string str, bool getRewardAsThirdPartFirstLogin)
	{
		JsonData playerJson = JsonMapper.ToObject(str); 
		
		//额外数据----
		string[] crrtCurrencys = SplitString(playerJson["crrtCurrency"].ToString(), ",");
		
		// crrtCurrency is "life,coin,diamond", for example "5,1200,30".
		Singleton_GameCurrency.crrtLife = int.Parse(crrtCurrencys[0]);
		Singleton_GameCurrency.crrtCoin = int.Parse(crrtCurrencys[1]);
		Singleton_GameCurrency.crrtDiamond = int.Parse(crrtCurrencys[2]);
		
		Singleton_GameCurrency.systemTime_DeadTimeValue = (string)playerJson["deathTime"];
		Singleton_GameCurrency.systemTime_PlayCannonLvl = (string)playerJson["cannonTime"];
		Singleton_GameCurrency.systemTime_PlayPaukourLvl = (string)playerJson["parkourTime"];
		Singleton_GameCurrency.signUp_LatestDayValue = (string)playerJson["signupTime"];
		// The explicit string cast expects a JSON string, so signedDays must arrive quoted and not
		// as a JSON number.
		Singleton_GameCurrency.SignedDays = int.Parse((string)playerJson["signedDays"]);
		Singleton_GameCurrency.lastPlayCannonDateValue = (string)playerJson["lastDateForcePlayCannon"];
		Singleton_GameCurrency.lastPlayParkourDateValue = (string)playerJson["lastDateForcePlayParkour"];
		
		//英雄解锁/技能情况
		string[] heroStatus = SplitString(playerJson["HeroStatus"].ToString(), ",");
		Data_Singleton.HeroUnlocked = new int[heroStatus.Length];
		for(int i = 0; i<heroStatus.Length; i++)
		{
			Data_Singleton.HeroUnlocked[i] = int.Parse(heroStatus[i]);
		}
		
		//技能升级情况
		string[] skillStatus = SplitString(playerJson["SkillStatus"].ToString(), "*");
		// Heroes are separated by '*' and each one is "move,cooldown,power": "1,2,3*0,0,1" gives
		// two entries, and a hero with fewer than three numbers throws.
		Data_Singleton.LevelOfHeroInfo = new LevelOfHero[skillStatus.Length];
		for(int i = 0; i<skillStatus.Length; i++)
		{
			string[] heroInfo = SplitString(skillStatus[i], ",");
			Data_Singleton.LevelOfHeroInfo[i] = new LevelOfHero();
			Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed = int.Parse(heroInfo[0]);
			Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown = int.Parse(heroInfo[1]);
			Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower = int.Parse(heroInfo[2]);
		}
		
		string[] itemStatus = SplitString(playerJson["ItemStatus"].ToString(), ",");
		// Unlike the other arrays, itemSkillNumber is not reallocated. More items than its current
		// length throws, and fewer leave the remaining slots unchanged.
		for(int i = 0; i<itemStatus.Length; i++)
		{
			Data_Singleton.itemSkillNumber[i] = int.Parse(itemStatus[i]);
		}
	
		
		//解锁场景器情况
		string[] unlocklevelnormal_value = SplitString(playerJson["unlocklevelnormal"].ToString(), ",");
		
		// unlocklevelnormal holds exactly "easy,hard,hell" in that order.
		Data_Singleton.unlockedLvl_Easy = int.Parse(unlocklevelnormal_value[0]);
		Data_Singleton.unlockedLvl_Hard = int.Parse(unlocklevelnormal_value[1]);
		Data_Singleton.unlockedLvl_Hell = int.Parse(unlocklevelnormal_value[2]);
		
		string[] unlocklevelhiddeneasy_value = SplitString(playerJson["unlocklevelhiddeneasy"].ToString(), ",");
		
		Data_Singleton.unlockedLvl_EasyHidden = new int[unlocklevelhiddeneasy_value.Length];
		for(int i = 0; i< unlocklevelhiddeneasy_value.Length; i++)
		{
			Data_Singleton.unlockedLvl_EasyHidden[i] = int.Parse(unlocklevelhiddeneasy_value[i]);
		}
		
		string[] unlocklevelhiddenhard_value = SplitString(playerJson["unlocklevelhiddenhard"].ToString(), ",");
		
		Data_Singleton.unlockedLvl_HardHidden = new int[unlocklevelhiddenhard_value.Length];
		for(int i = 0; i< unlocklevelhiddenhard_value.Length; i++)
		{
			Data_Singleton.unlockedLvl_HardHidden[i] = int.Parse(unlocklevelhiddenhard_value[i]);
		}
		
		string[] unlocklevelhiddenhell_value = SplitString(playerJson["unlocklevelhiddenhell"].ToString(), ",");
		
		Data_Singleton.unlockedLvl_HellHidden = new int[unlocklevelhiddenhell_value.Length];
		for(int i = 0; i< unlocklevelhiddenhell_value.Length; i++)
		{
			Data_Singleton.unlockedLvl_HellHidden[i] = int.Parse(unlocklevelhiddenhell_value[i]);
		}
		
		
		//解锁通关场景器评星情况--极度
		string[] starAchievementEasy = SplitString(playerJson["StarStatusEasyNormal"].ToString(), "*");
		
		// Each star field holds three '*'-separated groups for the a, b and c ratings, each a
		// comma list such as "3,2*0,1*0,0". Fewer than three groups throws at the missing index.
		string[] scoreA_value = SplitString(starAchievementEasy[0], ",");
		Data_Singleton.Star_a_Lvls_Easy = new int[scoreA_value.Length];
		for(int i = 0; i<scoreA_value.Length; i++)
		{
			Data_Singleton.Star_a_Lvls_Easy[i] = int.Parse(scoreA_value[i]);
		}
		
		string[] scoreB_value = SplitString(starAchievementEasy[1], ",");
		Data_Singleton.Star_b_Lvls_Easy = new int[scoreB_value.Length];
		for(int i = 0; i<scoreB_value.Length; i++)
		{
			Data_Singleton.Star_b_Lvls_Easy[i] = int.Parse(scoreB_value[i]);
		}
		
		
		string[] scoreC_value = SplitString(starAchievementEasy[2], ",");
		Data_Singleton.Star_c_Lvls_Easy = new int[scoreC_value.Length];
		for(int i = 0; i<scoreC_value.Length; i++)
		{
			Data_Singleton.Star_c_Lvls_Easy[i] = int.Parse(scoreC_value[i]);
		}
		
		//解锁通关场景器评星情况--困难
		string[] starAchievementHard = SplitString(playerJson["StarStatusHardNormal"].ToString(), "*");
		
		string[] scoreA2_value = SplitString(starAchievementHard[0], ",");
		Data_Singleton.Star_a_Lvls_Hard = new int[scoreA2_value.Length];
		for(int i = 0; i<scoreA2_value.Length; i++)
		{
			Data_Singleton.Star_a_Lvls_Hard[i] = int.Parse(scoreA2_value[i]);
		}
		
		string[] scoreB2_value = SplitString(starAchievementHard[1], ",");
		Data_Singleton.Star_b_Lvls_Hard = new int[scoreB2_value.Length];
		for(int i = 0; i<scoreB2_value.Length; i++)
		{
			Data_Singleton.Star_b_Lvls_Hard[i] = int.Parse(scoreB2_value[i]);
		}
		
		
		string[] scoreC2_value = SplitString(starAchievementHard[2], ",");
		Data_Singleton.Star_c_Lvls_Hard = new int[scoreC2_value.Length];
		for(int i = 0; i<scoreC2_value.Length; i++)
		{
			Data_Singleton.Star_c_Lvls_Hard[i] = int.Parse(scoreC2_value[i]);
		}
		
		//解锁通关场景器评星情况--地狱
		string[] starAchievementHell = SplitString(playerJson["StarStatusHellNormal"].ToString(), "*");
		
		string[] scoreA3_value = SplitString(starAchievementHell[0], ",");
		Data_Singleton.Star_a_Lvls_Hell = new int[scoreA3_value.Length];
		for(int i = 0; i<scoreA3_value.Length; i++)
		{
			Data_Singleton.Star_a_Lvls_Hell[i] = int.Parse(scoreA3_value[i]);
		}
		
		string[] scoreB3_value = SplitString(starAchievementHell[1], ",");
		Data_Singleton.Star_b_Lvls_Hell = new int[scoreB3_value.Length];
		for(int i = 0; i<scoreB3_value.Length; i++)
		{
			Data_Singleton.Star_b_Lvls_Hell[i] = int.Parse(scoreB3_value[i]);
		}
		
		string[] scoreC3_value = SplitString(starAchievementHell[2], ",");
		Data_Singleton.Star_c_Lvls_Hell = new int[scoreC3_value.Length];
		for(int i = 0; i<scoreC3_value.Length; i++)
		{
			Data_Singleton.Star_c_Lvls_Hell[i] = int.Parse(scoreC3_value[i]);
		}
		
		
		//解锁通关场景器评星情况--隐藏极度
		string[] starAchievementEasy_H = SplitString(playerJson["StarStatusEasyHidden"].ToString(), "*");
		
		// The hidden-level star fields follow the same three-group a/b/c layout as the normal ones
		// above.
		string[] scoreA_valueE_H = SplitString(starAchievementEasy_H[0], ",");
		Data_Singleton.Star_a_Lvls_Easy_Hidden = new int[scoreA_valueE_H.Length];
		for(int i = 0; i<scoreA_valueE_H.Length; i++)
		{
			Data_Singleton.Star_a_Lvls_Easy_Hidden[i] = int.Parse(scoreA_valueE_H[i]);
		}
		
		string[] scoreB_valueE_H = SplitString(starAchievementEasy_H[1], ",");
		Data_Singleton.Star_b_Lvls_Easy_Hidden = new int[scoreB_valueE_H.Length];
		for(int i = 0; i<scoreB_valueE_H.Length; i++)
		{
			Data_Singleton.Star_b_Lvls_Easy_Hidden[i] = int.Parse(scoreB_valueE_H[i]);
		}

		string[] scoreC_valueE_H = SplitString(starAchievementEasy_H[2], ",");
		Data_Singleton.Star_c_Lvls_Easy_Hidden = new int[scoreC_valueE_H.Length];
		for(int i = 0; i<scoreC_valueE_H.Length; i++)
		{
			Data_Singleton.Star_c_Lvls_Easy_Hidden[i] = int.Parse(scoreC_valueE_H[i]);
		}
		
		//解锁通关场景器评星情况--隐藏困难
		string[] starAchievementHard_H = SplitString(playerJson["StarStatusHardHidden"].ToString(), "*");
		
		string[] scoreA2_valueH_H = SplitString(starAchievementHard_H[0], ",");
		Data_Singleton.Star_a_Lvls_Hard_Hidden = new int[scoreA2_valueH_H.Length];
		for(int i = 0; i<scoreA2_valueH_H.Length; i++)
		{
			Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = int.Parse(scoreA2_valueH_H[i]);
		}
		
		string[] scoreB2_valueH_H = SplitString(starAchievementHard_H[1], ",");
		Data_Singleton.Star_b_Lvls_Hard_Hidden = new int[scoreB2_valueH_H.Length];
		for(int i = 0; i<scoreB2_valueH_H.Length; i++)
		{
			Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = int.Parse(scoreB2_valueH_H[i]);
		}
		
		
		string[] scoreC2_valueH_H = SplitString(starAchievementHard_H[2], ",");
		Data_Singleton.Star_c_Lvls_Hard_Hidden = new int[scoreC2_valueH_H.Length];
		for(int i = 0; i<scoreC2_valueH_H.Length; i++)
		{
			Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = int.Parse(scoreC2_valueH_H[i]);
		}
		
		//解锁通关场景器评星情况--隐藏地狱
		string[] starAchievementHell_H = SplitString(playerJson["StarStatusHellHidden"].ToString(), "*");
		
		string[] scoreA3_valueH_H = SplitString(starAchievementHell_H[0], ",");
		Data_Singleton.Star_a_Lvls_Hell_Hidden = new int[scoreA3_valueH_H.Length];
		for(int i = 0; i<scoreA3_valueH_H.Length; i++)
		{
			Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = int.Parse(scoreA3_valueH_H[i]);
		}
		
		string[] scoreB3_valueH_H = SplitString(starAchievementHell_H[1], ",");
		Data_Singleton.Star_b_Lvls_Hell_Hidden = new int[scoreB3_valueH_H.Length];
		for(int i = 0; i<scoreB3_valueH_H.Length; i++)
		{
			Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = int.Parse(scoreB3_valueH_H[i]);
		}
		
		string[] scoreC3_valueH_H = SplitString(starAchievementHell_H[2], ",");
		Data_Singleton.Star_c_Lvls_Hell_Hidden = new int[scoreC3_valueH_H.Length];
		for(int i = 0; i<scoreC3_valueH_H.Length; i++)
		{
			Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = int.Parse(scoreC3_valueH_H[i]);
		}

		// The reward adds 15 diamonds locally and then sends the full currency triple to the save
		// endpoint, so 5,100,20 is sent as 5,100,35; that save reply comes back through
		// DetectCallbackIndex.
		if(getRewardAsThirdPartFirstLogin)
		{
			m_info += "\n Singleton_GameCurrency.crrtDiamond 111======================================== " + Singleton_GameCurrency.crrtDiamond;

			Singleton_GameCurrency.crrtDiamond += 15;
			
			string content = "&crrtCurrency=" + Singleton_GameCurrency.crrtLife.ToString() + "," + Singleton_GameCurrency.crrtCoin.ToString() + "," + Singleton_GameCurrency.crrtDiamond.ToString();
			
			ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, content);

			m_info += "\n Singleton_GameCurrency.crrtDiamond 222======================================== " + Singleton_GameCurrency.crrtDiamond;
			
			// The flag is set only after the reward has been sent;
			// RefreshThirdPartFirstSignButtons updates the main level's buttons if that UI exists.
			Data_Singleton.ThirdPart_firstSign = true;

			if(FindObjectOfType(typeof(UI_MainLevel))) 
			{
				UI_MainLevel ml = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
				
				ml.RefreshThirdPartFirstSignButtons();
			}
		}
		
	}
	
	
	string[] SplitString(string str, string split)
	{
		// Only the first character of split is used. An empty separator throws
		// IndexOutOfRangeException, and empty entries are kept, so "1,,2" yields three entries and
		// the empty one fails int.Parse.
		string[] reString = str.Split(split[0]);
		return reString;
	}

	void OnGUI()
	{
	}

	/// <summary>
	/// Follows the same guest path as the uid fallback and does nothing if Start found the device
	/// offline.
	/// </summary>
	public void BttnClick_TouristLogin()
	{
		ConnectGameServe(SystemInfo.deviceUniqueIdentifier, null, "游客");
	}

}
