/*
 * Prepares the main level on Start. It first finds the sign-up and exchange-rate lists, then
 * copies the exchange-rate settings into Singleton_GameCurrency. In the free version it also adds
 * the lives earned while the game was closed, and half a second later decides whether to open the
 * sign-up window. The lucky-draw count is reset whenever the stored play date is not today. A
 * first play also rolls new daily reward icons. All of these steps share state through
 * Singleton_GameCurrency, and each depends on the lists that Inz finds.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
    

public class GameMainLevelControl : MonoBehaviour
{

    /// <summary>
    /// When Cheat is true, the parsed cheatTodayDate replaces the real date in life recovery, the
    /// lucky-draw reset and the sign-up check.
    /// </summary>
    public bool Cheat = false;
    public string cheatTodayDate = "2015/07/19 12:00:00 AM";


    List_SignUp list_signUp;
    List_ExchangeRate list_exchangeRate;
    
    UIPanel_SignUp signUpPanel;

    /// <summary>
    /// Looks up each scene object by type. Later steps read list_signUp and list_exchangeRate
    /// directly, so a missing list fails there with a NullReferenceException.
    /// </summary>
    void Inz()
    {
        list_signUp = (List_SignUp)FindObjectOfType(typeof(List_SignUp));
        list_exchangeRate = (List_ExchangeRate)FindObjectOfType(typeof(List_ExchangeRate));
        signUpPanel = (UIPanel_SignUp)FindObjectOfType(typeof(UIPanel_SignUp));

        if (Singleton_GameCurrency.SignUpDays_ == null)
        {
            // Gives SignUpDays_ one slot per daily reward, but only when it has not been sized
            // yet.
            Singleton_GameCurrency.SignUpDays_ = new int[list_signUp.everyDaySignUp.Length];
        }
    }

    void OnGUI()
    {
    }
    // Use this for initialization
    void Start()
    {
        // Inz must come first, because both Initial methods read the lists it finds.
        Inz();
        InitialSignUpSystem();
        InitialLuckyDrawSystem();
    }

    void InitialSignUpSystem()
    {
        // On a first play, any earlier sign-up state is replaced by a zeroed array.
        if (Singleton_GameCurrency.gameFirstPlay == 0)
        {
            Singleton_GameCurrency.SignUpDays_ = new int[list_signUp.everyDaySignUp.Length];
        }

        #region  Recharge 
        // These settings are copied on every start, before the free-version check below, so they
        // apply in both versions.
        Singleton_GameCurrency.UseLifeSystem = list_exchangeRate.UseLifeSystem;
        Singleton_GameCurrency.secondsPerLife = list_exchangeRate.SecondsPerLife;     
        Singleton_GameCurrency.secondsPerPlay_Cannon = list_exchangeRate.SecondsPerPlay_Cannon; 
        Singleton_GameCurrency.secondsPerPlay_Paukour = list_exchangeRate.SecondsPerPlay_Paukour;
        //New Effect for life 
        Singleton_GameCurrency.maxLife = list_exchangeRate.MaxLife;
        //End 

        ////Get Diamonds for revive
        Singleton_GameCurrency.diamondsForRevive = list_exchangeRate.DiamondsForRevive;
        // End

        //Cost on Infinit Level
        Singleton_GameCurrency.diamondCostOnInfinitLvl = list_exchangeRate.DiamondCostOnInfinitLvl;
        // End

        // Start Infinite Level
        Singleton_GameCurrency.lifeCostOnNormalLvl = list_exchangeRate.LifeCostOnNormalLvl;
        Singleton_GameCurrency.lifeCostOnInfinitLvl = list_exchangeRate.LifeCostOnInfinitLvl;
        // End 

        //LifeMenu Refresh Time
        Singleton_GameCurrency.liftTier = list_exchangeRate.lifeTier;
        // End

        // Set Max force play diamond for infinitlvl
        Singleton_GameCurrency.MaxDiamondCostOnForcePlayInfiniteLevel = list_exchangeRate.MaxDiamondCostForcePlayInfinitLvl;
        // End

        Singleton_GameCurrency.Money_Diamond_Tier = new MoneyDiamondRate[list_exchangeRate.Money_Diamond_Tier.Length];
        // Fills a new array of the same length, element by element.
        for (int i = 0; i < list_exchangeRate.Money_Diamond_Tier.Length; i++)
        {
            Singleton_GameCurrency.Money_Diamond_Tier[i] = list_exchangeRate.Money_Diamond_Tier[i];
        }
        //Set Recharge Sun End
        #endregion Recharge 

        if (GamePlaySingletonData.b_FreeVersion == false)
        {
            // A non-free version stops here and skips both the sign-up popup and offline life
            // recovery.
            return;
        }

        // The coroutine is started by name, so this string must match the method name exactly.
        StartCoroutine("waitToShowSignUp"); //延遲 0.5s，載入 SignUpPanel 中，Button_ReSignUp 的元件。

        #region 离线期间，根据系统时间，累计生命
        DateTime systemNow = Singleton_GameCurrency.systemNow();
        DateTime systemDateTime__BeginTimeForLifeReCover = DateTime.Parse(Singleton_GameCurrency.systemTime_DeadTimeValue);
        if (Cheat)
        {
            systemNow = DateTime.Parse(cheatTodayDate);
        }
        // The cast truncates the seconds before integer division. For example, 1000 seconds
        // elapsed with secondsPerLife 300 gives 3 lives. A secondsPerLife of 0 throws a
        // DivideByZeroException.
        int getLife = (int)systemNow.Subtract(systemDateTime__BeginTimeForLifeReCover).TotalSeconds / Singleton_GameCurrency.secondsPerLife; //用(int)强转，不要用四舍五入。
        // A player already at or above maxLife keeps their current count, even when it is above
        // the cap.
        if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.maxLife)
        {
            //如果一开始就大于 MaxLife，就不进行处理
            return;
        }
        // Adds the earned lives and then clamps the result. With crrtLife 2 and maxLife 5, getLife
        // 3 gives 5, while getLife 10 gives 12, which is cut back to 5.
        Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.crrtLife + getLife;
        if (Singleton_GameCurrency.crrtLife > Singleton_GameCurrency.maxLife)
        {
            Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.maxLife;
        }
        // The new total is saved only when a GameManager is present in the scene.
        if (FindObjectOfType(typeof(GameManager)))
        {
            GameManager gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
            gamemanager.GameServe_SaveCurrency();
        }
        #endregion
    }

    void InitialLuckyDrawSystem()
    {
        // DateTime comparison is exact to the tick, so the stored value must parse to midnight to
        // count as today. Storing DateTime.Today below ensures that a later start on the same day
        // compares equal.
        DateTime LatestPlayLuckyDrawDate = DateTime.Parse(Singleton_GameCurrency.systemTime_PlayLuckyDraw); //上一次，玩 LackyDraw 的时间
        DateTime IOS_Device_TodayDateTime = DateTime.Today; //IOS 目前的时间（年月日）
        if (Cheat)
        {
            IOS_Device_TodayDateTime = DateTime.Parse(cheatTodayDate);
        }

        UI_MainLevel uimainlevel = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));

        // Lukcy Draw
        if (LatestPlayLuckyDrawDate != IOS_Device_TodayDateTime)
        {
            //系统的时间为：05月 12号
            //上一次的玩的时间为：03月 12号
            //说明昨天没有玩 LuckyDraw
            Singleton_GameCurrency.playTimes_LuckyDraw = 0;
            // Resets the count and stores today's date, so the reset happens at most once per day.
            Singleton_GameCurrency.systemTime_PlayLuckyDraw = IOS_Device_TodayDateTime.ToString();
            Singleton_GameCurrency.Rcd_systemTime_PlayLuckyDraw();


        }
    }

    IEnumerator waitToShowSignUp()
    {
       yield return new WaitForSeconds(0.5f);
       // Any exception from the sign-up check is reported through GameManager instead of halting
       // the coroutine.
       try // 这里try了，那找不到bug就不会崩溃。
       {
           WhetherOpenSignUpWindow();
       }
       catch(Exception exception)
       {
           GameManager gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
           gamemanager.GoogleAnalyticsTracking_ErrorReport("SignUp:--", exception.Message, true);
       }
    }
   
    void WhetherOpenSignUpWindow()
    {
        // No sign-up window is opened while the help panel is showing.
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }
        DateTime IOS_Device_TodayDateTime = DateTime.Today;
        DateTime LatestSignupDate;
        if (Cheat)
        {
           IOS_Device_TodayDateTime = DateTime.Parse(cheatTodayDate);
        }

        UI_MainLevel uimainlevel = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
        if (Singleton_GameCurrency.gameFirstPlay == 1)
        {
            // An empty or null value, or this one fixed date, counts as no earlier sign-up. In
            // that case today is stored and the window opens at once.
            if (Singleton_GameCurrency.signUp_LatestDayValue == string.Empty || Singleton_GameCurrency.signUp_LatestDayValue == null || Singleton_GameCurrency.signUp_LatestDayValue == "2015/07/01 12:00:00")
            {
                // 安卓版本解决问题 2015/07/01 12:00:00 这个时间在这里印象安卓版本KingThankYou奖励
                Singleton_GameCurrency.signUp_LatestDayValue = System.DateTime.Today.ToString(); //设置默认值。打开就打开SignUp窗口
                uimainlevel.ButtonClick_OpenSignUp();

            }
            else
            {
                LatestSignupDate = DateTime.Parse(Singleton_GameCurrency.signUp_LatestDayValue);
                // Days counts whole days from the last sign-up to today's midnight. A sign-up
                // yesterday gives 1 and opens the window, while one earlier today gives 0 and does
                // not.
                int distanceInDays = IOS_Device_TodayDateTime.Subtract(LatestSignupDate).Days;
                if (distanceInDays > 0)
                {
                    uimainlevel.ButtonClick_OpenSignUp();
                }
            }
        }
        else if(Singleton_GameCurrency.gameFirstPlay == 0)
        {
            //玩家是第一次打开游戏
            //定制玩家第一次玩的布局
            Singleton_GameCurrency.SignUpDays_ = new int[list_signUp.everyDaySignUp.Length];
            // Records the first day and sets gameFirstPlay to 1, so later starts take the branch
            // above.
            Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion = System.DateTime.Today.ToString();
            Singleton_GameCurrency.gameFirstPlay = 1;
            Singleton_GameCurrency.Rcd_gameFirstPlay();

            GetNewSignUpThing();

            // Looks for the panel again, since it may not have been found when Inz ran.
            if (FindObjectOfType(typeof(UIPanel_SignUp)))
            {
                signUpPanel = (UIPanel_SignUp)FindObjectOfType(typeof(UIPanel_SignUp));
            }
            if (signUpPanel)
            {
                signUpPanel.Button_ReSignUp_ResetAll();
            }
            uimainlevel.ButtonClick_OpenSignUp();
        }
    }

    /// <summary>
    /// For each day, marks the reward as unclaimed and stores an icon name in RewardsName_[i],
    /// which must be at least as long as SignUpDays_. A skill day shows a random pick from that
    /// day's Pick_SkillItem. A currency day shows a fixed sprite name, and a currency type not
    /// listed here keeps the earlier name. The names are saved at the end.
    /// </summary>
    public void GetNewSignUpThing()
    {
        List_ItemSkills itemskillslist = (List_ItemSkills)FindObjectOfType(typeof(List_ItemSkills));
        for (int i = 0; i < Singleton_GameCurrency.SignUpDays_.Length; i++)
        {
            Singleton_GameCurrency.SignUpDays_[i] = 0; //没有领取奖励

            /******** Get NewMistery Prize Icon******/
            if (list_signUp.everyDaySignUp[i].Enable_Get_SkillItem)
            {
                // The integer Range excludes its maximum, so any index of Pick_SkillItem can be
                // chosen. An empty Pick_SkillItem returns 0 and then fails on the index.
                int temp = UnityEngine.Random.Range(0, list_signUp.everyDaySignUp[i].Pick_SkillItem.Length);
                int skillindex = itemskillslist.SwitchEnumNameToIndex(list_signUp.everyDaySignUp[i].Pick_SkillItem[temp].skillenumname);
                Singleton_GameCurrency.RewardsName_[i] = itemskillslist.ItemSkills[skillindex].GetComponent<ItemSkillBase>().ItemSkill_BasicAttribute.Icon.name;
            }
            else
            {
                //表示为货币
                if (list_signUp.everyDaySignUp[i].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Life)
                {
                    Singleton_GameCurrency.RewardsName_[i] = "ZH_082";
                }
                else if (list_signUp.everyDaySignUp[i].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Diamond)
                {
                    Singleton_GameCurrency.RewardsName_[i] = "XJ_11";
                }
                else if (list_signUp.everyDaySignUp[i].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Money)
                {
                    Singleton_GameCurrency.RewardsName_[i] = "XJ_10";
                }
            }
        }
        Singleton_GameCurrency.Rec_RewardsName_();
    }
}
