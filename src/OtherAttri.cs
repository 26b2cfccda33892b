/*
 * Serializable extra VFX and SFX prefabs, with optional initial positions and toggle flags.
 */
using UnityEngine;

[System.Serializable] 
public class OtherAttri {

	public GameObject Other_VFX_Prefab;
	public GameObject Other_SFX_Prefab;
	public Transform[] InitialPos;
	
	public bool Need_Other = true;
	public bool FollowInitialPos = true;
}
