/*
 * Drives the achievement list, binding one UI row per achievement the first time it is enabled. On
 * each enable it fills titles, progress and reward icons from List_Achievement and the
 * Singleton_Achievement arrays. It then restacks the rows: completed but unclaimed first, then
 * claimed, then unfinished. Achievement_Get marks completion and Achievement_Got marks that the
 * reward was claimed. GotAchievement receives a clicked row, sets and saves its Got flag, adds the
 * reward to the matching currency and replays the star animation. When b_IOSNative is set,
 * progress percentages and three leaderboard values are sent through IOSNative_Control each time
 * the panel opens.
 */
using UnityEngine;

public class UI_AchievementControl : MonoBehaviour {

	/// <summary>
	/// Inz creates and fills the parallel arrays below only when this starts empty, and
	/// RefreshPanel indexes all of them by the same i.
	/// </summary>
	public GameObject[] AchievementPanel;
	UILabel[] label_Title;
	UILabel[] label_Description;
	UISprite[] Get_Icon;
	UILabel[] Get_Number;
	
	UILabel[] ProgressLabel;
	UIProgressBar[] ProgressBar;
	GameObject[] Star;
	GameObject[] TipsButton;
	
	GameObject[] RewardPanel;
	
	UIProgressBar panelProgressBar;
	
	private List_Achievement listAchievement;
	
	/// <summary>
	/// Set by Inz so the child lookups happen once; later enables only refresh.
	/// </summary>
	bool initial = false;
	
	void OnEnable (){
		// Inz must run before RefreshPanel and RefreshPanelOrder, which read the arrays it fills.
		if(initial == false){
			Inz();
		}
		
		RefreshPanel();
		RefreshPanelOrder();
		if(GamePlaySingletonData.SDKTrigger.b_IOSNative){
			SubmitDataToGameCenter();
		}
	}
	
	private void SubmitDataToGameCenter(){
		
		if(FindObjectOfType(typeof(IOSNative_Control))){
			IOSNative_Control iosscript = (IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
			if(iosscript != null){
				// submit achievement list
				for(int i = 0; i < listAchievement.achievement.Length; i++){
					// Achievement ids are 1-based, so index 0 is sent as prefix + "1". Progress
					// from 0 to 1 is sent as a truncated percent: 0.456 becomes 45.
					string actName = "Achievements_";
					if(GamePlaySingletonData.b_FreeVersion){
						actName = "Achievement_";
					}
					
					iosscript.IOS_SubmitAchievement( 
						(int)(Singleton_Achievement.Achievement_TrackingData[i] * 100.0f),
						actName + (i + 1).ToString()
					);
				}
				
				// submit leaderboard
				// submit total coin
				int coinNumber = 0;
				// Leaderboard 1 gets the sum of every Score_All entry. Leaderboards 2 and 3 get
				// the best cannon round and best distance, which the summary panel saves.
				for(int i = 0; i < Data_Singleton.Score_All.Length; i++){
					coinNumber += Data_Singleton.Score_All[i];
				}
				string actLbName = "Leaderboards_";
				if(GamePlaySingletonData.b_FreeVersion){
					actLbName = "Leaderboard_";
				}
				// submit leaderboards
				iosscript.IOS_SubmitLeaderboard(coinNumber,actLbName + "1");
				iosscript.IOS_SubmitLeaderboard(Data_Singleton.MaxRound_Cannon,actLbName + "2");
				iosscript.IOS_SubmitLeaderboard(Data_Singleton.MaxDistance_Paukour,actLbName + "3");
				
			}
			
		}
	}
	
	
	private void Inz(){
		// get achievementlist
		listAchievement = (List_Achievement)FindObjectOfType(typeof(List_Achievement));
		
		
		// Row count follows the achievement list, not the scene, so the grid needs at least that
		// many items.
		if(AchievementPanel == null || AchievementPanel.Length == 0){
			AchievementPanel = new GameObject[listAchievement.achievement.Length];
			label_Title = new UILabel[AchievementPanel.Length];
			label_Description = new UILabel[AchievementPanel.Length];
			
			ProgressLabel = new UILabel[AchievementPanel.Length];
			ProgressBar = new UIProgressBar[AchievementPanel.Length];
			Star = new GameObject[AchievementPanel.Length];
			TipsButton = new GameObject[AchievementPanel.Length];
		
			Get_Icon = new UISprite[AchievementPanel.Length];
			Get_Number = new UILabel[AchievementPanel.Length];
			
			RewardPanel = new GameObject[AchievementPanel.Length];
			
			panelProgressBar = transform.FindChild("ScrollBar").GetComponent<UIProgressBar>();
			
			for(int i = 0; i < AchievementPanel.Length; i++){
				// Row i is bound to the child named "Item i", starting at "Item 0".
				AchievementPanel[i] = transform.FindChild("ScrollView/Grid/Item " + i.ToString()).gameObject;
				label_Title[i] = AchievementPanel[i].transform.FindChild("Panel_Info/Label_Title").GetComponent<UILabel>();
				label_Description[i] = AchievementPanel[i].transform.FindChild("Panel_Info/Label_Description").GetComponent<UILabel>();
				
				ProgressLabel[i] = AchievementPanel[i].transform.FindChild("Panel_Main/Label_Progress").GetComponent<UILabel>();
				ProgressBar[i] = AchievementPanel[i].transform.FindChild("Panel_Main/ProgressBar").GetComponent<UIProgressBar>();
				Star[i] = AchievementPanel[i].transform.FindChild("Panel_Main/Get_Star").gameObject;
				Star[i].SetActive(false);
				TipsButton[i] = AchievementPanel[i].transform.FindChild("Panel_Reward/Tips_Button").gameObject;
				TipsButton[i].SetActive(false);
				
				Get_Icon[i] = AchievementPanel[i].transform.FindChild("Panel_Reward/Icon").GetComponent<UISprite>();
				Get_Number[i] = AchievementPanel[i].transform.FindChild("Panel_Reward/Label_Reward").GetComponent<UILabel>();
				
				RewardPanel[i] = AchievementPanel[i].transform.FindChild("Panel_Reward").gameObject;
				
				// set script hold datas
				if(AchievementPanel[i].GetComponent<UI_AchievementIndex>() == false){
					AchievementPanel[i].AddComponent<UI_AchievementIndex>().index = i;
				}else{
					AchievementPanel[i].GetComponent<UI_AchievementIndex>().index = i;
				}
				
			}
		}
		
		
		initial = true;
	}
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	// refresh the order of panges
	private void RefreshPanelOrder(){
		
		// first set the slider 
		panelProgressBar.value = 0.0f;
		
		// get the first not done project index
		int firstNotDoneIndex = 0;
		// Rows stack downward 140 units apart in three passes. Each achievement lands in one pass
		// if Get and Got hold only 0 or 1 and Got is 1 only when Get is 1. Example: Get {1,0,1}
		// and Got {1,0,0} put row 2 at 0, row 0 at -140 and row 1 at -280.
		for(int i = 0; i < AchievementPanel.Length; i++){
			if(Singleton_Achievement.Achievement_Get[i] == 1
				&& Singleton_Achievement.Achievement_Got[i] == 0){
				AchievementPanel[i].transform.localPosition = 
					Vector3.down*(float)firstNotDoneIndex*140.0f;
				firstNotDoneIndex++;
			}
		}
		
		// set got rewards in second
		for(int i = 0; i < AchievementPanel.Length; i++){
			if(Singleton_Achievement.Achievement_Got[i] == 1){
				AchievementPanel[i].transform.localPosition = 
					Vector3.down*(float)firstNotDoneIndex*140.0f;
				firstNotDoneIndex++;
			}
		}
		
		
		// get the undone order for the next achievments
		for(int i = 0; i < AchievementPanel.Length; i++){
			if(Singleton_Achievement.Achievement_Get[i] == 0){
				AchievementPanel[i].transform.localPosition = 
					Vector3.down*(float)firstNotDoneIndex*140.0f;
				firstNotDoneIndex++;
			}
		}
		
		UIGrid grid = transform.GetComponentInChildren<UIGrid>();
		grid.Reposition();
	}
	
	
	
	// refresh the achievement panel information
	private void RefreshPanel(){
		
		// refresh the achievement display in panel
		for(int i = 0; i < AchievementPanel.Length; i++){
			// The reward icon and count come from the achievement definition, and progress from
			// the tracking arrays.
			Get_Icon[i].spriteName = GetIconName( listAchievement.achievement[i].RewardCurrency);
			Get_Number[i].text = "x" + listAchievement.achievement[i].RewardNumber.ToString();
			
			ProgressBar[i].value = Singleton_Achievement.Achievement_TrackingData[i];
			ProgressLabel[i].text = Singleton_Achievement.Achievement_Tracking[i];
			
			label_Title[i].text = Get_LabelTitle(i);
			label_Description[i].text = Get_LabelDescription(i);
			
			// Every row's tween is stopped and its scale reset, so a glow from an earlier refresh
			// does not carry over; it is re-enabled below only for completed, unclaimed rows.
			AchievementPanel[i].GetComponent<UITweener>().enabled = false;
			AchievementPanel[i].transform.localScale = Vector3.one;
			
			
			if(Singleton_Achievement.Achievement_Get[i] == 0){
				
				// not get to reward yet
				// show info and reward
				
				RewardPanel[i].SetActive(true);
				// A reward of 0 hides the icon and count but keeps the reward panel visible.
				if(listAchievement.achievement[i].RewardNumber == 0){
					Get_Icon[i].gameObject.SetActive(false);
					Get_Number[i].gameObject.SetActive(false);
				}else{
					Get_Icon[i].gameObject.SetActive(true);
					Get_Number[i].gameObject.SetActive(true);
				}
				
				Star[i].SetActive(false);
				TipsButton[i].SetActive(false);
				
				
			}else if(Singleton_Achievement.Achievement_Get[i] == 1){
				
				// already completed
				if(Singleton_Achievement.Achievement_Got[i] == 0){
					// not collect reward yet
					// display glow effect
					// show info and reward
					
					AchievementPanel[i].GetComponent<UITweener>().enabled = true;
						
					AchievementPanel[i].GetComponent<UITweener>().Play();
					
					RewardPanel[i].SetActive(true);
					if(listAchievement.achievement[i].RewardNumber == 0){
						Get_Icon[i].gameObject.SetActive(false);
						Get_Number[i].gameObject.SetActive(false);
					}else{
						Get_Icon[i].gameObject.SetActive(true);
						Get_Number[i].gameObject.SetActive(true);
					}
					Star[i].SetActive(false);
					// The tips button shows only in the completed-but-unclaimed state.
					TipsButton[i].SetActive(true);
					
					
					
					
				}else if(Singleton_Achievement.Achievement_Got[i] == 1){
					// reward collected
					// hide reward and display a star
					
					RewardPanel[i].SetActive(false);
					// A claimed row trades its reward panel for the star.
					Star[i].SetActive(true);
					TipsButton[i].SetActive(false);
					
					
				}
			}
			
		}
	}
	
	/// <summary>
	/// Scrolls to the first completed, unclaimed row as i/50; for row 10 the value is 0.2, and with
	/// no such row it stays 0.
	/// </summary>
	private void PositionPanel(){
		// first set the slider 
		panelProgressBar.value = 0.0f;
		
		// get the first not done project index
		for(int i = 0; i < AchievementPanel.Length; i++){
			if(Singleton_Achievement.Achievement_Get[i] == 1
				&& Singleton_Achievement.Achievement_Got[i] == 0){
				panelProgressBar.value = (float)i/50.0f;
				break;
			}
		}
	}
	
	
	/// <summary>
	/// The panel must carry UI_AchievementIndex, which Inz adds. The stored Got flag is loaded, set
	/// to 1 and saved before the reward is granted.
	/// </summary>
	public void GotAchievement(GameObject panel){
		
		UI_AchievementIndex panelIndex = panel.GetComponent<UI_AchievementIndex>();
		
		// change data
		Singleton_Achievement.LoadAchievement_Got_(panelIndex.index);
		Singleton_Achievement.Achievement_Got[panelIndex.index] = 1;
		Singleton_Achievement.SaveAchievement_Got_(panelIndex.index);
		
		// give rewards
		if(listAchievement.achievement[panelIndex.index].RewardCurrency.game_Currency == 
			GameCurrency.gameCurrency.Diamond){
			
			// A currency other than Diamond, Coin or Life grants nothing, though the Got flag is
			// still set and saved.
			Singleton_GameCurrency.crrtDiamond += listAchievement.achievement[panelIndex.index].RewardNumber;
			
			GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
			gm.GameServe_SaveCurrency();
			
		}else if(listAchievement.achievement[panelIndex.index].RewardCurrency.game_Currency == 
			GameCurrency.gameCurrency.Coin){
			Singleton_GameCurrency.crrtCoin += listAchievement.achievement[panelIndex.index].RewardNumber;
			
			GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
			gm.GameServe_SaveCurrency();
		}else if(listAchievement.achievement[panelIndex.index].RewardCurrency.game_Currency == 
			GameCurrency.gameCurrency.Life){
			Singleton_GameCurrency.crrtLife += listAchievement.achievement[panelIndex.index].RewardNumber;
			
			GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
			gm.GameServe_SaveCurrency();
		}
		
		// refresh the UI panel
		RefreshPanel();
		
		// RefreshPanel has already activated the star; this restarts its tweens from the beginning
		// and plays its sounds.
		PlayAnimation(Star[panelIndex.index]);
		
	}
	
	
	// play animation when got
	private void PlayAnimation(GameObject obj){
		obj.SetActive(true);
		// The single lookups skip the array fetches when the object has no tweener or audio
		// source.
		if(obj.GetComponentInChildren<UITweener>()){
			UITweener[] twners = obj.GetComponentsInChildren<UITweener>();
			for(int i = 0; i < twners.Length; i++){
				twners[i].ResetToBeginning();
				twners[i].Play();
			}
		}
		
		if(obj.GetComponentInChildren<AudioSource>()){
			AudioSource[] aSrc = obj.GetComponentsInChildren<AudioSource>();
			for(int i = 0; i < aSrc.Length; i++){
				aSrc[i].Play();
			}
		}
	}
	
	/// <summary>
	/// Returns null for languages other than the four handled, which leaves the title text null.
	/// </summary>
	private string Get_LabelTitle(int index){
		
		if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified){
			return listAchievement.achievement[index].Title_CHN;
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
			return listAchievement.achievement[index].Title_ENG;
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
			return listAchievement.achievement[index].Title_Thai;
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
			return listAchievement.achievement[index].Title_Vitnam;
		}
		
		return null;
	}
	
	
	/// <summary>
	/// Same language choice as the title, reading the description fields.
	/// </summary>
	private string Get_LabelDescription(int index){
		
		if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified){
			return listAchievement.achievement[index].Description_CHN;
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
			return listAchievement.achievement[index].Description_ENG;
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
			return listAchievement.achievement[index].Description_Thai;
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
			return listAchievement.achievement[index].Description_Vitanm;
		}
		
		return null;
	}
	
	/// <summary>
	/// Maps the reward currency to an atlas sprite name; an unknown type gets an empty name.
	/// </summary>
	string GetIconName(GameCurrency gamecurrency){
		
		if(gamecurrency.game_Currency == GameCurrency.gameCurrency.Diamond){
			return "XJ_11";
		}else if(gamecurrency.game_Currency == GameCurrency.gameCurrency.Coin){
			return "XJ_10";
		}else if(gamecurrency.game_Currency == GameCurrency.gameCurrency.Life){
			return "ZH_082";
		}
		
		return string.Empty;
	}	
	
	
	
	/// <summary>
	/// Does nothing unless b_IOSNative is set and an IOSNative_Control exists.
	/// </summary>
	public void ButtonClick_OpenAchievement(){
		
		if(GamePlaySingletonData.SDKTrigger.b_IOSNative == false)return;
		
		if(FindObjectOfType(typeof(IOSNative_Control))){
			IOSNative_Control iosscript = (IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
			
			iosscript.IOS_ShowAchievement();
		}
	}
	
	public void ButtonClick_OpenLeaderboard(){
		
		if(GamePlaySingletonData.SDKTrigger.b_IOSNative == false)return;
		
		if(FindObjectOfType(typeof(IOSNative_Control))){
			IOSNative_Control iosscript = (IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
			
			iosscript.IOS_ShowLeaderboard();
		}
	}
	

}
