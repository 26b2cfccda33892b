/*
 * Drives the level-select screen: on load it sizes the UI root, resets and shows the menu panels,
 * restores the last difficulty tab, raises the unlocked mode and refreshes hero, tips and
 * achievements. Level buttons first record the chosen mode, level and secondary index in
 * Data_Singleton and open an item-selection panel. ConfirmLoadLevel then charges lives or diamonds
 * in the free version and loads the scene whose name is built from those three values. Most open
 * and close handlers return early while Singleton_Achievement.b_showingHelpPanel is set, and
 * LoadLevel and LoadSpecificLevel set that flag when they open the help guide. The GameManager
 * reference is first found in BttnClick_RefreshHeroIcon, which Start calls, and the charging and
 * save steps rely on it afterwards.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Must sit on the same GameObject as the UIRoot, because Awake reads that component from its own
/// transform and sets its manual height.
/// </summary>
public class UI_MainLevel : MonoBehaviour {

	/// <summary>
	/// Sprite and label that show the currently selected hero; BttnClick_RefreshHeroIcon fills
	/// both.
	/// </summary>
	public UISprite HeroIcon;
	public UILabel HeroName;

	public GameObject Menu_Map;
	public GameObject Anchor_ButtomRight;
	public GameObject Anchor_ButtomLeft;
	
	public GameObject IOSSocial_Background;
	public GameObject Achievement_Panel;

	public GameObject LoadingBackground;
	public GameObject Loading_Logo_DumbChicken;
	public GameObject Loading_Logo_CrazyChicken;

	public GameObject Panel_SignUp;
	public GameObject Panel_Shop;
	public GameObject Panel_NotEnoughLife;
	public GameObject Panel_NotEnoughCoin;
	public GameObject Panel_HeroInfo;
	public GameObject Panel_LevelInfo;
	public GameObject Panel_RewardLevelInfo;
	public GameObject Panel_LuckyDraw;
	public GameObject Panel_FacebookRewards;

	public GameObject Tips_Achv;
	/// <summary>
	/// Attention tween on the lucky-draw button; it plays only while the lucky draw has never been
	/// played.
	/// </summary>
	public UITweener Tips_BttnAnim_LuckyDraw;

	/// <summary>
	/// Popup for a newly earned achievement; Show_AchvTips opens it and Update hides it after its
	/// timer runs out.
	/// </summary>
	public GameObject PanelTips_NewAchvText;

	public GameObject CheatButton_ReleaseAll;
	public GameObject CheatButton_DeleteAll;

	public GameObject Button_Shop;
	public GameObject Button_GameCenter;
	public GameObject Button_ThirdLogIn;
	
	/// <summary>
	/// Generic message panel used by ShowTipsPanel, with an optional two-second auto close.
	/// </summary>
	public GameObject Panel_Tips;

	/// <summary>
	/// Scratch result of RefreshAchievement, recomputed on every call and read only inside that
	/// method.
	/// </summary>
	bool b_ShowTips;

	/// <summary>
	/// Found once in Start; RefreshAchievementManager reads its Cheat flag and override date in the
	/// paid version.
	/// </summary>
	GameMainLevelControl gameMainLevelControl;
	/// <summary>
	/// Cached lazily by BttnClick_RefreshHeroIcon; ConfirmLoadLevel and the unlock buttons call its
	/// save methods without a null check, so they depend on that lookup having found one.
	/// </summary>
	GameManager gamemanager;
	/// <summary>
	/// Absolute Time.time at which the achievement popup hides; 0 means no popup is pending.
	/// </summary>
	float timer_Achv;

	void Awake()
	{
		//this sciprt will be load firstly
		//load data manully then
		Data_Singleton.LoadAllOfSingletonData();
		
		// The reference height differs by platform: 720 on iPhone, 900 otherwise, which changes
		// how large the NGUI widgets scale on screen.
		UIRoot MainRoot = transform.GetComponent<UIRoot>();
		if(Data_Singleton.b_runPlatform_iphone)
		{
			MainRoot.manualHeight = 720;
		}
		else
		{
			MainRoot.manualHeight = 900;
		}
	}

	// Use this for initialization
	void Start () 
	{
		// Looked up before RefreshAchievementManager runs at the end of Start, which reads it.
		gameMainLevelControl = 
		(GameMainLevelControl)FindObjectOfType(typeof(GameMainLevelControl));
		// Records this scene as the last level and clears the same-level death and restart
		// counters, so they start fresh after returning to the menu.
		Level_Singleton._lastLevelIndex = Application.loadedLevel;
		Level_Singleton._deathsInSameLevel = 0;
		Level_Singleton._restartInSameLevel = 0;
		
		// Everything is switched off first, then only the map and the two bottom anchors are
		// switched back on, so every popup panel starts closed.
		ResetAllBttns();
		
		Menu_Map.SetActive(true);
		Anchor_ButtomRight.SetActive(true);
		Anchor_ButtomLeft.SetActive(true);

		// Exactly one of the two loading logos is shown, chosen by
		// Data_Singleton.b_Logo_DumbChicken.
		if(Data_Singleton.b_Logo_DumbChicken)
		{
			Loading_Logo_DumbChicken.SetActive(true);
			Loading_Logo_CrazyChicken.SetActive(false);
		}
		else if(!Data_Singleton.b_Logo_DumbChicken)
		{
			Loading_Logo_DumbChicken.SetActive(false);
			Loading_Logo_CrazyChicken.SetActive(true);
		}
		
		LoadingBackground.SetActive(false);
		
		GamePlaySingletonData.RefreshLanguageUILabel(Menu_Map.transform);
		GamePlaySingletonData.RefreshLanguageUILabel(Anchor_ButtomRight.transform);
		GamePlaySingletonData.RefreshLanguageUILabel(Anchor_ButtomLeft.transform);
		
		// Restores the difficulty tab of the last played level. If that level was the last one of
		// its mode, the next mode's tab opens instead: easy at maxLevelIndex opens hard, hard at
		// maxLevelIndex opens hell.
		if(Level_Singleton._levelMode == 1)
		{
			//easy mode
			UIMenu_Center.instance.Bttn_EasyMode();
			if(Level_Singleton._currentLevelIndex == Level_Singleton.maxLevelIndex)
			{
				UIMenu_Center.instance.Bttn_HardMode();
			}
		}
		else if(Level_Singleton._levelMode == 2)
		{
			//hard mode
			UIMenu_Center.instance.Bttn_HardMode();
			if(Level_Singleton._currentLevelIndex == Level_Singleton.maxLevelIndex)
			{
				UIMenu_Center.instance.Bttn_HellMode();
			}
		}
		else if(Level_Singleton._levelMode == 3)
		{
			//hell mode
			UIMenu_Center.instance.Bttn_HellMode();
		}
		
		// Raises the stored unlock mode but never lowers it. With both easy and hard completed and
		// the mode at 0, the first check sets 1 and saves, then the second sets 2 and saves again.
		if(Data_Singleton.unlockedLvl_Easy >= Level_Singleton.maxLevelIndex && 
			Data_Singleton.unlockLevelMode < 1)
		{
			Data_Singleton.unlockLevelMode = 1;
			Data_Singleton.SaveUnlockLevelMode();
		}
		
		if(Data_Singleton.unlockedLvl_Hard >= Level_Singleton.maxLevelIndex && 
			Data_Singleton.unlockLevelMode < 2)
		{
			Data_Singleton.unlockLevelMode = 2;
			Data_Singleton.SaveUnlockLevelMode();
		}
		
		// Run after the three sub-trees above, this refreshes labels under the whole root,
		// including any panels switched on since.
		GamePlaySingletonData.RefreshLanguageUILabel(transform);
		RefreshLuckyDrawTips();
		
		// Also caches the GameManager, which later steps in Start and the charging code use.
		BttnClick_RefreshHeroIcon();
		// A pending guide to the hero screen opens it once and clears the flag so it won't reopen
		// on the next visit. OpenHeroInfo still does nothing until easy level 2 is unlocked.
		if(Singleton_Achievement.b_guideToHeroUnlock)
		{
			OpenHeroInfo();
			Singleton_Achievement.b_guideToHeroUnlock = false;
		}
		
		// Returning from a level with this flag reopens the item selection for that level. The
		// secondary index is stored first because LoadLevel reads it for the help-guide check.
		if(Data_Singleton.b_ShowItemPurchasMenu)
		{
			LoadLevel_SecondaryLevel(Level_Singleton._currentLevelSecondaryIndex);
			LoadLevel(Level_Singleton._levelMode,Level_Singleton._currentLevelIndex);
			Data_Singleton.b_ShowItemPurchasMenu = false;
		}
		
		if(GamePlaySingletonData.b_AllowCheatButton)
		{
			CheatButton_DeleteAll.SetActive(true);
			CheatButton_ReleaseAll.SetActive(true);
		}
		else 
		{
			CheatButton_DeleteAll.SetActive(false);
			CheatButton_ReleaseAll.SetActive(false);
		}
		
		// The free version shows the shop button and the paid version shows the achievement
		// button; the two are never visible together.
		if(GamePlaySingletonData.b_FreeVersion)
		{
			Button_Shop.SetActive(true);
			Button_GameCenter.SetActive(false);
		}
		else 
		{
			Button_Shop.SetActive(false);
			Button_GameCenter.SetActive(true);
		}

		RefreshThirdPartFirstSignButtons();
		RefreshAchievementManager();	
	}
	
	/// <summary>
	/// Hides the third-party login button once Data_Singleton.ThirdPart_firstSign is set; it is
	/// public so other code can call it again after a login.
	/// </summary>
	public void RefreshThirdPartFirstSignButtons()
	{
		if(Data_Singleton.ThirdPart_firstSign)
		{
			Button_ThirdLogIn.SetActive(false);
		}
		else 
		{
			Button_ThirdLogIn.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While timer_Achv is 0 this condition holds every frame, so the popup is kept hidden
		// until Show_AchvTips sets a future time. Three seconds after that call it is hidden and
		// the timer goes back to 0.
		if(Time.time >= timer_Achv)
		{
			PanelTips_NewAchvText.SetActive(false);
			timer_Achv = 0;
		}
	}
	
	
	void OnEnable()
	{
		// as UI_LuckyDraw_EggManager might open LuckyDraw panel
		// manually, and won't get a "Click action"
		
		RefreshAchievement();
	}
	
	/// <summary>
	/// Reads the icon and a localized name from the CharacterSystem on the selected hero's prefab.
	/// The index must be in range of gamemanager.Characters.
	/// </summary>
	public void BttnClick_RefreshHeroIcon()
	{
		// Cached after the first successful lookup; if no GameManager exists, the icon and name
		// are left unchanged.
		if(!gamemanager)
		{
			gamemanager = 
			(GameManager)FindObjectOfType(typeof(GameManager));
		}
		
		if(gamemanager)
		{
			HeroIcon.spriteName = 
			gamemanager.Characters[Data_Singleton.selectedHeroIndex].
			GetComponent<CharacterSystem>().ChrBaseAttri.Icon.name;
			
			// Only four languages are mapped; any other selected language leaves the hero name
			// empty.
			string tempname = string.Empty;
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified)	//6
			{
				tempname = 
				gamemanager.Characters[Data_Singleton.selectedHeroIndex].
				GetComponent<CharacterSystem>().ChrBaseAttri.Name_CHN;
			}
			else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English)			//10
			{
				tempname = 
				gamemanager.Characters[Data_Singleton.selectedHeroIndex].
				GetComponent<CharacterSystem>().ChrBaseAttri.Name_ENG;
			}
			else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)			//36
			{
				tempname = 
				gamemanager.Characters[Data_Singleton.selectedHeroIndex].
				GetComponent<CharacterSystem>().ChrBaseAttri.Name_Thai;
			}
			else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)		//39
			{
				tempname = 
				gamemanager.Characters[Data_Singleton.selectedHeroIndex].
				GetComponent<CharacterSystem>().ChrBaseAttri.Name_Vitname;
			}	
			
			HeroName.text = tempname;
		}
	}
	
	/// <summary>
	/// Deactivates every panel that this class manages, including the map and anchors that Start
	/// reactivates right after.
	/// </summary>
	void ResetAllBttns()
	{
		Menu_Map.SetActive(false);
		Anchor_ButtomRight.SetActive(false);
		Anchor_ButtomLeft.SetActive(false);
		IOSSocial_Background.SetActive(false);
		Achievement_Panel.SetActive(false);
		
		LoadingBackground.SetActive(false);
		
		Panel_SignUp.SetActive(false);
		Panel_Shop.SetActive(false);
		Panel_NotEnoughLife.SetActive(false);
		Panel_NotEnoughCoin.SetActive(false);
		Panel_HeroInfo.SetActive(false);
		Panel_LevelInfo.SetActive(false);
		Panel_RewardLevelInfo.SetActive(false);
		Panel_LuckyDraw.SetActive(false);
		Panel_FacebookRewards.SetActive(false);
	}
	
	/// <summary>
	/// The three special-level loaders go straight to a scene by build index, bypassing charging
	/// and the name rules of ConfirmLoadLevel. Here level 3 loads build index 5.
	/// </summary>
	public void LoadSpecialLevel_Easy(int levelIndex)
	{
		LoadingBackground.SetActive(true);
		
		Application.LoadLevel(levelIndex + 2);
	}
	
	/// <summary>
	/// Offset 32: level 3 loads build index 35.
	/// </summary>
	public void LoadSpecialLevel_Hard(int levelIndex)
	{
		LoadingBackground.SetActive(true);
		
		Application.LoadLevel(levelIndex + 32);
	}
	
	/// <summary>
	/// Offset 62: level 3 loads build index 65.
	/// </summary>
	public void LoadSpecialLevel_Hell(int levelIndex)
	{
		LoadingBackground.SetActive(true);
		
		Application.LoadLevel(levelIndex + 62);
	}
	
	/// <summary>
	/// Has no help-panel guard, since ConfirmLoadLevel calls it when lives run short.
	/// </summary>
	public void ButtonClick_OpenNotEnoughLife()
	{
		Panel_NotEnoughLife.SetActive(true);
		GamePlaySingletonData.RefreshLanguageUILabel(Panel_NotEnoughLife.transform);
	}

	/// <summary>
	/// The free version opens the shop; the paid version opens the not-enough-coin panel instead.
	/// Both only activate a panel that is closed.
	/// </summary>
	public void ButtonClick_OpenShop()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		if(GamePlaySingletonData.b_FreeVersion)
		{
			if(!Panel_Shop.activeSelf)
			{
				Panel_Shop.SetActive(true);
			}
		}
		else 
		{
			if(!Panel_NotEnoughCoin.activeSelf)
			{
				Panel_NotEnoughCoin.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Refreshes the achievement badge before closing, since a purchase may have completed an
	/// achievement.
	/// </summary>
	public void ButtonClick_CloseShop()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		RefreshAchievement();
				
		if(GamePlaySingletonData.b_FreeVersion)
		{
			if(Panel_Shop.activeSelf)
			{
				Panel_Shop.SetActive(false);
			}
		}
		else
		{
			if(Panel_NotEnoughCoin.activeSelf)
			{
				Panel_NotEnoughCoin.SetActive(false);
			}
			
			print(" not enough coin");
		}
	}
	
	public void ButtonClick_OpenSignUp()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		Panel_SignUp.SetActive(true);
		GamePlaySingletonData.RefreshLanguageUILabel(Panel_SignUp.transform);
	}
	
	/// <summary>
	/// Unlike most close handlers, this one has no help-panel guard.
	/// </summary>
	public void ButtonClikc_CloseSignUp()
	{
		RefreshAchievement();
		Panel_SignUp.SetActive(false);
	} 
	
	
	/// <summary>
	/// Button entry point; OpenHeroInfo itself skips the help-panel check so Start can call it
	/// during the guide.
	/// </summary>
	public void ButtonClick_OpenHeroInfo()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		OpenHeroInfo();
	}
	
	public void OpenHeroInfo()
	{
		// The hero screen stays locked until at least easy level 2 is unlocked; earlier clicks are
		// silently ignored.
		if(Data_Singleton.unlockedLvl_Easy < 2)
			return;
		
		// Initialization and the opening animation run only when the panel was closed, so a
		// repeated click doesn't reset it.
		if(!Panel_HeroInfo.activeSelf)
		{
		    Panel_HeroInfo.SetActive(true);
			GamePlaySingletonData.RefreshLanguageUILabel(Panel_HeroInfo.transform);
			
			Panel_HeroInfo.GetComponent<UIPanel_HeroInfo>().InzAndRefreshThisHero();
			
			Panel_HeroInfo.GetComponent<UIPanel_HeroInfo>().PlayUIAnimation(true);
		}
	}
	
	public void ButtonClick_CloseHeroInfo()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
		
		RefreshAchievement();	
		if(Panel_HeroInfo.activeSelf)
		{
			Panel_HeroInfo.SetActive(false);
		}
	}
	
	public void ButtonClick_OpenSelectItem()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
		OpenSelectItem();
	}
	
	/// <summary>
	/// Opens the item-selection panel for whatever level LoadLevel or LoadSpecificLevel just
	/// recorded. The item list inside it and the level info on the root are both refreshed before
	/// the opening animation plays.
	/// </summary>
	public void OpenSelectItem()
	{
		if(!Panel_LevelInfo.activeSelf)
		{
		    Panel_LevelInfo.SetActive(true);
			GamePlaySingletonData.RefreshLanguageUILabel(Panel_LevelInfo.transform);
			
			Panel_LevelInfo.GetComponentInChildren<UIPanel_SelectItem>().InzAndRefresh();
			Panel_LevelInfo.GetComponent<UIPanel_LevelInfo>().InzAndRefresh();
			
			Panel_LevelInfo.GetComponent<UIPanel_LevelInfo>().PlayUIAnimation(true);
		}
	}
	
	public void ButtonClick_CloseSelectItem()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		RefreshAchievement();
		if(Panel_LevelInfo.activeSelf)
		{
			Panel_LevelInfo.SetActive(false);
		}
	}
	
	/// <summary>
	/// Same sequence as OpenSelectItem, but on the reward-level panel used for modes 4 and 5; it
	/// has no help-panel guard.
	/// </summary>
	public void ButtonClick_OpenRewardLevelSelectItem()
	{
		if(!Panel_RewardLevelInfo.activeSelf)
		{
		    Panel_RewardLevelInfo.SetActive(true);
			GamePlaySingletonData.RefreshLanguageUILabel(Panel_RewardLevelInfo.transform);
			
			Panel_RewardLevelInfo.GetComponentInChildren<UIPanel_SelectItem>().InzAndRefresh();
			Panel_RewardLevelInfo.GetComponent<UIPanel_LevelInfo>().InzAndRefresh();
			
			Panel_RewardLevelInfo.GetComponent<UIPanel_LevelInfo>().PlayUIAnimation(true);
		}
	}
	
	public void ButtonClick_CloseRewardLevelSelectItem()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		RefreshAchievement();
		if(Panel_RewardLevelInfo.activeSelf)
		{
			Panel_RewardLevelInfo.SetActive(false);
		}
	}
	
	/// <summary>
	/// Refreshes the eggs only when the panel opens from closed, so a panel that is already open
	/// keeps its current state.
	/// </summary>
	public void ButtonClick_OpenLuckyDraw()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
		
		if(!Panel_LuckyDraw.activeSelf)
		{
		    Panel_LuckyDraw.SetActive(true);
			
			Panel_LuckyDraw.GetComponent<UIPanel_LuckyDraw>().RefreshEggs();
		}
	}
	
	/// <summary>
	/// Re-evaluates the button tween after closing, since a draw made in the panel changes
	/// playTimes_LuckyDraw.
	/// </summary>
	public void ButtonClick_CloseLuckyDraw()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		RefreshAchievement();
		RefreshLuckyDrawTips();
		Panel_LuckyDraw.SetActive(false);
	}
	
	public void ButtonClick_OpenFacebookRwds()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		// Runs a login through the bridge component only if one exists in the scene; with none the
		// click does nothing.
		if(FindObjectOfType(typeof(Unity360_Bridge)))
		{
			Unity360_Bridge unity360bridge = (Unity360_Bridge)FindObjectOfType(typeof(Unity360_Bridge));
			unity360bridge.Player_360_Login();
		}
	}
	
	
	
	/// <summary>
	/// Does not load a scene. It stores the selection in Data_Singleton and opens the matching item
	/// panel, and ConfirmLoadLevel later does the loading. The secondary index must already be set
	/// through LoadLevel_SecondaryLevel.
	/// </summary>
	void LoadLevel(int levelmode,int levelindex) //levelmode = 1normal/2hard/3hell
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		Data_Singleton.selectedCurrentLevelMode = levelmode;
		Data_Singleton.selectedCurrentLevelIndex = levelindex;
		
		// Modes 4 and 5 use the reward-level panel; every other mode uses the normal item panel.
		if(levelmode == 4 || levelmode == 5)
		{
			ButtonClick_OpenRewardLevelSelectItem();
		}
		else 
		{
			OpenSelectItem();
		}
		
		// The buy-item guide opens only for easy level 6 with secondary index 1 while
		// GuidToBuyItem is still 0. Setting b_showingHelpPanel then blocks the guarded buttons in
		// this class while the help is up.
		if(levelmode == 1 && levelindex == 6 && 
		   Data_Singleton.selectedCurrentSndryLevelIndex == 1 &&
		   Singleton_Achievement.GuidToBuyItem == 0)
		{
			UI_MainLevel_Help uihelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
			if(uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel = true;
				uihelp.OpenHelpPanel();
			}
		}
	}
	
	/// <summary>
	/// Same as LoadLevel but takes the secondary index directly and has no help-panel guard; the
	/// reward-level buttons use it.
	/// </summary>
	public void LoadSpecificLevel(int levelmode,int levelindex,int secondarylvl)
	{
		Data_Singleton.selectedCurrentLevelMode = levelmode;
		Data_Singleton.selectedCurrentLevelIndex = levelindex;
		Data_Singleton.selectedCurrentSndryLevelIndex = secondarylvl;
		
		if(levelmode == 4 || levelmode == 5)
		{
			ButtonClick_OpenRewardLevelSelectItem();
		}
		else 
		{
			OpenSelectItem();
		}	
		
		if(levelmode == 1 && levelindex == 6 && 
		   secondarylvl == 1 && Singleton_Achievement.GuidToBuyItem == 0)
		{
			UI_MainLevel_Help uihelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
			if(uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel = true;
				uihelp.OpenHelpPanel();
			}
		}
	}
	
	void LoadLevel_SecondaryLevel(int sndryindex)
	{
		Data_Singleton.selectedCurrentSndryLevelIndex = sndryindex;
	}

	/// <summary>
	/// Only the free version charges anything; the paid version skips straight to loading. Every
	/// charging branch that cannot pay opens a panel and returns before loading.
	/// </summary>
	public void ConfirmLoadLevel()
	{
		if(GamePlaySingletonData.b_FreeVersion)
		{
			// Mode 5: when its cooldown has run out the player pays lives and a new cooldown
			// starts; while the cooldown is still running the player pays diamonds instead.
			if(Data_Singleton.selectedCurrentLevelMode == 5)
			{
				if(Singleton_GameCurrency.leftTime_PlayCannonLvl <= 0)
				{
					if(Singleton_GameCurrency.crrtLife >= 
						Singleton_GameCurrency.lifeCostOnInfinitLvl)
					{
						// The cooldown starts whatever the lives. The death timestamp is reset
						// only when lives are not above maxLife before the deduction.
						Singleton_GameCurrency.systemTime_PlayCannonLvl = 
							Singleton_GameCurrency.systemNow().ToString();
						gamemanager.GameServe_SaveCannonTime();
						if(Singleton_GameCurrency.crrtLife <= Singleton_GameCurrency.maxLife)
						{
							Singleton_GameCurrency.systemTime_DeadTimeValue =
								Singleton_GameCurrency.systemNow().ToString();
							gamemanager.GameServe_SaveDeathTime();

							// On the first paid play, lives that are not above maxLife also set
							// the forced-play count to 1 and store its date, so the next diamond
							// price starts at double.
							if(Singleton_GameCurrency.forcePlayCannonTimes == 0)
							{
								Singleton_GameCurrency.forcePlayCannonTimes++;
								Singleton_GameCurrency.Rcd_forcePlayCannonTimes();
								gamemanager.GameServe_SaveForcePlayCannonDate();
							}
						}
	
						// Deducted even when the death-time step above was skipped.
						Singleton_GameCurrency.crrtLife -= Singleton_GameCurrency.lifeCostOnInfinitLvl;
						gamemanager.GameServe_SaveCurrency();
					}
					else
					{
						ButtonClick_OpenNotEnoughLife();
						return;
					}
				}
				else if(Singleton_GameCurrency.leftTime_PlayCannonLvl > 0)
				{
					// Doubles with each forced play and is capped at the maximum. With a base cost
					// of 10 and a cap of 50, counts 0, 1, 2 and 3 cost 10, 20, 40 and 50.
					int diamondcost = 
						(int)Mathf.Min(
					Mathf.Pow(2f,
						(float)Singleton_GameCurrency.forcePlayCannonTimes)
						* 
						Singleton_GameCurrency.diamondCostOnInfinitLvl, Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel); 
										
					if(diamondcost > Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel)
					{
						diamondcost = Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel;
					}
					
					if(Singleton_GameCurrency.crrtDiamond >= 
						diamondcost)
					{
						Singleton_GameCurrency.crrtDiamond -= diamondcost;
						
						// The forced-play date is stored only on the first forced play, before the
						// count is incremented.
						if(Singleton_GameCurrency.forcePlayCannonTimes == 0)
						{
							gamemanager.GameServe_SaveForcePlayCannonDate();
						}
						
						Singleton_GameCurrency.forcePlayCannonTimes ++;
						Singleton_GameCurrency.Rcd_forcePlayCannonTimes();
						
						//save currency
						gamemanager.GameServe_SaveCurrency();
					}
					else
					{
						ButtonClick_OpenShop();
						return;
					}
				}
				
				// Reached only after a successful payment, since both failing branches return
				// above.
				AchievementManager.Detect_Achv_NoTracking(11,true);			
			}
			else if(Data_Singleton.selectedCurrentLevelMode == 4)
			{
				// Mode 4 mirrors mode 5 exactly, with its own cooldown time, forced-play counter
				// and achievement id.
				if(Singleton_GameCurrency.leftTime_PlayPaukourLvl <= 0)
				{
					if(Singleton_GameCurrency.crrtLife >= 
						Singleton_GameCurrency.lifeCostOnInfinitLvl)
					{
						Singleton_GameCurrency.systemTime_PlayPaukourLvl = 
							Singleton_GameCurrency.systemNow().ToString();
						gamemanager.GameServe_SaveParkourTime();
						if(Singleton_GameCurrency.crrtLife <= Singleton_GameCurrency.maxLife)
						{
							Singleton_GameCurrency.systemTime_DeadTimeValue =
								Singleton_GameCurrency.systemNow().ToString();
							gamemanager.GameServe_SaveDeathTime();

							if(Singleton_GameCurrency.forcePlayParkourTimes == 0)
							{
								Singleton_GameCurrency.forcePlayParkourTimes++;
								Singleton_GameCurrency.Rcd_forcePlayParkourTimes();
								gamemanager.GameServe_SaveForcePlayParkourDate();
							}
						}
	
						Singleton_GameCurrency.crrtLife -= Singleton_GameCurrency.lifeCostOnInfinitLvl;
						gamemanager.GameServe_SaveCurrency();
					}
					else
					{
						ButtonClick_OpenNotEnoughLife();
						return;
					}
				}
				else if(Singleton_GameCurrency.leftTime_PlayPaukourLvl > 0)
				{				
					// Same doubling price as mode 5, driven by the parkour counter: a count of 2
					// costs four times the base, up to the cap.
					int diamondcost = (int)Mathf.Min
					(
						Mathf.Pow(2f, 
							(float)Singleton_GameCurrency.forcePlayParkourTimes)
						* Singleton_GameCurrency.diamondCostOnInfinitLvl, Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel); 
					
					if(diamondcost > 
						Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel)
					{
						diamondcost = Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel;
					}
					
					if(Singleton_GameCurrency.crrtDiamond >= 
						diamondcost)
					{
						Singleton_GameCurrency.crrtDiamond -= diamondcost;
						
						if(Singleton_GameCurrency.forcePlayParkourTimes == 0)
						{
							gamemanager.GameServe_SaveForcePlayParkourDate();
						}
						
						Singleton_GameCurrency.forcePlayParkourTimes ++;
						Singleton_GameCurrency.Rcd_forcePlayParkourTimes();
						
						//save currency
						gamemanager.GameServe_SaveCurrency();
					}
					else
					{
						ButtonClick_OpenShop();
						return;
					}
				}
				
				AchievementManager.Detect_Achv_NoTracking(12,true);			
			}
			else
			{
				// Every mode other than 4 and 5 costs lifeCostOnNormalLvl lives; too few lives
				// opens the not-enough-life panel and stops here.
				if(Singleton_GameCurrency.crrtLife < 
					Singleton_GameCurrency.lifeCostOnNormalLvl)
				{
					print("Not enough life");
					ButtonClick_OpenNotEnoughLife();
					
					return;
				}
				
				if(Singleton_GameCurrency.crrtLife >= 
					Singleton_GameCurrency.lifeCostOnNormalLvl)
				{
					//reset the death time
					if(Singleton_GameCurrency.crrtLife <= Singleton_GameCurrency.maxLife)
					{
						Singleton_GameCurrency.systemTime_DeadTimeValue =
							Singleton_GameCurrency.systemNow().ToString();
						
						gamemanager.GameServe_SaveDeathTime();
					}
					
					//then reduce the life
					Singleton_GameCurrency.crrtLife -= 
						Singleton_GameCurrency.lifeCostOnNormalLvl;
					gamemanager.GameServe_SaveCurrency();
				}
				else 
				{
					ButtonClick_OpenShop();
					
					return;
				}
			}
		}
		
		// Shown before the synchronous scene load so it stays on screen until the new scene
		// replaces this one.
		LoadingBackground.SetActive(true);
		
		// Writes the scene name into the inherited Object.name, so this GameObject is renamed
		// before loading. For mode 2, level 6 and secondary index 1 the name becomes Level_2_6_1;
		// a secondary index of 0 adds nothing.
		name = "Level_" + Data_Singleton.selectedCurrentLevelMode.ToString()
				+ "_" + Data_Singleton.selectedCurrentLevelIndex.ToString();
		if(Data_Singleton.selectedCurrentSndryLevelIndex != 0)
		{
			name = name + "_" + Data_Singleton.selectedCurrentSndryLevelIndex.ToString();
		}
		
		// Easy level 1 with no secondary index loads the scene Level_UP instead of Level_1_1.
		if(name == "Level_1_1")
		{
			name = "Level_UP";
		}
		
		Application.LoadLevel(name);
	}
	
	//level1
	public void Bttn_Lvl_1_1()//0 easy 属性加成 
	{
		// Each level button stores a secondary index of 0, or 1 for the _1 variants, and then
		// opens mode M, level N through LoadLevel. The secondary index has to be stored first
		// because LoadLevel reads it.
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,1);
	}
	
	public void Bttn_Lvl_1_2()//6 STOP
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,2);
	}
	
	public void Bttn_Lvl_1_3()//12
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,3);
	}
	
	public void Bttn_Lvl_1_4()//18 new
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,4);
	}
	
	public void Bttn_Lvl_1_5()//24 teach skill
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,5);
	}
	
	public void Bttn_Lvl_1_6()//30
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,6);
	}
	
	/// <summary>
	/// Secondary index 1 selects the variant of easy level 6; it is also the only combination that
	/// can open the buy-item guide.
	/// </summary>
	public void Bttn_Lvl_1_6_1()//31 easy hidden 64倍经验 no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(1,6);
	}
	
	public void Bttn_Lvl_1_7()//36
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,7);
	}
	
	public void Bttn_Lvl_1_8()//42
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,8);
	}
	
	public void Bttn_Lvl_1_9()//48
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,9);
	}
	
	public void Bttn_Lvl_1_10()//54 new
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,10);
	}
	
	public void Bttn_Lvl_1_11()//60
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,11);
	}
	
	public void Bttn_Lvl_1_11_1()//61 easy hidden 64倍经验 no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(1,11);
	}
	
	public void Bttn_Lvl_1_12()//66
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,12);
	}
	
	public void Bttn_Lvl_1_13()//72
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,13);
	}
	
	public void Bttn_Lvl_1_14()//78
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,14);
	}
	
	public void Bttn_Lvl_1_15()//84 teach skill
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,15);
	}
	
	public void Bttn_Lvl_1_16()//90
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,16);
	}
	
	public void Bttn_Lvl_1_16_1()//91 easy hidden 64倍经验 no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(1,16);
	}

	public void Bttn_Lvl_1_17()//96
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,17);
	}
	
	public void Bttn_Lvl_1_18()//102
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,18);
	}
	
	public void Bttn_Lvl_1_19()//108
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,19);
	}
	
	public void Bttn_Lvl_1_20()//114 
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,20);
	}
	
	public void Bttn_Lvl_1_21()//120
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,21);
	}
	
	public void Bttn_Lvl_1_21_1()//121 hidden 10倍经验 coptor/tra 割草机associated
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(1,21);
	}
	
	public void Bttn_Lvl_1_22()//126
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,22);
	}
	
	public void Bttn_Lvl_1_23()//132 teach skill
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,23);
	}
	
	public void Bttn_Lvl_1_24()//138 property adjust
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,24);
	}
	
	public void Bttn_Lvl_1_25()//144 
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,25);
	}
	
	public void Bttn_Lvl_1_26()//150
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(1,26);
	}
	
	public void Bttn_Lvl_1_26_1()//151 hidden 10倍经验 cannon associated
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(1,26);
	}
	
	//level2
	public void Bttn_Lvl_2_1()//26 Hard 属性加成 
	{
		// Hard levels are handled exactly like easy ones with mode 2; none of them meets the guide
		// condition in LoadLevel.
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,1);
	}
	
	public void Bttn_Lvl_2_2()//32 
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,2);
	}
	
	public void Bttn_Lvl_2_3()//38
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,3);
	}
	
	public void Bttn_Lvl_2_4()//44
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,4);
	}
	
	public void Bttn_Lvl_2_5()//50
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,5);
	}
	
	public void Bttn_Lvl_2_6()//56
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,6);
	}
	
	public void Bttn_Lvl_2_6_1()//57 Hard hidden 64倍经验  no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(2,6);
	}
	
	public void Bttn_Lvl_2_7()//62 new
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,7);
	}
	
	public void Bttn_Lvl_2_8()//68
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,8);
	}
	
	public void Bttn_Lvl_2_9()//74
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,9);
	}
	
	public void Bttn_Lvl_2_10()//80
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,10);
	}
	
	public void Bttn_Lvl_2_11()//86
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,11);
	}
	
	public void Bttn_Lvl_2_11_1()//87 Hard hidden 64倍经验 no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(2,11);
	}

	public void Bttn_Lvl_2_12()//92
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,12);
	}
	
	public void Bttn_Lvl_2_13()//98
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,13);
	}
	
	public void Bttn_Lvl_2_14()//104 teach skill
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,14);
	}
	
	public void Bttn_Lvl_2_15()//110
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,15);
	}
	
	public void Bttn_Lvl_2_16()//116
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,16);
	}
	
	public void Bttn_Lvl_2_16_1()//117 Hard hidden 64倍经验 no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(2,16);
	}
	
	public void Bttn_Lvl_2_17()//122
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,17);
	}
	
	public void Bttn_Lvl_2_18()//128
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,18);
	}
	
	public void Bttn_Lvl_2_19()//134
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,19);
	}
	
	public void Bttn_Lvl_2_20()//140  teach skill
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,20);
	}

	public void Bttn_Lvl_2_21()//146
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,21);
	}
	
	public void Bttn_Lvl_2_21_1()//147 Hard hidden 10倍经验 coptor/tra 割草机associated
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(2,21);
	}

	public void Bttn_Lvl_2_22()//152
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,22);
	}

	public void Bttn_Lvl_2_23()//158
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,23);
	}
	
	public void Bttn_Lvl_2_24()//164
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,24);
	}
	
	public void Bttn_Lvl_2_25()//170
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,25);
	}
	
	public void Bttn_Lvl_2_26()//176
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(2,26);
	}
	
	public void Bttn_Lvl_2_26_1()//177 Hard hidden 10倍经验 cannon associated
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(2,26);
	}
	
	//level3
	public void Bttn_Lvl_3_1()//52 Hell 属性加成 
	{
		// Hell levels use mode 3 in the same way.
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,1);
	}
	
	public void Bttn_Lvl_3_2()//64 
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,2);
	}
	
	public void Bttn_Lvl_3_3()//76
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,3);
	}
	
	public void Bttn_Lvl_3_4()//88
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,4);
	}
	
	public void Bttn_Lvl_3_5()//100
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,5);
	}
	
	public void Bttn_Lvl_3_6()//112 teach skill 
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,6);
	}
	
	public void Bttn_Lvl_3_6_1()//113 Hell hidden 64倍经验  no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(3,6);
	}
	
	public void Bttn_Lvl_3_7()//124 new
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,7);
	}
	
	public void Bttn_Lvl_3_8()//136
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,8);
	}
	
	public void Bttn_Lvl_3_9()//148
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,9);
	}

	public void Bttn_Lvl_3_10()//160
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,10);
	}
	
	public void Bttn_Lvl_3_11()//172
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,11);
	}
	
	public void Bttn_Lvl_3_11_1()//173 Hell hidden 64倍经验 one item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(3,11);
	}
	
	public void Bttn_Lvl_3_12()//184 teach skill
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,12);
	}
	
	public void Bttn_Lvl_3_13()//196
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,13);
	}
	
	public void Bttn_Lvl_3_14()//208
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,14);
	}
	
	public void Bttn_Lvl_3_15()//220
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,15);
	}
	
	public void Bttn_Lvl_3_16()//232
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,16);
	}
	
	public void Bttn_Lvl_3_16_1()//233 Hell hidden 64倍经验 no item
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(3,16);
	}
	
	public void Bttn_Lvl_3_17()//244
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,17);
	}
	
	public void Bttn_Lvl_3_18()//256
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,18);
	}
	
	public void Bttn_Lvl_3_19()//268
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,19);
	}
	
	public void Bttn_Lvl_3_20()//280
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,20);
	}

	public void Bttn_Lvl_3_21()//292 teach skill class
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,21);
	}
	
	public void Bttn_Lvl_3_21_1()//293 Hell hidden 10倍经验 coptor/tra associated
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(3,21);
	}
	
	public void Bttn_Lvl_3_22()//304
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,22);
	}
	
	public void Bttn_Lvl_3_23()//316
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,23);
	}
	
	public void Bttn_Lvl_3_24()//328
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,24);
	}
	
	public void Bttn_Lvl_3_25()//340
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,25);
	}

	public void Bttn_Lvl_3_26()//352
	{
		LoadLevel_SecondaryLevel(0);
		LoadLevel(3,26);
	}
	
	public void Bttn_Lvl_3_26_1()//353 Hell hidden 10倍经验 cannon associated
	{
		LoadLevel_SecondaryLevel(1);
		LoadLevel(3,26);
	}
	
	/// <summary>
	/// Only works when cheat buttons are allowed. It clears the achievement, level and currency
	/// stores but does not reload the scene, so the screen keeps its current state until the next
	/// load.
	/// </summary>
	public void Bttn_DeleteAllData()
	{
		if(!GamePlaySingletonData.b_AllowCheatButton)
			return;
		
		Singleton_Achievement.DeleteAllData();
		Data_Singleton.DeleteAllData();	
		Singleton_GameCurrency.DeleteAllData();
	}
	
	/// <summary>
	/// Cheat-only: unlocks every mode and all 26 levels per mode, sets every hidden-level and star
	/// flag to 1, marks every guide as done, saves through the GameManager and reloads this scene.
	/// </summary>
	public void Bttn_ReleaseAllData()
	{
		if(!GamePlaySingletonData.b_AllowCheatButton)
			return;
		
		Data_Singleton.unlockLevelMode = 2;
		Data_Singleton.unlockedLvl_Easy = 26;
		Data_Singleton.unlockedLvl_Hard = 26;
		Data_Singleton.unlockedLvl_Hell = 26;
		gamemanager.GameServe_SaveUnlockLevelNormal();
		
		for(int i = 0;i < Data_Singleton.unlockedLvl_EasyHidden.Length;i++)
		{
			Data_Singleton.unlockedLvl_EasyHidden[i] = 1;
		}
		gamemanager.GameServe_SaveUnlockLevelHiddenEasy();
		
		for(int j = 0;j < Data_Singleton.unlockedLvl_HardHidden.Length;j++)
		{
			Data_Singleton.unlockedLvl_HardHidden[j] = 1;
		}
		gamemanager.GameServe_SaveUnlockLevelHiddenHard();
		
		for(int l = 0;l < Data_Singleton.unlockedLvl_HellHidden.Length;l++)
		{
			Data_Singleton.unlockedLvl_HellHidden[l] = 1;
		}
		gamemanager.GameServe_SaveUnlockLevelHiddenHell();
		
		// The Hard and Hell arrays are indexed using the Easy array's length, so these loops
		// assume all three modes have arrays of equal length.
		for(int i = 0;i < Data_Singleton.Star_a_Lvls_Easy.Length;i++)
		{
			Data_Singleton.Star_a_Lvls_Easy[i] = 1;
			Data_Singleton.Star_a_Lvls_Hard[i] = 1;
			Data_Singleton.Star_a_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_a_Lvls_Easy_Hidden.Length;i++)
		{
			Data_Singleton.Star_a_Lvls_Easy_Hidden[i] = 1;
			Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_b_Lvls_Easy.Length;i++)
		{
			Data_Singleton.Star_b_Lvls_Easy[i] = 1;
			Data_Singleton.Star_b_Lvls_Hard[i] = 1;
			Data_Singleton.Star_b_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_b_Lvls_Easy_Hidden.Length;i++)
		{
			Data_Singleton.Star_b_Lvls_Easy_Hidden[i] = 1;
			Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_c_Lvls_Easy.Length;i++)
		{
			Data_Singleton.Star_c_Lvls_Easy[i] = 1;
			Data_Singleton.Star_c_Lvls_Hard[i] = 1;
			Data_Singleton.Star_c_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_c_Lvls_Easy_Hidden.Length;i++)
		{
			Data_Singleton.Star_c_Lvls_Easy_Hidden[i] = 1;
			Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
		}
	
		for(int i = 0;i < Data_Singleton.Star_a_Lvls_Hard.Length;i++)
		{
			Data_Singleton.Star_a_Lvls_Hard[i] = 1;
			Data_Singleton.Star_a_Lvls_Hard[i] = 1;
			Data_Singleton.Star_a_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_a_Lvls_Hard_Hidden.Length;i++)
		{
			Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_b_Lvls_Hard.Length;i++)
		{
			Data_Singleton.Star_b_Lvls_Hard[i] = 1;
			Data_Singleton.Star_b_Lvls_Hard[i] = 1;
			Data_Singleton.Star_b_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_b_Lvls_Hard_Hidden.Length;i++)
		{
			Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_c_Lvls_Hard.Length;i++)
		{
			Data_Singleton.Star_c_Lvls_Hard[i] = 1;
			Data_Singleton.Star_c_Lvls_Hard[i] = 1;
			Data_Singleton.Star_c_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_c_Lvls_Hard_Hidden.Length;i++)
		{
			Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
		}
		
		for(int i = 0;i < Data_Singleton.Star_a_Lvls_Hell.Length;i++)
		{
			Data_Singleton.Star_a_Lvls_Hell[i] = 1;
			Data_Singleton.Star_a_Lvls_Hard[i] = 1;
			Data_Singleton.Star_a_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_a_Lvls_Hell_Hidden.Length;i++)
		{
			Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
			Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_b_Lvls_Hell.Length;i++)
		{
			Data_Singleton.Star_b_Lvls_Hell[i] = 1;
			Data_Singleton.Star_b_Lvls_Hard[i] = 1;
			Data_Singleton.Star_b_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_b_Lvls_Hell_Hidden.Length;i++)
		{
			Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
			Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_c_Lvls_Hell.Length;i++)
		{
			Data_Singleton.Star_c_Lvls_Hell[i] = 1;
			Data_Singleton.Star_c_Lvls_Hard[i] = 1;
			Data_Singleton.Star_c_Lvls_Hell[i] = 1;
		}
		for(int i = 0;i < Data_Singleton.Star_c_Lvls_Hell_Hidden.Length;i++)
		{
			Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
			Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
			Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
		}
		
		// The star arrays are only changed in memory up to here; these six calls store them.
		gamemanager.GameServe_SaveStarStatusEasyNormal();
		gamemanager.GameServe_SaveStarStatusHardNormal();
		gamemanager.GameServe_SaveStarStatusHellNormal();
		gamemanager.GameServe_SaveStarStatusEasyHidden();
		gamemanager.GameServe_SaveStarStatusHardHidden();
		gamemanager.GameServe_SaveStarStatusHellHidden();
		
		
		Singleton_Achievement.Played_1stHiddenLevel = 1;
		Singleton_Achievement.SavePlayed_1stHiddenLevel();
		
		Singleton_Achievement.GuidToHeroUpgrade = 1;
		Singleton_Achievement.SaveGuidToHeroUpgrade();
		
		Singleton_Achievement.GuidToRewardsLevel = 1;
		Singleton_Achievement.SaveGuidToRewardsLevel();
		
		Singleton_Achievement.GuidToHardUnlock = 1;
		Singleton_Achievement.SaveGuidToHardUnlock();
		
		Singleton_Achievement.GuidToHellUnlock = 1;
		Singleton_Achievement.SaveGuidToHellUnlock();
		
		Singleton_Achievement.GuidToBuyItem = 1;
		Singleton_Achievement.SaveGuidToBuyItem();
		
		Singleton_Achievement.GuidToSelectItem = 1;
		Singleton_Achievement.SaveGuidToSelectItem();
		
		// Runs the achievement checks against the unlocked data before the scene reload.
		RefreshAchievementManager();
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Cheat-only variant that unlocks modes, levels and guides but leaves the stars and hidden
	/// levels as they are. Each guide value is loaded before it is compared, so only values that
	/// differ are saved.
	/// </summary>
	public void ReleaseAllForSampleVersion()
	{
		if(!GamePlaySingletonData.b_AllowCheatButton)
			return;
			
		Data_Singleton.LoadUnlockLevelMode();
		if(Data_Singleton.unlockLevelMode != 2)
		{
			Data_Singleton.unlockLevelMode = 2;
			Data_Singleton.SaveUnlockLevelMode();
		}
		
		if(Data_Singleton.unlockedLvl_Easy != 26)
			Data_Singleton.unlockedLvl_Easy = 26;
		if(Data_Singleton.unlockedLvl_Hard != 26)
			Data_Singleton.unlockedLvl_Hard = 26;
		if(Data_Singleton.unlockedLvl_Hell != 26)
			Data_Singleton.unlockedLvl_Hell = 26;
		// Saved on every call, even when all three level counts were already 26.
		gamemanager.GameServe_SaveUnlockLevelNormal();
		
		Singleton_Achievement.LoadPlayed_1stHiddenLevel();
		if(Singleton_Achievement.Played_1stHiddenLevel != 1)
		{
			Singleton_Achievement.Played_1stHiddenLevel = 1;
			Singleton_Achievement.SavePlayed_1stHiddenLevel();
		}
		Singleton_Achievement.LoadGuidToHeroUpgrade();
		if(Singleton_Achievement.GuidToHeroUpgrade != 1)
		{
			Singleton_Achievement.GuidToHeroUpgrade = 1;
			Singleton_Achievement.SaveGuidToHeroUpgrade();
		}
		Singleton_Achievement.LoadGuidToRewardsLevel();
		if(Singleton_Achievement.GuidToRewardsLevel != 1)
		{
			Singleton_Achievement.GuidToRewardsLevel = 1;
			Singleton_Achievement.SaveGuidToRewardsLevel();
		}
		Singleton_Achievement.LoadGuidToHardUnlock();
		if(Singleton_Achievement.GuidToHardUnlock != 1)
		{
			Singleton_Achievement.GuidToHardUnlock = 1;
			Singleton_Achievement.SaveGuidToHardUnlock();
		}
		Singleton_Achievement.LoadGuidToHellUnlock();
		if(Singleton_Achievement.GuidToHellUnlock != 1)
		{
			Singleton_Achievement.GuidToHellUnlock = 1;
			Singleton_Achievement.SaveGuidToHellUnlock();
		}
		Singleton_Achievement.LoadGuidToBuyItem();
		if(Singleton_Achievement.GuidToBuyItem != 1)
		{
			Singleton_Achievement.GuidToBuyItem = 1;
			Singleton_Achievement.SaveGuidToBuyItem();
		}
		Singleton_Achievement.LoadGuidToSelectItem();
		if(Singleton_Achievement.GuidToSelectItem != 1)
		{
			Singleton_Achievement.GuidToSelectItem = 1;
			Singleton_Achievement.SaveGuidToSelectItem();
		}
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Counts consecutive play days only in the paid version, then re-checks the achievements. The
	/// tracked and untracked checks in the later part run in every version.
	/// </summary>
	private void RefreshAchievementManager()
	{			
		if(!GamePlaySingletonData.b_FreeVersion)
		{
			int playdays = 0;
			//calculate play days
			DateTime date_1stSignUp = 
				DateTime.Parse(Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion);
			DateTime date_today = System.DateTime.Today;			
			
			// A cheat date from GameMainLevelControl replaces today, which allows day rollover to
			// be tested without changing the device clock.
			if(gameMainLevelControl.Cheat)
			{
				date_today = DateTime.Parse(gameMainLevelControl.cheatTodayDate);
			}
						
			// Whole days since the stored start day. The count goes up only when the stored count
			// equals this value, and stays on a later opening the same day (count = days + 1).
			// Otherwise the start becomes today and the count 1. Example: start D, count 1, opened
			// on D+1 gives 1 == 1, so the count becomes 2 and achievement 40 receives 2.
			playdays = (date_today.Subtract(date_1stSignUp)).Days;
			
			//set playdays count
			if(Singleton_GameCurrency.playGame_Days_ReleaseVersion == playdays)
			{
				//just increase 1, nothing changes
				Singleton_GameCurrency.playGame_Days_ReleaseVersion ++;
				Singleton_GameCurrency.Rec_playGame_Days_ReleaseVersion();
			}
			else if(Singleton_GameCurrency.playGame_Days_ReleaseVersion != playdays + 1)
			{
				//reset yearmonthday and days number
				Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion = 
					date_today.ToString();
				Singleton_GameCurrency.Rec_signUp_1stDayValue_ReleaseVersion();
				
				Singleton_GameCurrency.playGame_Days_ReleaseVersion = 1;
				Singleton_GameCurrency.Rec_playGame_Days_ReleaseVersion();
				
				playdays = 0;			
			}
			
			AchievementManager.Detect_Achv_40(playdays + 1);
		}
		
		// These untracked checks pass false here, while ConfirmLoadLevel passes true for ids 11
		// and 12 right after a reward level is paid.
		AchievementManager.Detect_Achv_NoTracking(9,false);
		AchievementManager.Detect_Achv_NoTracking(10,false);
		AchievementManager.Detect_Achv_NoTracking(11,false);
		AchievementManager.Detect_Achv_NoTracking(12,false);
		AchievementManager.Detect_Achv_NoTracking(15,false);
		AchievementManager.Detect_Achv_NoTracking(38,false);
		AchievementManager.Detect_Achv_NoTracking(39,false);
		AchievementManager.Detect_Achv_NoTracking(41,false);
		AchievementManager.Detect_Achv_NoTracking(42,false);
		AchievementManager.Detect_Achv_NoTracking(49,false);
		
		AchievementManager.Detect_Achv_0();
		AchievementManager.Detect_Achv_1();
		AchievementManager.Detect_Achv_2();
		AchievementManager.Detect_Achv_3();
		AchievementManager.Detect_Achv_4();
		AchievementManager.Detect_Achv_5();
		AchievementManager.Detect_Achv_6();
		AchievementManager.Detect_Achv_7();
		AchievementManager.Detect_Achv_8();
		AchievementManager.Detect_Achv_13();
		AchievementManager.Detect_Achv_14();
		//not including 15 here
		//not including 40 here
		AchievementManager.Detect_Achv_16();
		AchievementManager.Detect_Achv_17();
		
		AchievementManager.Detect_Achv_18();
		AchievementManager.Detect_Achv_19();
		AchievementManager.Detect_Achv_20();
		AchievementManager.Detect_Achv_21();
		AchievementManager.Detect_Achv_22();
		AchievementManager.Detect_Achv_23();
		AchievementManager.Detect_Achv_24();
		AchievementManager.Detect_Achv_25();
		AchievementManager.Detect_Achv_26();
		AchievementManager.Detect_Achv_27();
		AchievementManager.Detect_Achv_28();
		AchievementManager.Detect_Achv_29();
		AchievementManager.Detect_Achv_30();
		AchievementManager.Detect_Achv_31();
		AchievementManager.Detect_Achv_32();
		AchievementManager.Detect_Achv_33();
		AchievementManager.Detect_Achv_34();
		AchievementManager.Detect_Achv_35();
		AchievementManager.Detect_Achv_36();
		AchievementManager.Detect_Achv_37();
		AchievementManager.Detect_Achv_43();
		AchievementManager.Detect_Achv_44();
		AchievementManager.Detect_Achv_45();
		AchievementManager.Detect_Achv_46();
		AchievementManager.Detect_Achv_47();
		AchievementManager.Detect_Achv_48();
		
		AchievementManager.Detect_Achv_49();	
	}
	
	//Achievement Manager
	public void Bttn_OpenGameCenterPanel()
	{
		// Opens the achievement panel with its background and recounts the stars of all three
		// modes, presumably for the panel to display.
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		Achievement_Panel.SetActive(true);
		IOSSocial_Background.SetActive(true);
		GamePlaySingletonData.RefreshLanguageUILabel(Achievement_Panel.transform);
		GamePlaySingletonData.RefreshLanguageUILabel(IOSSocial_Background.transform);
		
		Data_Singleton.CaculateStarNum_Easy();
		Data_Singleton.CaculateStarNum_Hard();
		Data_Singleton.CaculateStarNum_Hell();
	}
	
	public void Bttn_CloseGameCenterPanel()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		// Refreshes the badge before closing, since achievements may have been claimed in the
		// panel.
		RefreshAchievement();
		Achievement_Panel.SetActive(false);
		IOSSocial_Background.SetActive(false);
	}
	
	public void BacktoMainMenu()
	{
		Application.LoadLevel("Level_MainMenu");
	}
	
	/// <summary>
	/// Only responds when NGUI reports a hovered object, which separates a real click from an
	/// invoke with nothing under the pointer. Unlike the cannon button, it has no help-panel guard.
	/// </summary>
	public void BttnClick_RewardsLevel_Oil()
	{
		//if it's valid click button
		if(UICamera.hoveredObject != null)
		{
			LoadSpecificLevel(4,1,0);
		}
	}
	
	public void BttnClick_RewardsLevel_Cannon()
	{
		if(Singleton_Achievement.b_showingHelpPanel)
			return;
			
		//if it's valid click button
		if(UICamera.hoveredObject != null)
		{
			RewardLevel_Cannon();	
		}
	}
	
	/// <summary>
	/// Public entry with no checks, usable by other code to open the cannon reward level (mode 5,
	/// level 1).
	/// </summary>
	public void RewardLevel_Cannon()
	{
		LoadSpecificLevel(5,1,0);
	}

	
	/// <summary>
	/// The badge shows when any index has Achievement_Get equal to 1 and Achievement_Got equal to
	/// 0; the loop scans all of them without stopping early. Achievement_Got must be at least as
	/// long as Achievement_Get.
	/// </summary>
	public void RefreshAchievement()
	{
		b_ShowTips = false;
		
		for(int i = 0;i < Singleton_Achievement.Achievement_Get.Length;i++)
		{
			if(Singleton_Achievement.Achievement_Get[i] == 1 && 
				Singleton_Achievement.Achievement_Got[i] == 0)
			{
				b_ShowTips = true;
			}
		}
		
		if(b_ShowTips)
		{
			Tips_Achv.SetActive(true);
		}
		else 
		{
			Tips_Achv.SetActive(false);
		}
	}
	
	/// <summary>
	/// A lucky draw that was never played restarts the button tween from its beginning. Otherwise
	/// the tween is reset and disabled, and the scale is set back to one so the button isn't left
	/// enlarged.
	/// </summary>
	public void RefreshLuckyDrawTips()
	{
		if(Singleton_GameCurrency.playTimes_LuckyDraw == 0)
		{
			Tips_BttnAnim_LuckyDraw.enabled = true;
			Tips_BttnAnim_LuckyDraw.ResetToBeginning();
			Tips_BttnAnim_LuckyDraw.Play();
		}
		else
		{
			Tips_BttnAnim_LuckyDraw.ResetToBeginning();
			
			Tips_BttnAnim_LuckyDraw.enabled = false;
			Tips_BttnAnim_LuckyDraw.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// The first argument goes into the child Label_Name and the second into Label_Tips; both
	/// children must exist under the popup. All tweens below it restart, and the popup hides three
	/// seconds later through Update.
	/// </summary>
	public void Show_AchvTips(string name, string title)
	{
		PanelTips_NewAchvText.SetActive(true);
		UILabel tipslabel = PanelTips_NewAchvText.transform.FindChild("Label_Tips").GetComponent<UILabel>();
		tipslabel.text = title;
		UILabel namelabel = PanelTips_NewAchvText.transform.FindChild("Label_Name").GetComponent<UILabel>();
		namelabel.text = name.ToString();
		
		if(PanelTips_NewAchvText.GetComponentInChildren<UITweener>())
		{
			UITweener[] temp = PanelTips_NewAchvText.GetComponentsInChildren<UITweener>();
			for(int i = 0;i < temp.Length;i++)
			{
				temp[i].ResetToBeginning();
				temp[i].Play();
			}
		}
		
		timer_Achv = Time.time + 3f;
		
		RefreshAchievement();
	}
	
	//Login Sign Control System
	//Game Center
	public void ButtonClick_OpenAchievement()
	{
		// Asks for the native achievement view only when the iOS native SDK flag is on and its
		// control object exists in the scene.
		if(GamePlaySingletonData.SDKTrigger.b_IOSNative)
		{
			if(FindObjectOfType(typeof(IOSNative_Control)))
			{
				IOSNative_Control ioscontrol = 
					(IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
				ioscontrol.IOS_ShowAchievement();
			}
		}
		
	}
		
	/// <summary>
	/// Starts a login on each of the two bridge components that exists in the scene; with neither
	/// present the click does nothing.
	/// </summary>
	public void ButtonClick_ThirdPartLogin()
	{
		if(FindObjectOfType(typeof(Unity360_Bridge)))
		{
			Unity360_Bridge unity360bridge = (Unity360_Bridge)FindObjectOfType(typeof(Unity360_Bridge));
			unity360bridge.Player_360_Login();
		}
		
		if(FindObjectOfType(typeof(UnityXiaoMi_Bridge)))
		{
			UnityXiaoMi_Bridge unity360bridge = (UnityXiaoMi_Bridge)FindObjectOfType(typeof(UnityXiaoMi_Bridge));
			unity360bridge.Player_XiaoMi_Login();
		}
	}
	
	/// <summary>
	/// Shows the text in the panel's Label_Tips child. With autoClose set, a coroutine closes the
	/// panel after two seconds; earlier coroutines are not stopped, so one still pending from a
	/// previous call can close a newer message early.
	/// </summary>
	public void ShowTipsPanel(string str,bool autoClose)
	{
		Panel_Tips.SetActive(true);
		UILabel tempLabel = Panel_Tips.transform.FindChild("Label_Tips").GetComponent<UILabel>();
		tempLabel.text = str;

		if(autoClose)
		{
			StartCoroutine("autoCloseTipsPanel");
		}
	}
	
	IEnumerator autoCloseTipsPanel()
	{
		yield return new WaitForSeconds(2f);
		CloseTipsPanel();
	}
	
	/// <summary>
	/// Safe to call repeatedly; the panel is only deactivated when it is active.
	/// </summary>
	public void CloseTipsPanel()
	{
		if(Panel_Tips.activeSelf)
		{
			Panel_Tips.SetActive(false);
		}
	}
}
