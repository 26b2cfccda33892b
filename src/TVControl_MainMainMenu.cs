/*
 * On the TV platform, hides the menu highlight, shows it on the Start button twelve seconds later
 * from a coroutine, and turns any confirm input into a play click.
 */
using UnityEngine;
using System.Collections;

public class TVControl_MainMainMenu : MonoBehaviour {

	private UI_MainMenuLevel uimainmenulevel;
	public GameObject SelectedUI;
	public GameObject Button_Start;

	// Use this for initialization
	void Start () {
		if(Data_Singleton.b_TVPlatform){
			uimainmenulevel = GetComponent<UI_MainMenuLevel>();
			SelectedUI.SetActive(false);
			StartCoroutine("wait");
		}
		else{
			HideSelectedUI();
		}
	}

	IEnumerator wait()
	{
        //Wait for twelve seconds
        yield return new WaitForSeconds(12);
        ShowSelectedUI();
    }

	public void HideSelectedUI(){
		SelectedUI.SetActive(false);
	}

	public void ShowSelectedUI(){
		SelectedUI.SetActive(true);
		SelectedUI.transform.position = Button_Start.transform.position;
	}

	// Update is called once per frame
	void Update () {
		// Stays null off the TV platform, which turns Update off there; confirm also works during
		// the twelve-second wait.
		if(uimainmenulevel == null){
			return;
		}

		//varify current state
		if(Input.GetKeyDown((KeyCode)10) || Input.GetKeyDown(KeyCode.Y) || Input.GetKeyDown(KeyCode.JoystickButton0)){
			uimainmenulevel._ButtonClick_PLAY();
		}


	}
}
