using UnityEngine;

public class GameManagerSpawner : MonoBehaviour {

    public GameObject gamamanger;
    #region About Free Version , Test Version
    public bool b_FreeVersion = true;

    #if GooglePlay_InstallPackageTest || UNITY_EDITOR
    public bool b_AllowCheatButton = true;
    #else
    public bool b_AllowCheatButton = false;
    #endif
    #endregion
    public bool b_CheatVersion;
    public SystemLanguage langue_Sel;
    public Country EnglishCountry_Sel;

    public PackageConfig packageConfig;
    public SDKTrigger SdkTrigger;

    public GameObject SDK_GoogleIAP;
    public GameObject SDK_AseanDCB;
    public GameObject SDK_GoogleAnylitics;
    public GameObject SDK_Appsflyer;
    public GameObject SDK_Everyplay;
    public GameObject SDK_GoogleMobileAds;
    public GameObject SDK_IOSNative;
    public GameObject SDK_UnityAds;
    public GameObject SDK_Fackbook;
    public GameObject SDK_Vungle;
    public GameObject SDK_Chartboost;
    public GameObject SDK_FacebookSocial;

    AppsFlyerTrackerCallbacks appsflyer;

    private string countryName = null;

    private void DetecePlatform(){
        packageConfig.Package4googlePlay = false;
        packageConfig.Package4telkomsel = false;
        packageConfig.Package49apps = false;
        packageConfig.Package4mobomart = false;
        packageConfig.Package4aptoide = false;

        Debug.Log("android平台");
        test="android平台       ";

    }
    string test=string.Empty;
    void Awake(){	
        if(!FindObjectOfType(typeof(GameManager))){
                Instantiate(gamamanger, transform.position, Quaternion.identity) ; 
        }
        else
        {
            GameManager gb = (GameManager)FindObjectOfType (typeof(GameManager));
            gb.Get_All_Hero_Info_On_GameOpen();
        }

        GamePlaySingletonData.selectedLangue = langue_Sel;
        GamePlaySingletonData.selectedEnglishCountry = EnglishCountry_Sel;
        GamePlaySingletonData.b_FreeVersion = b_FreeVersion;
        GamePlaySingletonData.b_AllowCheatButton = b_AllowCheatButton;
        GamePlaySingletonData.SDKTrigger = SdkTrigger;
        GamePlaySingletonData.packageName = packageConfig.PackageName_Test;

        if(packageConfig.Package4googlePlay)
        {
            GamePlaySingletonData.packageName =      packageConfig.PackageName_GooglePlay;
        }else if(packageConfig.Package49apps)
        {
            GamePlaySingletonData.packageName =      packageConfig.PackageName_9Apps;
        }else if(packageConfig.Package4telkomsel){
            GamePlaySingletonData.packageName =      packageConfig.PackageName_Telkomsel;	
        }else if(packageConfig.Package4aptoide){
            GamePlaySingletonData.packageName =      packageConfig.PackageName_Aptoide;	
        }else if(packageConfig.Package4mobomart){
            GamePlaySingletonData.packageName =      packageConfig.PackageName_MoboMart;	
        }

        GamePlaySingletonData.packageconfig = packageConfig;


        if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified)
        {
            UI_MainLevel mp = (UI_MainLevel) FindObjectOfType (typeof(UI_MainLevel));
            UILabel[] uilabels = mp.transform.GetComponentsInChildren<UILabel>();
            for(int i=0; i<uilabels.Length;i++)
            {
                if(uilabels[i].name=="Label_CHN")
                { 
                    uilabels[i].gameObject.SetActive(true);
                }else if(uilabels[i].name=="Label_ENG")
                {
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_Thai")
                {
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_Vitnam")
                {
                    uilabels[i].gameObject.SetActive(false);
                }       
            }
        }
        else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English)
        {
            UI_MainLevel mp = (UI_MainLevel) FindObjectOfType (typeof(UI_MainLevel));
            UILabel[] uilabels = mp.transform.GetComponentsInChildren<UILabel>();
            for(int i=0; i<uilabels.Length;i++)
            {
                if(uilabels[i].name=="Label_CHN")
                { 
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_ENG")
                {
                    uilabels[i].gameObject.SetActive(true);
                }else if(uilabels[i].name=="Label_Thai")
                {
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_Vitnam")
                {
                    uilabels[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
        {
            UI_MainLevel mp = (UI_MainLevel) FindObjectOfType (typeof(UI_MainLevel));
            UILabel[] uilabels = mp.transform.GetComponentsInChildren<UILabel>();
            for(int i=0; i<uilabels.Length;i++)
            {
                if(uilabels[i].name=="Label_CHN")
                { 
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_ENG")
                {
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_Thai")
                {
                    uilabels[i].gameObject.SetActive(true);
                }else if(uilabels[i].name=="Label_Vitnam")
                {
                    uilabels[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
        {
            UI_MainLevel mp = (UI_MainLevel) FindObjectOfType (typeof(UI_MainLevel));
            UILabel[] uilabels = mp.transform.GetComponentsInChildren<UILabel>();
            for(int i=0; i<uilabels.Length;i++)
            {
                if(uilabels[i].name=="Label_CHN")
                { 
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_ENG")
                {
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_Thai")
                {
                    uilabels[i].gameObject.SetActive(false);
                }else if(uilabels[i].name=="Label_Vitnam")
                {
                    uilabels[i].gameObject.SetActive(true);
                }
            }
        }


    }

    private void OnGUI()
    {
    }

   
    private void GetCountryName(){    
  
    }

    void Start(){
        if(SdkTrigger.b_Everyplay && !FindObjectOfType(typeof(EveryPlay_Control)) && SDK_Everyplay !=null)
        {
            Instantiate(SDK_Everyplay);
        }
        if(SdkTrigger.b_IOSNative && !FindObjectOfType(typeof(IOSNative_Control)) && SDK_IOSNative !=null)
        {
            Instantiate(SDK_IOSNative);
        }

        if(SdkTrigger.b_UnityAds && !FindObjectOfType(typeof(UnityAds_Control)) && SDK_UnityAds !=null)
        {
            Instantiate(SDK_UnityAds);
        }

        if(SdkTrigger.b_Chartboost && !FindObjectOfType(typeof(Chartboost_Control)) && SDK_Chartboost !=null)
        {
            Instantiate(SDK_Chartboost);
        }

        if(FindObjectOfType(typeof(Chartboost_Control)) && Data_Singleton.AdInterstitialIndex!= 0)
        {
            Data_Singleton.AdInterstitialIndex =0;
            Chartboost_Control cc = (Chartboost_Control)FindObjectOfType (typeof(Chartboost_Control));
            cc.ShowInterstitial();
        }

    }
}
