/*
 * Drives the in-game menus with a TV remote or keyboard when Data_Singleton.b_TVPlatform is set,
 * and stays idle otherwise. An integer UIState picks which button array the selectedUI highlight
 * moves over; horizontal input changes currentBttnSelected, and a confirm key calls the matching
 * UI_StaticTop or UI_Help action and mostly returns the state to 0. Other code can change the
 * state through SwitchUIState, and the menu key pauses and sets state 1.
 */
using UnityEngine;

public class TVControl_GameMenu : MonoBehaviour {

	public enum SuperPower
	{
		Null,
		SpeedUp,
		Super,
	}

	public GameObject selectedUI;
	public GameObject[] Buttons_Revive;
	public GameObject[] Buttons_StatePause;
	public GameObject[] Buttons_StateFail;
	public GameObject[] Buttons_StateSuccess;

	/// <summary>
	/// Index into whichever button array matches UIState; it goes back to 0 in state 0.
	/// </summary>
	private int currentBttnSelected;
	private UI_StaticTop uistatictop;
	private UI_Help uihelp;
	private int UIState;//0 = normal inGame; 1 = StatePause; 2 = StateFail; 3 = StateSuccess; 4 = HelpShow; 5 = RevivePanel
	/// <summary>
	/// Set after an axis-driven move and cleared once the axis leaves full deflection, so a held
	/// stick moves one button per push.
	/// </summary>
	private bool switcherHor;

	public SuperPower superPower;

	// Use this for initialization
	void Start () {
		//Objects initialize
		if (Data_Singleton.b_TVPlatform) {
			// These references are found only on TV, where the rest of the script uses them.
			uistatictop = (UI_StaticTop)FindObjectOfType (typeof(UI_StaticTop));
			uihelp = (UI_Help)FindObjectOfType (typeof(UI_Help));
			superPower = SuperPower.Null;
			selectedUI.SetActive (true);
		} else if (!Data_Singleton.b_TVPlatform) {
			// Off TV the highlight is hidden and Update also returns early.
			selectedUI.SetActive (false);
			return;
		}

		// A UI_Help must exist in the scene on TV, since its flag is read here to choose the
		// starting state.
		if (uihelp._b_ShowHelp) {
			UIState = 4;
		} else {
			UIState = 0;
		}
	}

	/// <summary>
	/// Sets the menu state directly; currentBttnSelected is left unchanged.
	/// </summary>
	public void SwitchUIState (int state) {
		UIState = state;
	}
	
	// Update is called once per frame
	void Update () {

		if (!Data_Singleton.b_TVPlatform) {//Currentlt not support for other platform except TV-Console
			return;
		}

		//Write your own code for different Deveice Models
		//=====Change key code here======

		KeyCode GameEnter = (KeyCode)10;//Device Android TV
		// Any of the three confirm keys runs the action for the current state and selected index.
		if (Input.GetKeyDown (GameEnter) 
		    || Input.GetKeyDown (KeyCode.Y) //Device PAX TV
		    || Input.GetKeyDown (KeyCode.JoystickButton0)) {//Device VIZIO TV

			switch (UIState) {
			case 0://normal in game
				SuperPower move = superPower;
				switch (move) {
				case SuperPower.Null:
				// just keep normal state
					break;
				case SuperPower.SpeedUp:
					break;
				case SuperPower.Super:
				
					break;
				}
				break;
			case 1://StatePause
				// Pause buttons by index: 0 resumes, 1 restarts, 2 goes to the menu; each returns
				// to state 0.
				if (currentBttnSelected == 0) {
					uistatictop._ButtonClick_Resume ();
					UIState = 0;//normal game
				} else if (currentBttnSelected == 1) {
					uistatictop._ButtonClick_Restart();
					UIState = 0;//normal game
				} else if (currentBttnSelected == 2) {
					uistatictop._ButtonClick_Menu();
					UIState = 0;//normal game
				}
				break;
			// Fail buttons by index: 0 restarts, 1 goes to the menu.
			case 2://StateFail
				if (currentBttnSelected == 0) {
					uistatictop._ButtonClick_Restart ();
					UIState = 0;//normal game
				} else if (currentBttnSelected == 1) {
					uistatictop._ButtonClick_Menu();
					UIState = 0;//normal game
				}
				break;
			// Success buttons by index: 0 goes to the next level, 1 restarts, 2 goes to the menu.
			case 3://StageSuccess
				if (currentBttnSelected == 0) {
					uistatictop._GoToNextLevel();
					UIState = 0;//normal game
				} else if (currentBttnSelected == 1) {
					uistatictop._ButtonClick_Restart();
					UIState = 0;//normal game
				} else if (currentBttnSelected == 2) {
					uistatictop._ButtonClick_Menu();
					UIState = 0;//normal game
				}
				break;
			case 4://HelpShow
				// The help anchor is closed only if it is showing, then the panel itself; UIState
				// is not changed here.
				if (uihelp._b_HelpShowing)
					uihelp._Bttn_CloseHelpAnchor();
				uihelp._CloseHelpPanel ();
				break;
			case 5://RevivePanel--After failed several times
				// Declining revive returns to state 0; the ad and diamond choices leave UIState at
				// 5.
				if (currentBttnSelected == 0) {
					uistatictop._ButtonClick_DontWantRevive ();
					UIState = 0;//normal game
				//Call Video first then revive player in game;if no video, then gigitise
				} else if (currentBttnSelected == 1) {
					uistatictop._ButtonClick_ReviveWithWatchAD();
				//Call diamond deduction first then revive player in game;if no diamond, popup the No Dimond Panel.
				} else if (currentBttnSelected == 2) {
					uistatictop._ButtonClick_ReviveWithDiamond();
				}
				break;
			}
		}

		//Choose the button and actions 
		if (Input.GetAxis ("Horizontal") != -1 && Input.GetAxis ("Horizontal") != 1) {//Unity-remote-konsole
			// Re-arms axis moves once the stick is no longer exactly at -1 or 1; held at -1 it
			// moves once, then must ease off before moving again.
			switcherHor = false;
		}

		// In normal play the highlight is hidden and the index resets, so a menu entered from play
		// opens on its first button.
		if (UIState == 0) {//normal type
			selectedUI.SetActive (false);
			currentBttnSelected = 0;
		} else if (UIState == 1) {//StatePause

			selectedUI.SetActive (true);
			// The highlight snaps to the selected button each frame before input is read.
			selectedUI.transform.position = Buttons_StatePause[currentBttnSelected].transform.position;

			// && binds tighter than ||, so an arrow key press moves regardless of switcherHor and
			// only the axis path is gated. Left raises the index, right lowers it, clamped to the
			// array; with 3 buttons at index 2, left keeps 2.
			if ((Input.GetKeyDown (KeyCode.LeftArrow) ||//laptop-Konsole
			            Input.GetAxis ("Horizontal") == -1 && !switcherHor)) {
				currentBttnSelected ++;
				if (currentBttnSelected > Buttons_StatePause.Length-1) {
					currentBttnSelected = (Buttons_StatePause.Length-1);
				}
				// Set again so the highlight moves on the same frame as the press.
				selectedUI.transform.position = Buttons_StatePause[currentBttnSelected].transform.position;
				switcherHor = true;
			} else if (Input.GetKeyDown (KeyCode.RightArrow) ||
			            Input.GetAxis ("Horizontal") == 1 && !switcherHor) {
				currentBttnSelected --;
				if (currentBttnSelected <0) {
					currentBttnSelected = 0;
				}
				selectedUI.transform.position = Buttons_StatePause[currentBttnSelected].transform.position;
				switcherHor = true;
			}

		} else if (UIState == 2) {//StateFail

			// Same navigation as the pause state, over Buttons_StateFail.
			selectedUI.SetActive (true);
			selectedUI.transform.position = Buttons_StateFail[currentBttnSelected].transform.position;

			if ((Input.GetKeyDown (KeyCode.LeftArrow) || 
			             Input.GetAxis ("Horizontal") == -1 && !switcherHor)) {
				currentBttnSelected ++;
				if (currentBttnSelected > Buttons_StateFail.Length-1) {
					currentBttnSelected = (Buttons_StateFail.Length-1);
				}
				selectedUI.transform.position = Buttons_StateFail[currentBttnSelected].transform.position;
				switcherHor = true;
			} else if (Input.GetKeyDown (KeyCode.RightArrow) ||
			            Input.GetAxis ("Horizontal") == 1 && !switcherHor) {
				currentBttnSelected --;
				if (currentBttnSelected <0) {
					currentBttnSelected = 0;
				}
				selectedUI.transform.position = Buttons_StateFail[currentBttnSelected].transform.position;
				switcherHor = true;
			}
			
		} else if (UIState == 3) {//StateSuccess

			// Same navigation again, over Buttons_StateSuccess.
			selectedUI.SetActive (true);
			selectedUI.transform.position = Buttons_StateSuccess[currentBttnSelected].transform.position;

			if ((Input.GetKeyDown (KeyCode.LeftArrow) || 
			             Input.GetAxis ("Horizontal") == -1 && !switcherHor)) {
				currentBttnSelected ++;
				if (currentBttnSelected > Buttons_StateSuccess.Length-1) {
					currentBttnSelected = (Buttons_StateSuccess.Length-1);
				}
				selectedUI.transform.position = Buttons_StateSuccess[currentBttnSelected].transform.position;
				switcherHor = true;
			} else if (Input.GetKeyDown (KeyCode.RightArrow) || 
			            Input.GetAxis ("Horizontal") == 1 && !switcherHor) {
				currentBttnSelected --;
				if (currentBttnSelected <0) {
					currentBttnSelected = 0;
				}
				selectedUI.transform.position = Buttons_StateSuccess[currentBttnSelected].transform.position;
				switcherHor = true;
			}

		} else if (UIState == 4) {//HelpShow
			// Help has no highlight; confirm closes the help instead.
			selectedUI.SetActive(false);
		} else if (UIState == 5) {//RevivePanel--After failed several times.

			// Indexes Buttons_Revive in the same order the revive confirm branch uses.
			selectedUI.SetActive (true);
			selectedUI.transform.position = Buttons_Revive[currentBttnSelected].transform.position;

			if ((Input.GetKeyDown (KeyCode.LeftArrow) || 
			     Input.GetAxis ("Horizontal") == -1 && !switcherHor)) {
				currentBttnSelected ++;
				if (currentBttnSelected > Buttons_Revive.Length-1) {
					currentBttnSelected = (Buttons_Revive.Length-1);
				}
				selectedUI.transform.position = Buttons_Revive[currentBttnSelected].transform.position;
				switcherHor = true;
			} else if (Input.GetKeyDown (KeyCode.RightArrow) || 
			           Input.GetAxis ("Horizontal") == 1 && !switcherHor) {
				currentBttnSelected --;
				if (currentBttnSelected <0) {
					currentBttnSelected = 0;
				}
				selectedUI.transform.position = Buttons_Revive[currentBttnSelected].transform.position;
				switcherHor = true;
			}
		}




		// Works from any state: from help it first closes the help, then pauses and enters state
		// 1, even if already paused.
		if (Input.GetKeyDown (KeyCode.Menu) || Input.GetKeyDown (KeyCode.Q) 
		    || Input.GetKeyDown (KeyCode.JoystickButton1)) {//Device VIZIO TV, click the Menu button to call Pasue action.
			if (UIState == 4) {
				if (uihelp._b_HelpShowing)
					uihelp._Bttn_CloseHelpAnchor ();
				uihelp._CloseHelpPanel ();
			}
			uistatictop._ButtonClick_Pause ();
			UIState = 1;//StatePause
		}
	}
}
