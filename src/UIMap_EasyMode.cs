/*
 * Rebuilds the easy-mode level map from saved progress. Level buttons up to the unlocked count
 * become active, and the newest one gets its tween. Hidden-level buttons appear once their level
 * is reached and show either the button or its star requirement. Refresh_EasyButtons runs on Start
 * and can be called again through the static instance.
 */
using UnityEngine;

public class UIMap_EasyMode : MonoBehaviour {

	public static UIMap_EasyMode instance;

    public GameObject[] Bttn_Lvl_Easy;

    public UIHiddenLevel[] EasyLvl_Hidden;

    void Awake()
    {
		// The last instance to wake is the one other code reaches.
		instance = this; 
    }

	// Use this for initialization
	void Start () {
        Refresh_EasyButtons();
	}

    public void Refresh_EasyButtons()
    {
        // StarNum_Easy is read by the hidden-level check below, so it is recomputed first.
        Data_Singleton.CaculateStarNum_Easy();

        // Button 0 is not reset here; it keeps whatever state it already had.
        for (int i = 1; i < Bttn_Lvl_Easy.Length; i++)
        {
            Bttn_Lvl_Easy[i].SetActive(false);
            Bttn_Lvl_Easy[i].GetComponent<UIPlayTween>().Play(false);
        }

        for (int i = 1; i < EasyLvl_Hidden.Length; i++)
        { 
            EasyLvl_Hidden[i].Bttn_Hidden.SetActive(false);
            EasyLvl_Hidden[i].Bttn_Hidden.GetComponent<UIPlayTween>().Play(false);
        }

        #region easyLevel buttons
		// With nothing unlocked, only the first button shows and the background collider is turned
		// off; a negative count matches neither branch.
		if ((Data_Singleton.unlockedLvl_Easy == 0)) {
				if(transform.FindChild("Background").GetComponent<BoxCollider>()){
					transform.FindChild ("Background").GetComponent<BoxCollider>().enabled = false;
				}
				Bttn_Lvl_Easy[0].SetActive(true);
				for (int i = 1; i < Bttn_Lvl_Easy.Length; i++) { 
					Bttn_Lvl_Easy[i].SetActive(false);
				}

        }
        else if (Data_Singleton.unlockedLvl_Easy > 0)
        {
				if(transform.FindChild("Background").GetComponent<BoxCollider>()){
					transform.FindChild("Background").GetComponent<BoxCollider>().enabled = true;
				}
                // Buttons 1 to unlockedLvl_Easy turn on, stopping at the array end:
                // unlockedLvl_Easy = 3 activates buttons 1, 2 and 3.
                for (int i = 0; i < Data_Singleton.unlockedLvl_Easy; i++)
                {
                    if (i < Bttn_Lvl_Easy.Length - 1)
                    {
                        Bttn_Lvl_Easy[i + 1].SetActive(true);
                    }
                }

                if (Data_Singleton.unlockedLvl_Easy < Level_Singleton.maxLevelIndex)
                { 
                    // Plays on the button at the unlocked count, which is the newest one; with the
                    // count at maxLevelIndex or above, no tween plays.
                    Bttn_Lvl_Easy[Data_Singleton.unlockedLvl_Easy].GetComponent<UIPlayTween>().Play(true);
                }
           
        }
        #endregion

        for (int i = 0; i < EasyLvl_Hidden.Length; i++)
        {
            // A hidden level appears once its limitedLevel is reached; with limitedStarNum 20 and
            // 15 stars, its requirement label reads x20.
            if (EasyLvl_Hidden[i].limitedLevel <= Data_Singleton.unlockedLvl_Easy && Data_Singleton.unlockedLvl_Easy != -1)
            {
                EasyLvl_Hidden[i].Bttn_Hidden.SetActive(true);
              
				if (EasyLvl_Hidden[i].limitedStarNum <= Data_Singleton.StarNum_Easy)
                {
                    EasyLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement").gameObject.SetActive(false);
                    EasyLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Button_Hidden").gameObject.SetActive(true);
                }
                else
                {
                    EasyLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement").gameObject.SetActive(true);
                    EasyLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement/Star_01/Label").GetComponent<UILabel>().text = "x" + EasyLvl_Hidden[i].limitedStarNum.ToString();
                    EasyLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Button_Hidden").gameObject.SetActive(false);
                } 
            }
            else
            {
                EasyLvl_Hidden[i].Bttn_Hidden.SetActive(false); 
            }
        }

    }
}

/// <summary>
/// Inspector-set entry pairing a hidden-level button with the unlocked level and star total it
/// needs.
/// </summary>
[System.Serializable]
public class UIHiddenLevel
{ 
    public GameObject Bttn_Hidden;
    public int limitedLevel;
    public int limitedStarNum;
}
