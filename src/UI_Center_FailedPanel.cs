/*
 * On start, the failure panel may show an interstitial ad, shows only the Chinese or English label
 * children, enables exit and restart, and refreshes language text. Both exit buttons restore
 * normal time scale and load the main menu scene; the second also flags the item purchase menu.
 */
using UnityEngine;
using System.Collections;

public class UI_Center_FailedPanel : MonoBehaviour {
	
	public GameObject ExitBttn;
	public GameObject RestartBttn;
	
	// Use this for initialization
	void Start () {
		// show ads
		ShowAds();
		
		
		
		UILabel[] labels = transform.GetComponentsInChildren<UILabel>();
		for(int i = 0; i < labels.Length; i++){
			// Every language other than Simplified Chinese falls back to the English labels.
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified){
				if(labels[i].name == "Label_CHN"){
					labels[i].gameObject.SetActive(true);
				}else if(labels[i].name == "Label_ENG"){
					labels[i].gameObject.SetActive(false);
				}
			}else{
				if(labels[i].name == "Label_CHN"){
					labels[i].gameObject.SetActive(false);
				}else if(labels[i].name == "Label_ENG"){
					labels[i].gameObject.SetActive(true);
				}
			}
		}
	
		
		ExitBttn.SetActive(true);
		RestartBttn.SetActive(true);
		
		// refresh string language
		GamePlaySingletonData.RefreshLanguageUILabel(transform);
		
		StartCoroutine(SetMetadataToEveryplay());
	}
	
	
	/// <summary>
	/// After half a second it builds a mode-prefixed name from _levelMode: 1 gives "Hard Mode Level
	/// ", and values outside 0 to 2 keep "Level ".
	/// </summary>
	IEnumerator SetMetadataToEveryplay(){
		
		yield return new WaitForSeconds(0.5f);
		
		// metadata
		string levelName = "Level ";
		switch(Level_Singleton._levelMode){
		case 0:
			levelName = "Easy Mode " + levelName;
			break;
		case 1:
			levelName = "Hard Mode " + levelName;
			break;
		case 2:
			levelName = "Hell Mode " + levelName;
			break;
		}
	}
	
	
	/// <summary>
	/// The ad shows only when AdInterstitialIndex is nonzero and a Chartboost_Control exists. The
	/// index is reset to 0 first, so the next failure skips the ad until something sets it again.
	/// </summary>
	private void ShowAds(){
		if(FindObjectOfType(typeof(Chartboost_Control))
			&& Data_Singleton.AdInterstitialIndex != 0){
			Data_Singleton.AdInterstitialIndex = 0;
			Chartboost_Control chboostScript = (Chartboost_Control)FindObjectOfType(typeof(Chartboost_Control));
			chboostScript.ShowInterstitial();
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void Bttn_Exit(){
		// Time scale is reset to 1 so a changed time scale from gameplay does not carry into the
		// main menu.
		Time.timeScale = 1.0f;
		Data_Singleton.b_BackFromGameToMainMenu = true;
		Application.LoadLevel("Level_Main");
	}
	
	public void Bttn_ExitToPurchasItem(){
		Time.timeScale = 1.0f;
		Data_Singleton.b_BackFromGameToMainMenu = true;
		Data_Singleton.b_ShowItemPurchasMenu = true;
		Application.LoadLevel("Level_Main");
	}
	
	
	
	
}
