/*
 * Keeps level-wide state in static fields and fills them by searching the loaded scene.
 * GetMainPlayer, GetAllChicks and GetMonsters cache GameObjects found by component type, and
 * GetAllChicks copies the main player's MinSpeed onto the other chicks, so GetMainPlayer has to
 * run first. GamePlayStatusRecord resets the see, dying and finished flags each level and polls
 * the cached Monster and AllChicks arrays to update them. FreezeAllScene and
 * Recover_From_FreezeAllScene pause and resume animation under fixed scene paths, and
 * RefreshLanguageUILabel shows one language's labels under a given root.
 */
using UnityEngine;

public class GamePlaySingletonData{

    

    public static GameObject MainPlayer;
    public static CharacterSystem MainPlayerSystem;
    public static Transform theLastCubeInLine;
    /// <summary>
    /// Null means not gathered yet: RefreshSeePlayer rescans when it finds null, and GetAllChicks
    /// sets null again when no CharacterSystem exists in the scene.
    /// </summary>
    public static GameObject[] AllChicks = null;
    /// <summary>
    /// Null means not gathered yet or no Animal_Status in the scene; RefreshSeePlayer keeps calling
    /// GetMonsters until it is filled.
    /// </summary>
    public static GameObject[] Monster = null;
    public static GameObject[] DollChicks;
    public static GameObject[] Bombs;

    /// <summary>
    /// Chooses which scene groups the freeze methods act on, and whether GetMainPlayer sets the
    /// player's MinSpeed from the upgrade table.
    /// </summary>
    public static bool b_normalLevel = true;
    public static bool b_Chick_Dead = false;
    public static bool b_Chick_Dying = false;
    public static bool b_Chick_Dying_InPaukour = false;
    public static bool b_Animal_See_Player = false;
    public static bool b_Animal_See_Doll = false;
    public static bool b_Animal_Top_See_Player = false;
    public static bool b_Animal_Top_See_Doll = false;
    public static bool b_Animal_Had_Seen_Player = false;
    public static bool b_LevelFinished = false;
    public static int[] selectedItemSkillIndex;
    public static bool b_GameTimeInFreeze = false;
    public static GameObject DollChick_SawByAlstair = null;
    public static GameObject DollChick_Alerting = null;

    /// <summary>
    /// Set by GameManagerSpawner.Awake, which starts from the test package name and replaces it
    /// with the first store flag that is set in the PackageConfig.
    /// </summary>
    public static string packageName = null;

    /// <summary>
    /// RefreshLanguageUILabel treats Unknown as ChineseSimplified and stores that back here.
    /// </summary>
    public static SystemLanguage selectedLangue;
    public static Country selectedEnglishCountry;
    public static PackageConfig packageconfig;

    public static string Descrip_NotSeenByAnimal;
    public static string Descrip_AllChick;
    public static string Descrip_AllCoin;
    public static string Descrip_UnlockHardMode;
    public static string Descrip_UnlockHellMode;
    public static string Descrip_UnlockCannonLvl;
    public static string Descrip_UnlockPaukourLvl;

    public static bool b_FreeVersion = false;
    public static bool b_AllowCheatButton = false;

    public static SDKTrigger SDKTrigger;
    public static bool b_cameraZoomIn=false;
    public static bool b_cannonLevel=false;
    public static bool b_paukourLevel=false;

    public static Cannon_Main cannonmain;
    public static OilBucket_Main oilbucketmain;
    public static void GetMainPlayer()
    {
        Data_Singleton.LoadAllOfSingletonData();//加载英雄属性
        PlayerManager mp = (PlayerManager) GameObject.FindObjectOfType (typeof(PlayerManager));
        if(mp)
        {
            MainPlayer = mp.gameObject;
            MainPlayerSystem = MainPlayer.GetComponent<CharacterSystem>();
        }
        // MinSpeed is read from the hero's move-speed upgrade table, indexed by the saved level.
        // For example, a saved Level_MoveSpeed of 2 gives MoveSpeed_[2].Value. This happens only
        // when a player was found and the level is a normal one.
        if(Data_Singleton.LevelOfHeroInfo!=null)
        {
            if(MainPlayer && b_normalLevel)
                MainPlayer.GetComponent<CharacterStatus>().MinSpeed = MainPlayerSystem.ChrUpgradableAttri.MoveSpeed_[Data_Singleton.LevelOfHeroInfo[MainPlayerSystem.HeroIndex].Level_MoveSpeed].Value;
        }
        if(GameObject.FindObjectOfType(typeof(GameManager)))
        {
            GameManager gb = (GameManager)GameObject.FindObjectOfType (typeof(GameManager));
            // Passes the player's English name to the GameManager's tracking call, which needs
            // MainPlayerSystem to be set.
            gb.GoogleAnalyticsTracking_LevelName(MainPlayerSystem.ChrBaseAttri.Name_ENG);
        }

    }

    public static void GetAllChicks()
    {
        if(GameObject.FindObjectOfType(typeof(CharacterSystem)))
        {
            // Returns every CharacterSystem in the scene, the main player included, and the array
            // is rebuilt on each call.
            CharacterSystem[] chr = (CharacterSystem[]) GameObject.FindObjectsOfType (typeof(CharacterSystem));
            AllChicks = new GameObject[chr.Length];
            for(int i=0;i<chr.Length;i++)
            {
                AllChicks[i] = chr[i].gameObject;
                // Every chick except the main player gets the player's MinSpeed, so all of them
                // move at the same floor speed. MainPlayer has to be assigned first.
                if(MainPlayer != AllChicks[i] && AllChicks[i]!=null)
                {
                    AllChicks[i].GetComponent<CharacterStatus>().MinSpeed = MainPlayer.GetComponent<CharacterStatus>().MinSpeed;
                }
            }
        }else
        {
            AllChicks = null;
        }
    }

    public static void GetMonsters()
    {
        if(GameObject.FindObjectOfType(typeof(Animal_Status)))
        {
            Animal_Status[] chr = (Animal_Status[]) GameObject.FindObjectsOfType (typeof(Animal_Status));
            Monster = new GameObject[chr.Length];
            for(int i=0;i<chr.Length;i++)
            {
                Monster[i] = chr[i].gameObject;
            }
        }else
        {
            Monster = null;
        }
    }
    //getdollchick
    public static void GetDollChicks() {
        // Clearing first means a scene with no DollChick tags leaves null rather than the previous
        // array.
        DollChicks = null;
        if(GameObject.FindGameObjectWithTag("DollChick") != null) {
            DollChicks = GameObject.FindGameObjectsWithTag("DollChick");
        } 
    }
    //getbomb in scene
    public static void GetBombsInScene() {
        // Bombs ends up either null or a non-empty array, never an empty one.
        if(GameObject.FindGameObjectWithTag("Bomb") != null) {
            Bombs = GameObject.FindGameObjectsWithTag("Bomb");
        } else {
            Bombs = null;
        }
    }
    //冻结或者重置感应对象
    public static void FreezeOrReset_AllMonster(){
        // Clears each animal's sight of the chick and the doll and applies ApplyDizzy(60). Entries
        // that were destroyed, or that lack Animal_Status, are skipped.
        if(Monster != null && Monster.Length!=0)
        {
            for(int i = 0; i<Monster.Length; i++)
            {
                if(Monster[i] != null && Monster[i].GetComponent<Animal_Status>())
                {
                    Animal_Status an = Monster[i].GetComponent<Animal_Status>();

                    an.b_ISeeChick = false;
                    an.b_ISeeDoll = false;
                    an.ApplyDizzy(60);
                }
            }
        }
    }

    //刷新语言本地显示----------
    public static void RefreshLanguageUILabel(Transform root){

        // Defaulting Unknown ensures that one language's label set is shown.
        if(GamePlaySingletonData.selectedLangue == SystemLanguage.Unknown)
            GamePlaySingletonData.selectedLangue = SystemLanguage.ChineseSimplified;

        // includeInactive is not passed, so labels on GameObjects that are already inactive are
        // not returned.
        UILabel[] uilabels = root.GetComponentsInChildren<UILabel>();
        for(int i=0; i<uilabels.Length;i++)
        {
            // Labels are matched by exact GameObject name. Other labels are left alone, and any
            // language other than these four changes nothing.
            if(GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified)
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
            else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English)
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
            else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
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
            else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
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
    //暂停场景里的所有动效---------
    public static void FreezeAllScene(){	
        // This local Transform hides the static Monster array inside this method.
        Transform Monster = null;
        Transform Props = null;

        // Normal levels freeze both the Monster and Props groups. Other levels freeze only
        // GamePlay/Arts, which is held in the Monster local.
        if(b_normalLevel){
            if(GameObject.Find("GamePlay/Monster"))
            {
                Monster = GameObject.Find("GamePlay/Monster").transform;
            }
            
            if(GameObject.Find("GamePlay/Props"))
            {
                Props = GameObject.Find("GamePlay/Props").transform;  
            }
        }
        else{
            if(GameObject.Find("GamePlay/Arts"))
            {
                Monster = GameObject.Find("GamePlay/Arts").transform;
            }
        }

        if(Monster)
        {
            Animator[] _anims = Monster.GetComponentsInChildren<Animator>();
            if(_anims!=null)
            {
                for(int i=0; i<_anims.Length;i++)
                {
                    // Stopping an Animator by setting its speed to 0 keeps its current pose.
                    if(_anims[i].speed!=0)
                    {
                        _anims[i].speed =0f;
                    }
                }
            }

            ParticleSystem[] _partsys = Monster.GetComponentsInChildren<ParticleSystem>();
            if(_partsys !=null)
            {
                for(int i=0; i<_partsys.Length;i++)
                {
                    // Only playing systems are paused, and the recover method restarts only paused
                    // ones, so systems that were stopped before the freeze stay stopped.
                    if(_partsys[i].isPlaying)
                    {
                        _partsys[i].Pause();
                    }
                }
            }
        }

        if(Props)
        {
            Animator[] _anims = Props.GetComponentsInChildren<Animator>();
            if(_anims!=null)
            {
                for(int i=0; i<_anims.Length;i++)
                {
                    if(_anims[i].speed!=0)
                    {
                        _anims[i].speed =0f;
                    }                
                }
            }
            
            ParticleSystem[] _partsys = Props.GetComponentsInChildren<ParticleSystem>();
            if(_partsys !=null)
            {
                for(int i=0; i<_partsys.Length;i++)
                {
                    if(_partsys[i].isPlaying)
                    {
                        _partsys[i].Pause();
                    }
                }
            }
        }

        // Expects a UI_StaticTop in the scene in order to show the hourglass effect.
        UI_StaticTop ust = (UI_StaticTop) GameObject.FindObjectOfType (typeof(UI_StaticTop));
        ust.Show_VFX_HourGlass();

    }

    public static void Recover_From_FreezeAllScene()
    {
        Transform Monster = null;
        Transform Props = null;
        
        // Uses the same group lookup as FreezeAllScene, so both methods act on the same objects as
        // long as b_normalLevel has not changed in between.
        if(b_normalLevel){
            if(GameObject.Find("GamePlay/Monster"))
            {
                Monster = GameObject.Find("GamePlay/Monster").transform;
            }
            
            if(GameObject.Find("GamePlay/Props"))
            {
                Props = GameObject.Find("GamePlay/Props").transform;  
            }
        }
        else{
            if(GameObject.Find("GamePlay/Arts"))
            {
                Monster = GameObject.Find("GamePlay/Arts").transform;
            }
        }
        
        if(Monster)
        {
            Animator[] _anims = Monster.GetComponentsInChildren<Animator>();
            if(_anims!=null)
            {
                for(int i=0; i<_anims.Length;i++)
                {
                    // Every Animator is set to speed 1 whatever its speed was before the freeze;
                    // for example, one running at 0.5 comes back at 1.
                    _anims[i].speed =1f;
                }
            }
            
            ParticleSystem[] _partsys = Monster.GetComponentsInChildren<ParticleSystem>();
            if(_partsys !=null)
            {
                for(int i=0; i<_partsys.Length;i++)
                {
                    // Only systems paused by FreezeAllScene are restarted, which keeps systems
                    // that were stopped before the freeze stopped.
                    if(_partsys[i].isPaused)
                    {
                        _partsys[i].Play();
                    }
                }
            }
        }
        
        if(Props)
        {
            Animator[] _anims = Props.GetComponentsInChildren<Animator>();
            if(_anims!=null)
            {
                for(int i=0; i<_anims.Length;i++)
                {
                    _anims[i].speed =1f;
                }
            }
            
            ParticleSystem[] _partsys = Props.GetComponentsInChildren<ParticleSystem>();
            if(_partsys !=null)
            {
                for(int i=0; i<_partsys.Length;i++)
                {
                    if(_partsys[i].isPaused)
                    {
                        _partsys[i].Play();
                    }
                }
            }
        }

        UI_StaticTop ust = (UI_StaticTop) GameObject.FindObjectOfType (typeof(UI_StaticTop));
        // Expects a UI_StaticTop in the scene, just as FreezeAllScene does.
        ust.Hide_VFX_HourGlass();
        
    }

    public static bool _b_whetherCountTime = false;
    public static int MaxDiamondCost_ReviveInInfinitLvl;
}
