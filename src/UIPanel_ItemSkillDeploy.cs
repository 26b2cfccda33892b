/*
 * Runs the three item skill buttons in a level: it links each slot to an item skill from
 * GameManager through Data_Singleton, shows how many uses remain, fires the skill on click and
 * draws its cooldown. Inz builds parallel arrays indexed by slot. Each entry of
 * selectedItemSkillIndex is a 1-based index into ItemSkills and itemSkillNumber, and 0 marks an
 * empty slot. InzAndRefresh runs again after every use, so a slot whose count reaches zero is
 * hidden.
 */
using UnityEngine;

public class UIPanel_ItemSkillDeploy : MonoBehaviour {

	private GameManager gamemanager;
	// items cell-attri index correspond to UI_in_level items sort
	private PlayerManager mainPlayer;

	/// <summary>
	/// Skill for each slot, or null for an empty slot; Update and the button handlers index it by
	/// slot.
	/// </summary>
	private ItemSkillBase[] ItemSkillsBase;

	private GameObject[] ItemSkillButtons;
	private UIButton[] ItemSkillUIButtons;
	private UISprite[] icon_ItemSkill;
	private UILabel[] label_skillNumber;
	private UILabel[] label_CDtime;
	private UISprite[] sprite_CDtime;

	/// <summary>
	/// Time when each slot's cooldown ends; 0 means ready from the start.
	/// </summary>
	private float[] timer_ItemSlot_;

	private bool initials;

	void Start () {
		InzAndRefresh();
	}

	private void Inz () {
		initials = true;
		gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
		mainPlayer = (PlayerManager)FindObjectOfType(typeof(PlayerManager));

		ItemSkillButtons = new GameObject[3];
		ItemSkillsBase = new ItemSkillBase[ItemSkillButtons.Length];
		ItemSkillUIButtons = new UIButton[ItemSkillButtons.Length];
		timer_ItemSlot_ = new float[ItemSkillButtons.Length];
		icon_ItemSkill = new UISprite[ItemSkillButtons.Length];
		label_skillNumber = new UILabel[ItemSkillButtons.Length];
		label_CDtime = new UILabel[ItemSkillButtons.Length];
		sprite_CDtime = new UISprite[ItemSkillButtons.Length];

		// initial item-skill slot index
		if(Data_Singleton.selectedItemSkillIndex == null){
			Data_Singleton.selectedItemSkillIndex = new int[3];
			Data_Singleton.itemSkillNumber = new int[8];
			for(int i = 0; i < ItemSkillButtons.Length; i++){
				// Adding 1 turns GameManager's 0-based index into the 1-based form: fake index 2
				// is stored as 3, and its count goes to itemSkillNumber[2].
				Data_Singleton.selectedItemSkillIndex[i] = gamemanager.Fake_ItemSkill_Index[i] + 1;
				// get 3 item-skills with number for initial values
				Data_Singleton.itemSkillNumber[Data_Singleton.selectedItemSkillIndex[i] - 1] = gamemanager.Fake_ItemSkill_Number[i];
			}
		}

		for(int i = 0; i < ItemSkillButtons.Length; i++){
			ItemSkillButtons[i] = transform.FindChild("Button_ItemSkill0" + (i+1).ToString()).gameObject;
			ItemSkillUIButtons[i] = ItemSkillButtons[i].GetComponent<UIButton>();
			icon_ItemSkill[i] = ItemSkillButtons[i].transform.FindChild("Icon").GetComponent<UISprite>();
			label_skillNumber[i] = ItemSkillButtons[i].transform.FindChild("Number_Background/Label_Number").GetComponent<UILabel>();
			label_CDtime[i] = ItemSkillButtons[i].transform.FindChild("Label_CDtime").GetComponent<UILabel>();
			sprite_CDtime[i] = ItemSkillButtons[i].transform.FindChild("CountDown").GetComponent<UISprite>();

			// Each slot first gets an ItemSkillBase on a new empty object; the code below then
			// replaces it with the selected prefab's component, or with null for slot value 0.
			GameObject _emptyObj = new GameObject();
			ItemSkillsBase[i] = _emptyObj.AddComponent<ItemSkillBase>();
			timer_ItemSlot_[i] = 0f;

			if(Data_Singleton.selectedItemSkillIndex[i] != 0){
				// correspond to GameManager itemskills index(replaced by Data_Singleton index)
				ItemSkillsBase[i] = gamemanager.ItemSkills[(Data_Singleton.selectedItemSkillIndex[i] - 1)].GetComponent<ItemSkillBase>();
			}else if (Data_Singleton.selectedItemSkillIndex[i] == 0){
				ItemSkillsBase[i] = null;
			}
		}
	}

	public void InzAndRefresh(){
		if(!initials){
			Inz();
		}
		for(int i = 0; i < ItemSkillButtons.Length; i++){
			// skill can deplay if skill number more than 0 
			if(ItemSkillsBase[i] != null && Data_Singleton.itemSkillNumber[Data_Singleton.selectedItemSkillIndex[i] - 1] > 0 &&
			   Data_Singleton.selectedHeroIndex != ItemSkillsBase[i].ItemSkill_BasicAttribute.Index){
				ItemSkillButtons[i].SetActive(true);
				// item skill icon
				if (ItemSkillsBase[i].ItemSkill_BasicAttribute.Icon) {
					icon_ItemSkill[i].spriteName = ItemSkillsBase[i].ItemSkill_BasicAttribute.Icon.name;
				}

				label_skillNumber[i].text = Data_Singleton.itemSkillNumber[Data_Singleton.selectedItemSkillIndex[i] - 1].ToString();

				// The cooldown widgets are hidden here, and Update turns them back on while the
				// slot's timer runs.
				label_CDtime[i].gameObject.SetActive(false);
				sprite_CDtime[i].gameObject.SetActive(false);
			}else{
				ItemSkillButtons[i].SetActive(false);
			}
		}
	}

	public void BttnClick_ItemSkillDeploy01(){
		// This guard is the same in all three handlers: no deploy in a normal level while the
		// camera is not zoomed in, and only while a UI object is hovered.
		if(!GamePlaySingletonData.b_cameraZoomIn && GamePlaySingletonData.b_normalLevel){
			return;
		}
		if (UICamera.hoveredObject != null) {
			Deploy_ItemSkill(0);
		}
	}

	public void BttnClick_ItemSkillDeploy02(){
		if(!GamePlaySingletonData.b_cameraZoomIn && GamePlaySingletonData.b_normalLevel){
			return;
		}
		if (UICamera.hoveredObject != null) {
			Deploy_ItemSkill(1);
		}
	}

	public void BttnClick_ItemSkillDeploy03(){
		if(!GamePlaySingletonData.b_cameraZoomIn && GamePlaySingletonData.b_normalLevel){
			return;
		}
		if (UICamera.hoveredObject != null) {
			Deploy_ItemSkill(2);
		}
	}

	private void Deploy_ItemSkill (int slotIndex) {
		// number of ItemSkill $0
		if(Data_Singleton.itemSkillNumber[Data_Singleton.selectedItemSkillIndex[slotIndex] - 1] <= 0){
			return;
		}

		if(!mainPlayer){
			mainPlayer = (PlayerManager)FindObjectOfType(typeof(PlayerManager));
		}
		SkillBaseData skill = ItemSkillsBase[slotIndex].GetComponent<SkillBaseData>();
		// ballon is not counted
		// if last cube is ballon and player is hero, don't count the skill--stop
		if(skill.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Item_Ballon){
			CharacterSystem _system = GamePlaySingletonData.theLastCubeInLine.GetComponentInParent<CharacterSystem>();
			if(_system.gameObject.GetInstanceID() == GamePlaySingletonData.MainPlayer.GetInstanceID()){
				return;
			}
		}

		// Lowering the shared count before the refresh below lets InzAndRefresh hide the slot once
		// it reaches zero.
		Data_Singleton.itemSkillNumber[Data_Singleton.selectedItemSkillIndex[slotIndex] - 1]--;
		ItemSkillBase _itemSkillBase = skill.GetComponent<ItemSkillBase>();
		mainPlayer.GetComponent<CharacterSkillManager>().DeploySkill(skill,true);

		//googleAnalytiucs
		GameManager gm = (GameManager)FindObjectOfType (typeof(GameManager));
		gm.GoogleAnalyticsTracking_UsedItemSkillInLvl (_itemSkillBase.ItemSkill_BasicAttribute.Name_ENG);

		// The cooldown starts at deploy time and Update reads it every frame.
		timer_ItemSlot_[slotIndex] = Time.time + ItemSkillsBase[slotIndex].CoolDown;
		InzAndRefresh();
	}

	void Update () {
		// item-skill CD timer
		for(int i = 0; i < timer_ItemSlot_.Length; i++){
			// A slot in cooldown is disabled and shows its seconds rounded up and a fill that
			// shrinks to 0: with CoolDown 10 and 4 s left it shows 5 and a fill of 0.4. Empty
			// slots are left enabled.
			if(Time.time <= timer_ItemSlot_[i] && ItemSkillsBase[i] != null){
				ItemSkillUIButtons[i].enabled = false;
				label_CDtime[i].gameObject.SetActive(true);
				sprite_CDtime[i].gameObject.SetActive(true);
				label_CDtime[i].text = ((int)(timer_ItemSlot_[i] - Time.time + 1f)).ToString();
				sprite_CDtime[i].fillAmount = (timer_ItemSlot_[i] - Time.time)/ItemSkillsBase[i].CoolDown;
			}else{
				ItemSkillUIButtons[i].enabled = true;
				label_CDtime[i].gameObject.SetActive(false);
				sprite_CDtime[i].gameObject.SetActive(false);
			}
		}
	}
}
