using UnityEngine;

public class UIFollowWorldTarget : MonoBehaviour
{
    /// <summary>
    /// The target object that this label will be anchored to.
    /// </summary>
    public Transform target;

	public Camera gameCamera;
    /// <summary>
    /// UI camera used to draw the label.
    /// </summary>
    public Camera uiCamera;

	UISprite uisprite;
    Transform mTrans;
	bool IAmExit;
    /// <summary>
    /// Cache the transform;
    /// </summary>

    void Awake()
    {
		mTrans = transform;
		uisprite = GetComponent<UISprite>();

		// Only an object named exactly "Tag_FinishLine" counts as the exit. It tracks the target's
		// own position instead of a point 3 units above, and only its sprite is rotated.
		if(this.transform.name == "Tag_FinishLine")
		{
			IAmExit = true;
		}else{
			IAmExit = false;
		}
    }
    /// <summary>
    /// Calculate the offset on the screen.
    /// </summary>
    void Update()
    { 
		if(target == null){
			uisprite.enabled = false;
			return;
		}

		float angle = 0;

		Vector3 pos = gameCamera.WorldToViewportPoint(target.position + Vector3.up * 3);
      	
		if(IAmExit)
			pos = gameCamera.WorldToViewportPoint(target.position);

		// Inside these margins the target is on screen, so the marker is hidden.
		if(pos.x > 0.025f && pos.x < 0.975f && pos.y > 0.03f && pos.y < 0.97f)
		{ 
			pos.x = pos.x;
			pos.y = pos.y;
			uisprite.enabled = false;
			angle = 0;
		}

		// The edge checks run in order, so at a corner the top or bottom angle overrides the left
		// or right one. On the right edge with pos.y=0.5, the angle is 90*0.5-45 = 0.
		if(pos.x < 0.025f)
		{
			uisprite.enabled = true;
			pos.x = 0.025f;
			angle = -90 * pos.y -135;

		}
		if(pos.x > 0.975f)
		{
			uisprite.enabled = true;
			pos.x = 0.975f;
			angle = 90 * pos.y -45;
		}
		if(pos.y < 0.03f)
		{
			uisprite.enabled = true;
			pos.y = 0.03f;
			angle = 90 * pos.x -135;
		}
		if(pos.y > 0.97f)
		{
			uisprite.enabled = true;
			pos.y = 0.97f;
			angle = -90 * pos.x +135;
		}


		if(IAmExit){
			uisprite.transform.localEulerAngles = new Vector3(0,0,angle);
		}

        // Update the position

        transform.position = uiCamera.ViewportToWorldPoint(pos);

        // Snap the position to pixels
		pos = mTrans.localPosition;
        pos.x = Mathf.FloorToInt(pos.x);
        pos.y = Mathf.FloorToInt(pos.y);
        pos.z = 0f;
		mTrans.localPosition = pos;		


		// This runs last, so a finished level hides the marker whatever the edge checks chose.
		if(GamePlaySingletonData.b_LevelFinished){
			uisprite.enabled = false;
		}
    }
}
