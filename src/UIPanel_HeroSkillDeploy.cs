/*
 * Drives the hero skill button in a level: it fires the player's hero skill on click and shows
 * cooldown state each frame. Start waits 0.2 seconds before Inz looks up the child widgets and the
 * PlayerManager, and Update does nothing until that has finished. timer_HeroSlot_ holds the time
 * when the skill is ready again and stays at -1 until the first use. Chick_Bomb and Chick_MaMa
 * have several charges, and Update works out their count from how far timer_HeroSlot_ lies in the
 * future; other heroes have one charge and a single cooldown.
 */
using UnityEngine;
using System.Collections;

public class UIPanel_HeroSkillDeploy : MonoBehaviour {

	private PlayerManager mainPlayer;
	private CharacterSystem mainPlayerSystem;

	private GameObject HeroSkillButtons;
	private UIButton HeroSkillUIButtons;
	private UISprite icon_HeroSkill;
	private UILabel label_CDtime;
	private UISprite sprite_CDtime;

	public float Time_time;
	public float timer_HeroSlot_;

	private GameObject number_InScene;
	private UILabel label_skillNumInScene;

	/// <summary>
	/// Set at the end of Inz; Update skips all work until then, so widget fields are never read
	/// before they are found.
	/// </summary>
	private bool initials;

	/// <summary>
	/// Charges that Deploy_HeroSkill may spend. For Chick_Bomb and Chick_MaMa it starts at 0 and
	/// Update recomputes it every frame; other heroes keep 1, so their cooldown is enforced only by
	/// disabling the button.
	/// </summary>
	private int crrtNumberInScene;

	void Start () {
		StartCoroutine("waitTime_Initial");
	}

	private IEnumerator waitTime_Initial(){
		yield return new WaitForSeconds(0.2f);
		if(!initials){
			Inz();
		}
	}

	private void Inz () {
		HeroSkillButtons = transform.FindChild("Button_HeroSkillButton").gameObject;
		HeroSkillUIButtons = HeroSkillButtons.GetComponent<UIButton>();
		icon_HeroSkill = HeroSkillButtons.transform.FindChild("Icon").GetComponent<UISprite>();
		label_CDtime = HeroSkillButtons.transform.FindChild("Label_CDtime").GetComponent<UILabel>();
		sprite_CDtime = HeroSkillButtons.transform.FindChild("CountDown").GetComponent<UISprite>();
		// -1 marks the skill as never used; Update checks it before showing the charge count.
		timer_HeroSlot_ = -1f;

		// main player
		if(!mainPlayer){
			// Unity's overloaded bool test treats a missing or destroyed component as false, so
			// the lookup is retried until a player exists.
			mainPlayer = (PlayerManager)FindObjectOfType(typeof(PlayerManager));
			if(mainPlayer){
				mainPlayerSystem = mainPlayer.GetComponent<CharacterSystem>();
			}
		}

		if(mainPlayerSystem){
			//it's chick-skill
			if(mainPlayer.GetComponent<CharacterSkillManager>().skills.GetComponent<SkillBaseData>().Select_SkillEnumName.skillenumname == 
			   SkillEnumName.skillEnumName.ChickSkill_Dumb){
				label_CDtime.gameObject.SetActive(false);
				sprite_CDtime.gameObject.SetActive(false);
			}
			// main player icon
			if (mainPlayerSystem.ChrBaseAttri.SkillIcon) {
				icon_HeroSkill.spriteName = mainPlayerSystem.ChrBaseAttri.SkillIcon.name;
			}
		}

		// Cooldown widgets start hidden for every hero; Update shows them while a cooldown runs.
		label_CDtime.gameObject.SetActive(false);
		sprite_CDtime.gameObject.SetActive(false);

		number_InScene = transform.FindChild("Button_HeroSkillButton/Number_InScene").gameObject;
		label_skillNumInScene = number_InScene.transform.FindChild("Label_Number").GetComponent<UILabel>();
		// Only these two heroes show a charge counter; any other hero hides it and keeps a single
		// charge.
		if(mainPlayerSystem.ChrBaseAttri.Name_System == "Chick_Bomb" || mainPlayerSystem.ChrBaseAttri.Name_System == "Chick_MaMa"){
			crrtNumberInScene = 0;
		}else{
			crrtNumberInScene = 1;
			number_InScene.SetActive(false);
		}

		//show chick skill power
		if(mainPlayerSystem.ChrUpgradableAttri.SkillPower_ != null && Data_Singleton.LevelOfHeroInfo != null &&
		   mainPlayerSystem.ChrUpgradableAttri.SkillPower_.Length > 0 && Data_Singleton.LevelOfHeroInfo.Length > 0){
			// The label shows the SkillPower_ entry picked by the hero's skill power level; for
			// the charge heroes the same Number is the maximum charge count that Update uses.
			label_skillNumInScene.text = mainPlayerSystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_SkillPower].Number.ToString();
		}

		// initials completed
		initials = true;
	}

	public void BttnClick_HeroSkillDeploy(){
		// Clicks do nothing for the dumb skill. In a normal level they also do nothing while the
		// camera is not zoomed in, and they need a hovered UI object.
		if(mainPlayer.GetComponent<CharacterSkillManager>().skills.GetComponent<SkillBaseData>().Select_SkillEnumName.skillenumname == 
		   SkillEnumName.skillEnumName.ChickSkill_Dumb){
			return;
		}
		if(!GamePlaySingletonData.b_cameraZoomIn && GamePlaySingletonData.b_normalLevel){
			return;
		}

		if (UICamera.hoveredObject != null) {
			Deploy_HeroSkill();
		}
	}

	private void Deploy_HeroSkill () {		
		// No charge left; the click is ignored.
		if(crrtNumberInScene <= 0){
			return;
		}

		// main player icon
		if(!mainPlayer){
			mainPlayer = (PlayerManager)FindObjectOfType(typeof(PlayerManager));
			mainPlayerSystem = mainPlayer.GetComponent<CharacterSystem>();
		}

		if (mainPlayerSystem && mainPlayerSystem.ChrBaseAttri.SkillIcon) {
			icon_HeroSkill.spriteName = mainPlayerSystem.ChrBaseAttri.SkillIcon.name;
		}

		SkillBaseData skill = mainPlayerSystem.GetComponent<CharacterSkillManager>().skills.GetComponent<SkillBaseData>();
		
		mainPlayer.GetComponent<CharacterSkillManager>().DeploySkill(skill,false);

		//googleAnalytiucs
		GameManager gm = (GameManager)FindObjectOfType (typeof(GameManager));
		gm.GoogleAnalyticsTracking_UsedHeroSkillInLvl (mainPlayerSystem.ChrBaseAttri.Name_ENG);

		if(mainPlayerSystem.ChrBaseAttri.Name_System == "Chick_Bomb" || mainPlayerSystem.ChrBaseAttri.Name_System == "Chick_MaMa"){
			// timer_HeroSlot_ marks when all charges are back. A use with all charges back (or the
			// first use) counts one cooldown from now, and each use while refilling adds one more.
			// With cooldown 5: a use at t=10 gives 15, and another use gives 20.
			if(timer_HeroSlot_ <= Time.time){
			timer_HeroSlot_ = Time.time + mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value;
			}else{
				timer_HeroSlot_ += mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value;
			}
			GamePlaySingletonData.GetBombsInScene();
			number_InScene.SetActive(true);
		}else{
			number_InScene.SetActive(false);
			// A single-charge hero restarts one full cooldown from now.
			timer_HeroSlot_ = Time.time + mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value;
		}
	}

	void Update () {
		Time_time = Time.time;

		if(!initials){
			return;
		}
		if(!mainPlayer ){
			mainPlayer = (PlayerManager)FindObjectOfType(typeof(PlayerManager));
		}

		if(mainPlayer){
			//it's chick-skill
			if(mainPlayer.GetComponent<CharacterSkillManager>().skills.GetComponent<SkillBaseData>().Select_SkillEnumName.skillenumname == 
			   SkillEnumName.skillEnumName.ChickSkill_Dumb){
				label_CDtime.gameObject.SetActive(false);
				sprite_CDtime.gameObject.SetActive(false);
				return;
			}else if(mainPlayerSystem.ChrBaseAttri.Name_System == "Chick_Bomb" || mainPlayerSystem.ChrBaseAttri.Name_System == "Chick_MaMa"){
				// Each full cooldown still pending holds back one charge, and the partly refilled
				// one counts too. With Number 3, cooldown 5 and timer 20: at t=12, (8/5) truncates
				// to 1, plus 1 gives 2 pending, so 1 charge is left; at t=16, 4/5 truncates to 0,
				// so 2 charges are left.
				if(timer_HeroSlot_ > Time.time){
					crrtNumberInScene = mainPlayerSystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_SkillPower].Number - 
						((int)((timer_HeroSlot_ - Time.time)/mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value) + 1);
				}else{
					crrtNumberInScene = mainPlayerSystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_SkillPower].Number;
				}
				// Until the first use nothing here changes, so the counter keeps the value Inz
				// wrote.
				if(timer_HeroSlot_ > -1f){
					label_skillNumInScene.text = crrtNumberInScene.ToString();
					if(Time.time > timer_HeroSlot_){
						HeroSkillUIButtons.enabled = true;
						label_CDtime.gameObject.SetActive(false);
						sprite_CDtime.gameObject.SetActive(false);
					}else{
						if(sprite_CDtime){
							sprite_CDtime.gameObject.SetActive(true);
						}
						if(label_CDtime){
							label_CDtime.text = ((int)((timer_HeroSlot_ - Time.time + 1f)%mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value)).ToString();
						}
						if (sprite_CDtime && mainPlayerSystem && Data_Singleton.LevelOfHeroInfo != null) {
							// The fill tracks only the charge currently refilling: 8 s pending
							// with cooldown 5 gives (8 % 5) / 5 = 0.6.
							sprite_CDtime.fillAmount = ((timer_HeroSlot_ - Time.time)%mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value)/
														mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value;
						}
						// While any charge is left the button stays usable and the countdown is
						// hidden, even during a refill; it is disabled only at zero charges.
						if(crrtNumberInScene > 0){
							HeroSkillUIButtons.enabled = true;
							label_CDtime.gameObject.SetActive(false);
							sprite_CDtime.gameObject.SetActive(false);
						}else{
							HeroSkillUIButtons.enabled = false;
							label_CDtime.gameObject.SetActive(true);
						}
					}
				}
			}else{
				if(Time.time >= timer_HeroSlot_){
					HeroSkillUIButtons.enabled = true;
					label_CDtime.gameObject.SetActive(false);
					sprite_CDtime.gameObject.SetActive(false);
				}else{
					if(sprite_CDtime){
						sprite_CDtime.gameObject.SetActive(true);
					}
					if(label_CDtime){
						// Adding 1 before truncating rounds the seconds up for display, so 2.3 s
						// left shows 3 and the label never reads 0 while cooling down.
						label_CDtime.text = ((int)(timer_HeroSlot_ - Time.time + 1f)).ToString();
					}
					if (sprite_CDtime && mainPlayerSystem && Data_Singleton.LevelOfHeroInfo != null) {
						// 冷卻比例計算
						sprite_CDtime.fillAmount = (timer_HeroSlot_ - Time.time)/
													mainPlayerSystem.ChrUpgradableAttri.CoolDown_[Data_Singleton.LevelOfHeroInfo[mainPlayerSystem.HeroIndex].Level_CoolDown].Value;
					}

					HeroSkillUIButtons.enabled = false;
					label_CDtime.gameObject.SetActive(true);
				}
			}
		}
	}
}
