//This script is adding on masks. 
//And must be add the object (which you want to appear at the position that is the end position of masks). Then drag that object to Target varibale.
using UnityEngine;

/// <summary>
/// Mask that starts at the origin at scale 1400 and shrinks to zero while moving onto Target. At
/// zero scale it hides the sibling named "MaskedBackground".
/// </summary>
public class Mask_FollowWorld : MonoBehaviour {

	public Camera MainCam;
	public Camera UICam;
	public Transform Target;
	public bool otherUsing;
	private GameObject background;
	private Transform mTrans;
	private Vector3 t_pos;
	private float timer;

	/// <summary>
	/// Replaces the followed transform; the next Update uses it.
	/// </summary>
	public void OverrideTarget (Transform target) {
		Target = target;
	}
	
	// Use this for initialization
	void Start () {
		mTrans = transform;
		timer = 0;
		if (!background && transform.parent.FindChild("MaskedBackground"))
			background = transform.parent.FindChild("MaskedBackground").gameObject;
		//If could find the parent menu UI_Root, get his camera_UI and set it as MainCam
		if (GameObject.Find ("GamePlay/Camera_M/Camera_Perspective"))
			MainCam = GameObject.Find ("GamePlay/Camera_M/Camera_Perspective").GetComponent<Camera> ();
		else if (GameObject.Find ("GamePlay/Camera_M/Camera_Perspective"))
			MainCam = GameObject.Find ("GamePlay/Camera_M/Camera_Perspective").GetComponent<Camera> ();
	}
	
	// Update is called once per frame
	void Update () {

		//without setting Target, this program will get the Target on whom mask is following is the player itself.
		//if find player, then re-setting
		if (Target == null && GamePlaySingletonData.MainPlayer) {
			Target = GamePlaySingletonData.MainPlayer.transform.parent;
		}
		timer += Time.deltaTime;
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

		//Static position, that mask does not move & re-size
		if (!otherUsing) {
			// Position reaches the target once 1.3*timer hits 1 (about 0.77 s). Scale reaches zero
			// once 0.95*timer hits 1 (about 1.05 s). Example: timer 0.5 gives a scale of
			// 1400*(1-0.475) = 735.
			mTrans.localPosition = Vector3.Lerp (Vector3.zero, t_pos, 1.3f * timer);
			mTrans.localScale = Vector3.Lerp (Vector3.one * 1400, Vector3.zero, 0.95f * timer);
		} else if (otherUsing) {
			// In this mode the mask tracks Target 18 units higher and its scale is left as it is.
			mTrans.localPosition = t_pos + Vector3.up*18;
		}

		// Lerp clamps at t >= 1, so the scale becomes exactly zero and this equality does trigger.
		if (mTrans.localScale.magnitude == 0) {
			if (!background && transform.parent.FindChild("MaskedBackground"))
				background = transform.parent.FindChild("MaskedBackground").gameObject;

			if (background)
				background.SetActive (false);
		}
	}
}
