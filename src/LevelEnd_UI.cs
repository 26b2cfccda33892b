/*
 * Sets Level_Main as the target scene, then opens the Loading scene, which loads that target.
 */
using UnityEngine;

public class LevelEnd_UI : MonoBehaviour {

	public void _BtnClick_HomeLevel () {
		Level_Singleton.GetInstance().loadSceneName = "Level_Main";
		Application.LoadLevel("Loading");
	}

}
