/*
 * Drives the level-select menu with keys or a gamepad on the TV platform. It moves the selectedUI
 * highlight over three rows: a cheat button (-1), the level buttons (0) and the three level-type
 * buttons (1). Each Update first places the highlight on the button picked by UIState and the two
 * selection indices, then handles confirm, up/down row changes and left/right moves within a row.
 * Confirm passes control to UI_MainLevel to load a level, or to UIMenu_Center to switch the shown
 * type. Level moves also set UIMenu_Center's scroll bars, and other components can reset the state
 * through the public Override and Switch methods.
 */
using UnityEngine;

public class TVControl_MainLevelMenu : MonoBehaviour {
	public GameObject selectedUI;
	public GameObject cheatButton_AddLife;
	public GameObject[] Buttons_StateEasyLevels;
	public GameObject[] Buttons_StateHardLevels;
	public GameObject[] Buttons_StateHellLevels;

	public GameObject[] Buttons_StateLevelType;

	int UIState = 0; //-1= cheat, 0= level, 1=level type
	int UIState_LevelType = 0; //0= easy, 1= hard, 2= hell
	/// <summary>
	/// Index into the current type's level buttons; it is zero-based, so the level loaded on
	/// confirm is this value plus one.
	/// </summary>
	int currentBttnSelected_State0 = 0;
	/// <summary>
	/// Highlighted button in the type row, and also the type whose buttons row 0 uses; up and down
	/// reset it to UIState_LevelType, so a type browsed but not confirmed is dropped.
	/// </summary>
	int currentBttnSelected_State1 = 0;


	private UI_MainLevel uimainlevel;
	private UIMenu_Center uimenucenter;
	/// <summary>
	/// When false, up and down pin UIState to the type row and end Update for that frame.
	/// </summary>
	bool UIState_Unlocked = true;

	// Use this for initialization
	void Start () {
		// Off the TV platform both cached references stay null; Update returns on the same flag,
		// so they are never read there.
		if(!Data_Singleton.b_TVPlatform)
		{
			selectedUI.SetActive(false);
			return;
		}
		selectedUI.SetActive(true);


		UIState = 0;
		UIState_LevelType = 0;
		uimainlevel = GetComponent<UI_MainLevel>();
		uimenucenter = (UIMenu_Center)FindObjectOfType(typeof(UIMenu_Center));
	}

	public void OverrideUIState_Unlock(bool state)
	{
		UIState_Unlocked = state;
	}

	public void SwitchUIState(int state)
	{
		UIState = state; 
	}

	public void OverrideUIState_LevelType(int state)
	{
		UIState_LevelType = state; 
		currentBttnSelected_State1 = state; 
	}

	public void OverrideCurrentBttnSelectState0(int i)
	{
		// Takes a zero-based index and stores the next one, capped at 11: i = 4 gives 5, while i =
		// 11 gives 12, which is clipped to 11.
		currentBttnSelected_State0 = i+1; 
		if(currentBttnSelected_State0 > 11)
		{
			currentBttnSelected_State0 = 11;
		}
	}

	/// <summary>
	/// Latches that make a held stick move only one step: set on a move, cleared once the axis is
	/// no longer exactly -1 or 1.
	/// </summary>
	bool switcherHor = false;
	bool switcherVer = false;

	// Update is called once per frame
	void Update () { 
		if(!Data_Singleton.b_TVPlatform)
		{
			return;
		}

		if(Input.GetAxis("Horizontal") != -1 && Input.GetAxis("Horizontal") != 1){
			switcherHor = false;
		}

		if(Input.GetAxis("Vertical") != -1 && Input.GetAxis("Vertical") != 1){
			switcherVer = false;
		}


		switch(UIState){
			 
		case -1:
			if(cheatButton_AddLife)
				selectedUI.transform.position = cheatButton_AddLife.transform.position;
		break;
		 
		case 0:
			if(currentBttnSelected_State1 == 0)
			{
				if(currentBttnSelected_State0 < Buttons_StateEasyLevels.Length)
				{
					selectedUI.transform.position = Buttons_StateEasyLevels[currentBttnSelected_State0].transform.position;
				}
				// Indices 6 and up show the second page of the level list: index 6 passes 1, index
				// 5 passes 0.
				if(currentBttnSelected_State0 > 5)
				{
					uimenucenter.OverrideScrollBar_Easy(1);
				}
				else
				{
					uimenucenter.OverrideScrollBar_Easy(0);
				} 
			}
			else if(currentBttnSelected_State1 == 1)
			{
				selectedUI.transform.position = Buttons_StateHardLevels[currentBttnSelected_State0].transform.position;
				if(currentBttnSelected_State0 > 5)
				{
					uimenucenter.OverrideScrollBar_Hard(1);
				}
				else
				{
					uimenucenter.OverrideScrollBar_Hard(0);
				} 
			}
			else if(currentBttnSelected_State1 == 2)
			{
				selectedUI.transform.position = Buttons_StateHellLevels[currentBttnSelected_State0].transform.position;
				if(currentBttnSelected_State0 > 5)
				{
					uimenucenter.OverrideScrollBar_Hell(1);
				}
				else
				{
					uimenucenter.OverrideScrollBar_Hell(0);
				} 
			}
		break;
			
		case 1:
			selectedUI.transform.position =(Buttons_StateLevelType[currentBttnSelected_State1].transform.position);
		break;

		} 
		  
		//varify current state
		if(Input.GetKeyDown((KeyCode)10) || Input.GetKeyDown(KeyCode.Y) || Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			switch(UIState){

				case -1:
				break;

				case 0:
				if(currentBttnSelected_State1 == 0)
				{ 
					// Level numbers are one-based, so index 0 loads level 1.
					uimainlevel.LoadSpecialLevel_Easy(currentBttnSelected_State0 + 1);
				}
				else if(currentBttnSelected_State1 == 1)
				{ 
					uimainlevel.LoadSpecialLevel_Hard(currentBttnSelected_State0 + 1);
				}
				else if(currentBttnSelected_State1 == 2)
				{ 
					uimainlevel.LoadSpecialLevel_Hell(currentBttnSelected_State0 + 1);
				}
				break;

				case 1:
					// Commits the browsed type and sends the level selection back to its first
					// button; only the easy type also unlocks up/down movement again.
					UIState_LevelType = currentBttnSelected_State1;

					if(currentBttnSelected_State1 == 0)
					{
						currentBttnSelected_State0 = 0;
						UIState_Unlocked = true;
						uimenucenter.Bttn_EasyMode();
					}
					else if(currentBttnSelected_State1 == 1)
					{
						currentBttnSelected_State0 = 0;
						uimenucenter.Bttn_HardMode();
					}
					else if(currentBttnSelected_State1 == 2)
					{
						currentBttnSelected_State0 = 0;
						uimenucenter.Bttn_HellMode();
					}

				break;

			} 
		}

		//
		//go up
		//
		if(Input.GetKeyDown(KeyCode.UpArrow) || Input.GetAxis("Vertical") == 1 && !switcherVer)
		{
			// The return skips the left/right handling for the rest of this frame.
			if(!UIState_Unlocked)
			{
				UIState = 1;
				return;
			}

			UIState--;

			if(UIState < -1)
			{
				UIState = -1;
			}

			currentBttnSelected_State1 = UIState_LevelType;
			switcherVer = true;
		}
		
		//
		//down
		//
		if(Input.GetKeyDown(KeyCode.DownArrow) || Input.GetAxis("Vertical") == -1 && !switcherVer)
		{
			if(!UIState_Unlocked)
			{
				UIState = 1;
				return;
			}

			UIState++;

			if(UIState > 1)
			{
				UIState = 1;
			}

			currentBttnSelected_State1 = UIState_LevelType;
			switcherVer = true;
		}


		//
		//left
		//
		if(Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetAxis("Horizontal") == -1 && !switcherHor)
		{
			switch(UIState){

				case -1:
				break;

				case 0:
					currentBttnSelected_State0--;
					if(currentBttnSelected_State0 < 0)
					{
						currentBttnSelected_State0 = 0;
					}
				break;

				case 1:
					currentBttnSelected_State1--;
					if(currentBttnSelected_State1 < 0)
					{
						currentBttnSelected_State1 = 0;
					}

				break;

			}
			switcherHor = true;
		}

		//
		//right
		//
		if(Input.GetKeyDown(KeyCode.RightArrow) || Input.GetAxis("Horizontal") == 1 && !switcherHor)
		{
			switch(UIState){

				case -1:
				break;

				case 0:
					// The upper bound uses the easy array length for all three types; the unlocked
					// clamp below narrows it per type.
					if(currentBttnSelected_State0 < Buttons_StateEasyLevels.Length - 1)
					{
						currentBttnSelected_State0++;
					}

					if(currentBttnSelected_State1 == 0)
					{ 
						// The index can reach the unlocked count itself: with unlockedLvl_Easy =
						// 3, index 3 steps to 4 and is clipped back to 3.
						if(currentBttnSelected_State0 > Data_Singleton.unlockedLvl_Easy)
						{
							currentBttnSelected_State0 = Data_Singleton.unlockedLvl_Easy;
						}
						 
						if(currentBttnSelected_State0 > 5)
						{
							uimenucenter.OverrideScrollBar_Easy(1);
						}
						else
						{
							uimenucenter.OverrideScrollBar_Easy(0);
						}
					}
					else if(currentBttnSelected_State1 == 1)
					{ 
						if(currentBttnSelected_State0 > Data_Singleton.unlockedLvl_Hard)
						{
							currentBttnSelected_State0 = Data_Singleton.unlockedLvl_Hard;
						}
						 
						if(currentBttnSelected_State0 > 5)
						{
							uimenucenter.OverrideScrollBar_Hard(1);
						}
						else
						{
							uimenucenter.OverrideScrollBar_Hard(0);
						}
					}
					else if(currentBttnSelected_State1 == 2)
					{ 
						if(currentBttnSelected_State0 > Data_Singleton.unlockedLvl_Hell)
						{
							currentBttnSelected_State0 = Data_Singleton.unlockedLvl_Hell;
						}
						 
						if(currentBttnSelected_State0 > 5)
						{
							uimenucenter.OverrideScrollBar_Hell(1);
						}
						else
						{
							uimenucenter.OverrideScrollBar_Hell(0);
						}
					}
				break;

				case 1:
					currentBttnSelected_State1++;
					// There are three types, so the index stays within 0 to 2.
					if(currentBttnSelected_State1 > 2)
					{
						currentBttnSelected_State1 = 2;
					}
					break;
			}
			switcherHor = true;
		}
	}
}
