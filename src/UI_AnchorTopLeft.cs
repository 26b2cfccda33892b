/*
 * At start, shows SignUpButton in the free version and hides it otherwise.
 */
using UnityEngine;

public class UI_AnchorTopLeft : MonoBehaviour {

	public GameObject SignUpButton;
	
	// Use this for initialization
	void Start () {
		
		if(GamePlaySingletonData.b_FreeVersion){
			SignUpButton.SetActive(true);
		}else{
			SignUpButton.SetActive(false);
		}
		
	}
	
}
