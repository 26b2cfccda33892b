/*
 * Rebuilds the hard-mode level map from saved progress. Unlocked level buttons are activated, the
 * newest one is given its tween, and hidden-level buttons show either the playable button or a
 * star requirement. Refresh_HardButtons runs on Start and again whenever other code calls it
 * through the static instance.
 */
using UnityEngine;

public class UIMap_HardMode : MonoBehaviour {

	public static UIMap_HardMode instance;

    public GameObject[] Bttn_Lvl_Hard;

    public UIHiddenLevel[] HardLvl_Hidden;

    void Awake()
    {
		// Whichever instance wakes last is the one the static field points to.
		instance = this;
    }
	// Use this for initialization
	void Start () {
        Refresh_HardButtons();
	}

    public void Refresh_HardButtons()
    {  
        // Recomputes the star total here because the hidden-level check below reads StarNum_Hard.
        Data_Singleton.CaculateStarNum_Hard();
        // Index 0 is skipped here.
        for (int i = 1; i < Bttn_Lvl_Hard.Length; i++)
        {
            Bttn_Lvl_Hard[i].SetActive(false);
            Bttn_Lvl_Hard[i].GetComponent<UIPlayTween>().Play(false);
        }

        for (int i = 1; i < HardLvl_Hidden.Length; i++)
        {
            HardLvl_Hidden[i].Bttn_Hidden.SetActive(false);
            HardLvl_Hidden[i].Bttn_Hidden.GetComponent<UIPlayTween>().Play(false);
        }

        #region HardLevel buttons
		// A count of zero leaves only the first button and disables the background collider;
		// negative counts skip both branches.
		if ((Data_Singleton.unlockedLvl_Hard == 0)) {
				if(transform.FindChild("Background").GetComponent<BoxCollider>()){
					transform.FindChild ("Background").GetComponent<BoxCollider>().enabled = false;
				}
				Bttn_Lvl_Hard[0].SetActive(true);
				for (int i = 1; i < Bttn_Lvl_Hard.Length; i++) { 
					Bttn_Lvl_Hard[i].SetActive(false);
				}
        }
        else if (Data_Singleton.unlockedLvl_Hard > 0)
        {
				if(transform.FindChild("Background").GetComponent<BoxCollider>()){
					transform.FindChild("Background").GetComponent<BoxCollider>().enabled = true;
				}
                // Turns on buttons 1 through unlockedLvl_Hard, bounded by the array: a count of 2
                // activates buttons 1 and 2, while button 0 keeps its earlier state.
                for (int i = 0; i < Data_Singleton.unlockedLvl_Hard; i++)
                {
                    if (i < Bttn_Lvl_Hard.Length - 1)
                    {
                        Bttn_Lvl_Hard[i + 1].SetActive(true);
                    }
                }

                if (Data_Singleton.unlockedLvl_Hard < Level_Singleton.maxLevelIndex)
                { 
                    // Index unlockedLvl_Hard is the newest unlocked button; once the count reaches
                    // maxLevelIndex, none is tweened.
                    Bttn_Lvl_Hard[Data_Singleton.unlockedLvl_Hard].GetComponent<UIPlayTween>().Play(true);
                }
           
        }
        #endregion

        for (int i = 0; i < HardLvl_Hidden.Length; i++)
        {
            // Entries whose limitedLevel is above the unlocked count, or any entry while the count
            // is -1, stay hidden.
            if (HardLvl_Hidden[i].limitedLevel <= Data_Singleton.unlockedLvl_Hard && Data_Singleton.unlockedLvl_Hard != -1)
            {
                HardLvl_Hidden[i].Bttn_Hidden.SetActive(true);

                // Enough stars show Button_Hidden; otherwise the label shows the requirement, so
                // limitedStarNum 12 reads x12.
                if (HardLvl_Hidden[i].limitedStarNum <= Data_Singleton.StarNum_Hard)
                {
                    HardLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement").gameObject.SetActive(false);
                    HardLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Button_Hidden").gameObject.SetActive(true);
                }
                else
                {
                    HardLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement").gameObject.SetActive(true);
                    HardLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement/Star_01/Label").GetComponent<UILabel>().text = "x" + HardLvl_Hidden[i].limitedStarNum.ToString();
                    HardLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Button_Hidden").gameObject.SetActive(false);
                }
            }
            else
            {
                HardLvl_Hidden[i].Bttn_Hidden.SetActive(false);
            }
        }

    }
}
