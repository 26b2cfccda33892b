/*
 * Starts an async load of the scene named in Level_Singleton's loadSceneName and mirrors its
 * progress into this UISprite's fillAmount every frame.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class LoadingLevel_UI : MonoBehaviour {

	private AsyncOperation async;// 进度。
	//里程表的长度
	private float progress;
	private UISprite _sprite;
	
	// Use this for initialization
	void Start () {
		_sprite = GetComponent<UISprite>();

		// 异步加载A场景,通过。
		StartCoroutine(loadScene());
	}

	/// <summary>
	/// async is assigned before the first yield, inside StartCoroutine, so it is already set when
	/// Update first reads it.
	/// </summary>
	IEnumerator loadScene(){
		async = Application.LoadLevelAsync(Level_Singleton.GetInstance().loadSceneName);
		yield return async;

	}
	
	void Update () {
		//里程表的长度
		_sprite.fillAmount = async.progress;
	}

}
