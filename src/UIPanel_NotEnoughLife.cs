/*
 * Runs the out-of-lives panel: on enable it fills one cost label and one life label for each entry
 * of Singleton_GameCurrency.liftTier, and its buttons either trade diamonds for lives or start a
 * rewarded video. Buying checks crrtDiamond against a tier's diamondCost, subtracts it, adds
 * lifeGet to crrtLife, saves through the GameManager found in Inz, and closes the panel. When
 * diamonds fall short, the shop opens instead. Watching an ad shows a black panel, and a coroutine
 * chain swaps it for a load-failed panel if nothing closes it within seven seconds; that panel
 * hides itself one second later.
 */
using UnityEngine;
using System.Collections;

public class UIPanel_NotEnoughLife : MonoBehaviour
{
	public UIPanel_Shop shop;
	
	public GameObject blackPanel;
	public GameObject loadFailedPanel;
	
	/// <summary>
	/// Parallel arrays indexed like liftTier; they are sized once in Inz, so the tier count is read
	/// only on the first enable.
	/// </summary>
	UILabel[] label_diamondCost;
	UILabel[] label_lifeGet;
	
	bool initials = false;
	
	GameManager gamemanager;
	
	void Inz(){
		label_diamondCost = new UILabel[Singleton_GameCurrency.liftTier.Length];
		label_lifeGet = new UILabel[Singleton_GameCurrency.liftTier.Length];

		initials = true;
		if (blackPanel) blackPanel.SetActive(false);
		if (loadFailedPanel) loadFailedPanel.SetActive(false);
		
		if (!gamemanager) gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
	}
	
	void OnEnable()
	{
		if (!initials) Inz();
		
		for( int i=0;i<Singleton_GameCurrency.liftTier.Length;++i ){
			// Child buttons are looked up by 1-based name, so tier i maps to Button_BuyLife(i+1);
			// the lookups are repeated on every enable.
			label_diamondCost[i] = transform.FindChild("Button_BuyLife" + (i+1).ToString() + "/Label_Cost").GetComponent<UILabel>();
			label_lifeGet[i] = transform.FindChild("Button_BuyLife" + (i+1).ToString() + "/Background/Icon/Label_Cost").GetComponent<UILabel>();
			label_diamondCost[i].text = Singleton_GameCurrency.liftTier[i].diamondCost.ToString();
			label_lifeGet[i].text = Singleton_GameCurrency.liftTier[i].lifeGet.ToString();
		}
	}
	
	public void ButtonClick_CostDiamond()
	{
		// Tier 0 deal: with 30 diamonds and a cost of 10, 20 remain, and then the tier's lives are
		// added.
		if ( Singleton_GameCurrency.crrtDiamond >= Singleton_GameCurrency.liftTier[0].diamondCost )
		{
			Singleton_GameCurrency.crrtDiamond -= Singleton_GameCurrency.liftTier[0].diamondCost;
			gamemanager.GameServe_SaveCurrency();
			SuccessAddLife( Singleton_GameCurrency.liftTier[0].lifeGet );
		}else{
			print("Not enough diamond");
			
			// A parent UI_StaticTop opens the shop its own way; otherwise the shop reference
			// assigned on this component is shown.
			if (GetComponentInParent<UI_StaticTop>())
				GetComponentInParent<UI_StaticTop>().ButtonClick_OpenShop();
			else
				shop.gameObject.SetActive(true);
		}
	}
	
	public void ButtonClick_CostDiamond2()
	{
		if ( Singleton_GameCurrency.crrtDiamond >= Singleton_GameCurrency.liftTier[1].diamondCost )
		{
            Singleton_GameCurrency.crrtDiamond -= Singleton_GameCurrency.liftTier[1].diamondCost;
			gamemanager.GameServe_SaveCurrency();
			SuccessAddLife(Singleton_GameCurrency.liftTier[1].lifeGet);
		}else{
			print("Not enough diamond");
			
			if (GetComponentInParent<UI_StaticTop>())
				GetComponentInParent<UI_StaticTop>().ButtonClick_OpenShop();
			else
				shop.gameObject.SetActive(true);
		}
	}
	
	void SuccessAddLife(int delta)
	{
        Singleton_GameCurrency.crrtLife += delta;
		gamemanager.GameServe_SaveCurrency();
		ButtonClick_Close();
	}
	
	void Failed()
	{
		
	}
	
	public void CloseLoadFailedPanel()
	{
		if (loadFailedPanel && loadFailedPanel.activeSelf) loadFailedPanel.SetActive( false );
	}
	
	void ShowBlackPanel()
	{
		if (blackPanel)
		{
			blackPanel.SetActive(true);
			// Started by name, so it runs as a Unity coroutine on this component and stops if the
			// object is deactivated.
			StartCoroutine("waitToClose");
		}
	}
	
	IEnumerator waitToClose()
	{
		yield return new WaitForSeconds(7.0f);
		
		// If the black panel is still active after seven seconds, CloseBlackPanel was not called
		// in the meantime, and this is treated as the ad failing to load.
		if (blackPanel.activeSelf)
		{
			CloseBlackPanel();
			if (loadFailedPanel)
			{
				loadFailedPanel.SetActive( true );
			}
		}
		
		StartCoroutine("AutoCloseFailedPanel");
		
	}
	
	IEnumerator AutoCloseFailedPanel()
	{
		yield return new WaitForSeconds(1.0f);
		if (loadFailedPanel &&  loadFailedPanel.activeSelf)
		{
			loadFailedPanel.SetActive(false);
		}
	}
	
	public void ButtonClick_WatchAD()
	{
		print("Watch AD");
		
		// AdVideoIndex records the provider used last, and each branch skips the provider that
		// matches it, so repeated presses rotate between providers. With both the Unity and iOS
		// controls present and the index at 1, the iOS branch runs and sets the index to 2. If
		// only the last-used provider exists, no ad is shown.
		if (FindObjectOfType(typeof(UnityAds_Control)) && Data_Singleton.AdVideoIndex != 1)
		{
			Data_Singleton.AdVideoIndex = 1;
			UnityAds_Control unityads = (UnityAds_Control)FindObjectOfType(typeof(UnityAds_Control));
			unityads.Show_UnityAds( false );
			
			ShowBlackPanel();
		}else if (FindObjectOfType(typeof(IOSNative_Control)) && Data_Singleton.AdVideoIndex != 2)
		{
			Data_Singleton.AdVideoIndex = 2;
			IOSNative_Control ioscontrol = (IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
			ioscontrol.IOS_StartAds();
			ShowBlackPanel();
		}else if (FindObjectOfType(typeof(Chartboost_Control)) && Data_Singleton.AdVideoIndex != 4)
		{
			Data_Singleton.AdVideoIndex = 4;
			Chartboost_Control chartcontrol = (Chartboost_Control)FindObjectOfType(typeof(Chartboost_Control));
			chartcontrol.ShowRewardedVideo( false );
			ShowBlackPanel();
		}
		
		
		//Google anlytics
		if (FindObjectOfType( typeof(GameManager) ))
		{
			// Tracking runs on every press, whether or not an ad was started.
			GameManager gameMgr = (GameManager)FindObjectOfType( typeof(GameManager) );
			gameMgr.GoogleAnalyticsTracking_PressWatchAds();
		}
	}
	
	public void CloseBlackPanel()
	{
		blackPanel.SetActive(false);
	}
	
	public void ButtonClick_AskFriend()
	{
		print("ask friend");
	}
	
	public void ButtonClick_Close()
	{
		gameObject.SetActive(false);
	}
}
