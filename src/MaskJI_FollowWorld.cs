//This script is adding on masks. 
//And must be add the object (which you want to appear at the position that is the end position of masks). Then drag that object to Target varibale.
using UnityEngine;
using System.Collections;

/// <summary>
/// Mask that appears over Target at scale 110, holds for 0.2 s, then grows to 1500 while sliding to
/// the local origin.
/// </summary>
public class MaskJI_FollowWorld : MonoBehaviour {

	public Camera MainCam;
	public Camera UICam;
	public Transform Target;
	private Transform mTrans;
	private Vector3 t_pos;
	private float timer;
	private bool startBig;
	
	void OnEnable () {
		mTrans = transform;
		timer = 0;
		startBig = false;
		// Started in OnEnable, so the 0.2 s hold restarts each time the object is enabled.
		StartCoroutine ("StayForAwhile");
		//If could find the parent menu UI_Root, get his camera_UI and set it as MainCam
		if (GameObject.Find ("GamePlay/Camera_M/Camera_Perspective/UI_Root/Camera_UI"))
			MainCam = GameObject.Find ("GamePlay/Camera_M/Camera_Perspective/UI_Root/Camera_UI").GetComponent<Camera> ();
		else if (GameObject.Find ("GamePlay/Camera_M/Camera_Perspective/UI_Root_RewardsLevel/Camera_UI"))
			MainCam = GameObject.Find ("GamePlay/Camera_M/Camera_Perspective/UI_Root_RewardsLevel/Camera_UI").GetComponent<Camera> ();

		// With no Target assigned, the player's parent transform is followed.
		if (Target == null && GamePlaySingletonData.MainPlayer) {
			Target = GamePlaySingletonData.MainPlayer.transform.parent;
		}
		if (Target != null) {
			//Target position transform to Main world position.
			Vector3 pos = MainCam.WorldToViewportPoint (Target.position);
			//Main world position transform to UI position, finially move mask near the Target object.
			transform.position = UICam.ViewportToWorldPoint (pos);
			//Intrinsect position of UI_MASK. Have to do this, or the mask will move wrongly.
			pos = mTrans.localPosition;
			// Rounds the local position down to whole units.
			pos.x = Mathf.FloorToInt (pos.x);
			pos.y = Mathf.FloorToInt (pos.y);
			pos.z = 0;
			t_pos = pos;
		}
		// If Target is still null, t_pos keeps its last value, zero the first time.
		mTrans.localScale = Vector3.one * 110;
		mTrans.localPosition = t_pos;
	}
	
	IEnumerator StayForAwhile () {
		yield return new WaitForSeconds (0.2f);
		startBig = true;
	}
	
	// Update is called once per frame
	void Update () {

		//without setting Target, this program will get the Target on whom mask is following is the player itself.
		//if find player, then re-setting
		if (Target == null && GamePlaySingletonData.MainPlayer) {
			Target = GamePlaySingletonData.MainPlayer.transform.parent;
		}
		// With no Target yet, t_pos keeps its last value, as in OnEnable.
		if (Target != null) {
			//Target position transform to Main world position.
			Vector3 pos = MainCam.WorldToViewportPoint (Target.position);
			//Main world position transform to UI position, finially move mask near the Target object.
			transform.position = UICam.ViewportToWorldPoint (pos);
			//Intrinsect position of UI_MASK. Have to do this, or the mask will move wrongly.
			pos = mTrans.localPosition;
			pos.x = Mathf.FloorToInt (pos.x);
			pos.y = Mathf.FloorToInt (pos.y);
			pos.z = 0;
			t_pos = pos;
		}
		// This follow position is applied every frame; once startBig is set, the lerps below
		// override it in the same frame.
		mTrans.localPosition = t_pos;

		//Special Effects VFX, 
		if (startBig) {
			timer += Time.deltaTime;
			// Factor 1.5*timer reaches 1 after about 0.67 s. Lerp clamps, so the mask then stays
			// at the origin at scale 1500. Example: timer 0.33 gives a factor of 0.5 and a scale
			// of 110 + 0.5*1390 = 805.
			mTrans.localPosition = Vector3.Lerp(t_pos, Vector3.zero, 1.5f*timer);
			mTrans.localScale = Vector3.Lerp(Vector3.one*110, Vector3.one*1500, 1.5f*timer);
		}
	}
}
