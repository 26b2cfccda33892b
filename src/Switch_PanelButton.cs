/*
 * Toggles two child buttons, Button_F and Button_Z, so that one is active; Start shows Button_Z
 * first.
 */
using UnityEngine;

public class Switch_PanelButton : MonoBehaviour {
	
	private Transform button_F;
	private Transform button_Z;
	
	// Use this for initialization
	void Start () {
		// Both children must exist under these names, or the show methods throw on a null
		// reference.
		button_F = transform.FindChild ("Button_F");
		button_Z = transform.FindChild ("Button_Z");
		_show_ButtonZ ();
	}
	
	public void _show_ButtonF () {
		button_F.gameObject.SetActive (true);
		button_Z.gameObject.SetActive (false);
	}
	
	public void _show_ButtonZ () {
		button_F.gameObject.SetActive (false);
		button_Z.gameObject.SetActive (true);
	}
}
