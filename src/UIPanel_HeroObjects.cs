/*
 * Shows one named preview model from a fixed set and lets the player spin it by dragging. Start
 * hooks every entry's drag event and hides them all. ShowChick hides the others, resets the
 * match's rotation and switches it on after refreshHeroShow_DeltaTime through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class UIPanel_HeroObjects : MonoBehaviour {

	public GameObject[] Chicks;
	private GameObject crrtChick;
	public float speed = 1f;

	public float refreshHeroShow_DeltaTime = 0.2f;

	// Use this for initialization
	void Start () {
		for(int i = 0; i < Chicks.Length; i++){
			UIEventListener.Get(Chicks[i]).onDrag = OnDragChick;
		}
		HideChickObj();		
	}

	private void OnDragChick (GameObject chick, Vector2 delta){
		// Clearing the click notification stops a drag from also firing a click when the touch
		// ends.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;

		chick.transform.localRotation = Quaternion.Euler (0f, -0.5f * delta.x * speed, 0f) * chick.transform.localRotation;
	}

	public void ShowChick(string name){
		for(int i = 0; i < Chicks.Length; i++){
			if(Chicks[i].gameObject.name == name){
				Chicks[i].transform.localRotation = Quaternion.identity;
				crrtChick = Chicks[i].gameObject;
				StartCoroutine("waitTimeToShowObj");
			}else{
				Chicks[i].SetActive(false);
			}
		}
	}

	private IEnumerator waitTimeToShowObj(){
		yield return new WaitForSeconds(refreshHeroShow_DeltaTime);
		crrtChick.SetActive(true);
	}

	public void HideChickObj(){
		for(int i = 0; i < Chicks.Length; i++){
			Chicks[i].SetActive(false);
		}
	}
}
