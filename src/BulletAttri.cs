using UnityEngine;

/// <summary>
/// Serializable, so these fields show and save inline on the component that holds them.
/// </summary>
[System.Serializable] 
public class BulletAttri {

	public GameObject BulletPrefab;
	public float BulletDelayTime;
	public float BulletExistTime; //Time stay after bullet trigger explosion
	public bool Could_Trigger_If_Click;
	public bool Need_Bullet = true;
	public bool AlignToCenter = true;

}
