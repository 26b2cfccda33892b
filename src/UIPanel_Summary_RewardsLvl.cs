/*
 * When the level summary panel is enabled, it finds its labels by fixed child paths and adds the
 * level's coins to the shared currency totals. It adds the diamonds only if the chick survived,
 * and saves both through GameManager. ShowScore then writes the per-level counts and records a new
 * best round or distance for whichever mode flag is set. It also picks the title and language
 * label children for the selected language, sets the score icon from the player's character, and
 * stops EveryPlay_Control recording with world name and used time. All of this runs in OnEnable,
 * so the rewards are added each time the panel is enabled.
 */
using UnityEngine;


public class UIPanel_Summary_RewardsLvl : MonoBehaviour {
	
	
	
	/// <summary>
	/// Diamond row, shown only in the free version.
	/// </summary>
	GameObject panel_Diamond;
	
	UILabel scoreLbl_SavedChick;	// session level score btn
	UILabel scoreLbl_Coin; // session level score coin
	UILabel scoreLbl_Diamond;
	
	UILabel scoreLbl_Score;
	
	UISprite sprite_ScoreIcon;
	
	/// <summary>
	/// Overlay on the diamond row, shown when the chick died, which is the case where diamonds are
	/// not credited.
	/// </summary>
	GameObject diamondCoverPanel;
	
	UILabel lblTitle;
	
	// Use this for initialization
	void OnEnable () {
		
		// Lookups rely on exact hierarchy paths; if a path does not match, FindChild returns null
		// and the following .gameObject or GetComponent call throws.
		panel_Diamond = transform.FindChild("Panel_ScoreInfo/Panel_Diamond").gameObject;
		if(GamePlaySingletonData.b_FreeVersion){
			panel_Diamond.SetActive(true);
		}else{
			panel_Diamond.SetActive(false);
		}
		
		scoreLbl_SavedChick = transform.FindChild("Panel_ScoreInfo/Panel_SavedChick/Label_ScoreInfo").GetComponent<UILabel>();
		scoreLbl_Coin = transform.FindChild("Panel_ScoreInfo/Panel_Coin/Label_ScoreInfo").GetComponent<UILabel>();
		scoreLbl_Diamond = transform.FindChild("Panel_ScoreInfo/Panel_Diamond/Label_ScoreInfo").GetComponent<UILabel>();
		scoreLbl_Score = transform.FindChild("Panel_ScoreInfo/Panel_Score/Label_ScoreInfo").GetComponent<UILabel>();

		lblTitle = transform.FindChild("Panel_ScoreInfo/Panel_Score/Label_Title").GetComponent<UILabel>();
		sprite_ScoreIcon = transform.FindChild("Panel_ScoreInfo/Panel_Score/ScoreIcon").GetComponent<UISprite>();
		
		diamondCoverPanel = transform.FindChild("Panel_ScoreInfo/Panel_Diamond/diamondCover").gameObject;
		
		
		// game logic
		// add currency reward
		Singleton_GameCurrency.crrtCoin += Level_Singleton._gotCoinInLevel;
		// Coins are credited and saved whether or not the chick died; FindObjectOfType expects a
		// GameManager in the scene, otherwise gm is null and the save call throws.
		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		gm.GameServe_SaveCurrency();
		
		// Diamonds count only on a survived run, and the second save stores that change. Example:
		// 5 coins and 2 diamonds with b_Chick_Dead true adds the 5 coins only.
		if(GamePlaySingletonData.b_Chick_Dead == false){
			Singleton_GameCurrency.crrtDiamond += Level_Singleton._gotDiamondInLevel;
			gm.GameServe_SaveCurrency();
		}else{
			// failed to save, just ignore
			// do nothing
		}
		
		
		
		
		// ShowScore reads the fields assigned above, so it must run after the lookups.
		ShowScore();
	}
	
	/// <summary>
	/// Every value shown comes from static singletons filled during the level, not from parameters.
	/// </summary>
	void ShowScore(){
		
		scoreLbl_SavedChick.text = Level_Singleton._savedDumbChickInLevel.ToString();		
		scoreLbl_Coin.text = Level_Singleton._gotCoinInLevel.ToString();
		// The diamond count is shown even when it was not credited; the cover panel set next marks
		// that case.
		scoreLbl_Diamond.text = Level_Singleton._gotDiamondInLevel.ToString();
		
		if(GamePlaySingletonData.b_Chick_Dead == false){
			diamondCoverPanel.SetActive(false);
		}else{
			diamondCoverPanel.SetActive(true);
		}
		
		
		
		
		
		// Cannon mode is checked before oil-bucket mode; if neither flag is set, the score label
		// and title keep their prefab text. A best score is replaced only when strictly greater,
		// so a tie is not saved again.
		if(GamePlaySingletonData.cannonmain){
			// check the best score
			if(RewardsLevel_Base.finialScore > Data_Singleton.MaxRound_Cannon){
				Data_Singleton.MaxRound_Cannon = RewardsLevel_Base.finialScore;
				Data_Singleton.SaveMaxRound_Cannon();
			}
			
			// For a language other than these four, neither the score text nor the title is
			// written.
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified){
				scoreLbl_Score.text = RewardsLevel_Base.finialScore.ToString();
				lblTitle.text = "躲避次数";
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
				scoreLbl_Score.text = RewardsLevel_Base.finialScore.ToString();
				lblTitle.text = "Round";
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
				scoreLbl_Score.text = RewardsLevel_Base.finialScore.ToString();
				lblTitle.text = "Round";
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
				scoreLbl_Score.text = RewardsLevel_Base.finialScore.ToString();
				lblTitle.text = "Round";
			}
			
		}else if(GamePlaySingletonData.oilbucketmain){
			// check the best score
			if(RewardsLevel_Base.currentDistance > Data_Singleton.MaxDistance_Paukour){
				Data_Singleton.MaxDistance_Paukour = RewardsLevel_Base.currentDistance;
				Data_Singleton.SaveMaxDistance_Paukour();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified){
				scoreLbl_Score.text = RewardsLevel_Base.currentDistance.ToString();
				lblTitle.text = "奔跑距离";
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
				scoreLbl_Score.text = RewardsLevel_Base.currentDistance.ToString();
				lblTitle.text = "Distance";
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
				scoreLbl_Score.text = RewardsLevel_Base.currentDistance.ToString();
				lblTitle.text = "Distance";
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
				scoreLbl_Score.text = RewardsLevel_Base.currentDistance.ToString();
				lblTitle.text = "Distance";
			}
		}
		
		
		
		
		
		
		
		
		// Only labels named for the selected language stay active and the other three are hidden;
		// labels with any other name are left alone. GetComponentsInChildren without
		// includeInactive finds only labels on active objects, so this acts on labels still active
		// at this moment.
		if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified){
			// The single lookup guards the array fetch when the active hierarchy holds no UILabel.
			if(transform.GetComponentInChildren<UILabel>()){
				UILabel[] labels = transform.GetComponentsInChildren<UILabel>();
				for(int i = 0; i < labels.Length; i++){
					if(labels[i].name == "Label_CHN"){
						labels[i].gameObject.SetActive(true);
					}else if(labels[i].name == "Label_ENG"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_Thai"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_Vitnam"){
						labels[i].gameObject.SetActive(false);
					}
				}
			}
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
			if(transform.GetComponentInChildren<UILabel>()){
				UILabel[] labels = transform.GetComponentsInChildren<UILabel>();
				for(int i = 0; i < labels.Length; i++){
					if(labels[i].name == "Label_CHN"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_ENG"){
						labels[i].gameObject.SetActive(true);
					}else if(labels[i].name == "Label_Thai"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_Vitnam"){
						labels[i].gameObject.SetActive(false);
					}
				}
			}
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
			if(transform.GetComponentInChildren<UILabel>()){
				UILabel[] labels = transform.GetComponentsInChildren<UILabel>();
				for(int i = 0; i < labels.Length; i++){
					if(labels[i].name == "Label_CHN"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_ENG"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_Thai"){
						labels[i].gameObject.SetActive(true);
					}else if(labels[i].name == "Label_Vitnam"){
						labels[i].gameObject.SetActive(false);
					}
				}
			}
		}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
			if(transform.GetComponentInChildren<UILabel>()){
				UILabel[] labels = transform.GetComponentsInChildren<UILabel>();
				for(int i = 0; i < labels.Length; i++){
					if(labels[i].name == "Label_CHN"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_ENG"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_Thai"){
						labels[i].gameObject.SetActive(false);
					}else if(labels[i].name == "Label_Vitnam"){
						labels[i].gameObject.SetActive(true);
					}
				}
			}
		}
		
		
		// The score icon uses the sprite name of the player's character icon, which needs a
		// PlayerManager with a CharacterSystem component in the scene.
		PlayerManager player = (PlayerManager)FindObjectOfType(typeof(PlayerManager));
		sprite_ScoreIcon.spriteName = player.GetComponent<CharacterSystem>().ChrBaseAttri.Icon.name;
		
		
		
		// metadata

		if(FindObjectOfType(typeof(EveryPlay_Control))){
			// Recording is stopped before metadata is attached.
			EveryPlay_Control everyscript = (EveryPlay_Control)FindObjectOfType(typeof(EveryPlay_Control));
			if(everyscript){
				everyscript.StopRecording();
			}
			// The world name defaults to cannon and switches on b_paukourLevel, a different flag
			// from the oilbucketmain flag checked above.
			string worldName = "Cannon World";
			if(GamePlaySingletonData.b_paukourLevel){
				worldName = "Paukour World";
			}
			
			// Metadata gets the world name, 0 as the middle argument and the time used in the
			// level.
			everyscript.SetMetadata(worldName,0,Level_Singleton._usedTimeInLevel);
		}
		
		
	}
	
	/// <summary>
	/// Only logs a message; nothing is reloaded here.
	/// </summary>
	public void BttnClick_Again(){
		print("Replay this level");
	}
	
}
