/*
 * Spins target, or this object when target is null, about the vertical axis as the player drags
 * sideways; a drag of 10 at speed 1 turns it by -5 degrees. A click opens the hero info panel if
 * one is present.
 */
using UnityEngine;

public class UIPanel_HeroSpin : MonoBehaviour {
	
	public Transform target;
	
	private Transform mTrans;
	
	public float speed = 1f;
	
	void Start ()
	{
		mTrans = transform;
	}
	
	void OnDrag (Vector2 delta)
	{
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;
		
		if (target != null)
		{
			target.localRotation = Quaternion.Euler (0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
		}
		else
		{
			mTrans.localRotation = Quaternion.Euler (0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
		}
	}

	private void OnClick(){
		if(FindObjectOfType(typeof(UIPanel_HeroInfo))){
			UIPanel_HeroInfo _heroInfo = (UIPanel_HeroInfo)FindObjectOfType(typeof(UIPanel_HeroInfo));
			_heroInfo.Bttn_OpenHeroInfo();
		}
	}
}
