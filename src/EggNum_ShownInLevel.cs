/*
 * Writes a slash followed by Level_Singleton._dumbChickInCurrentLevel into the attached UILabel
 * once, at Start.
 */
using UnityEngine;

public class EggNum_ShownInLevel : MonoBehaviour {

	private UILabel eggNum;

	// Use this for initialization
	void Start () {
		eggNum = GetComponent<UILabel>();
		eggNum.text = "/" + Level_Singleton._dumbChickInCurrentLevel;	
	}
}
