/*
 * Rebuilds the hell-mode level map from saved progress. Buttons up to the unlocked count are made
 * active, the newest one starts its tween, and each hidden level shows its button or its star
 * requirement once its level is reached. Refresh_HellButtons runs on Start and can be called again
 * through the static instance.
 */
using UnityEngine;

public class UIMap_HellMode : MonoBehaviour {

	public static UIMap_HellMode instance;

    public GameObject[] Bttn_Lvl_Hell;
    public UIHiddenLevel[] HellLvl_Hidden;

    void Awake()
    {
		// Points the static field at this component; a later Awake from another instance replaces
		// it.
		instance = this;
    }

	// Use this for initialization
	void Start () {
        Refresh_HellButtons();
	}

    public void Refresh_HellButtons()
    {
        // Recomputes the star total here because the hidden-level check below reads StarNum_Hell.
        Data_Singleton.CaculateStarNum_Hell();
        // Index 0 is skipped here.
        for (int i = 1; i < Bttn_Lvl_Hell.Length; i++)
        {
            Bttn_Lvl_Hell[i].SetActive(false);
            Bttn_Lvl_Hell[i].GetComponent<UIPlayTween>().Play(false);
        }

        for (int i = 1; i < HellLvl_Hidden.Length; i++)
        {
            HellLvl_Hidden[i].Bttn_Hidden.SetActive(false);
            HellLvl_Hidden[i].Bttn_Hidden.GetComponent<UIPlayTween>().Play(false);
        }

        #region HellLevel buttons
		// With no hell levels unlocked, only button 0 stays visible and the background collider is
		// disabled; a negative count runs neither branch.
		if ((Data_Singleton.unlockedLvl_Hell == 0)) {
				if(transform.FindChild("Background").GetComponent<BoxCollider>()){
					transform.FindChild ("Background").GetComponent<BoxCollider>().enabled = false;
				}
				Bttn_Lvl_Hell[0].SetActive(true);
				for (int i = 1; i < Bttn_Lvl_Hell.Length; i++) { 
					Bttn_Lvl_Hell[i].SetActive(false);
				}
        }
        else if (Data_Singleton.unlockedLvl_Hell > 0)
        {
				if(transform.FindChild("Background").GetComponent<BoxCollider>()){
					transform.FindChild("Background").GetComponent<BoxCollider>().enabled = true;
				}
                // Each unlocked level turns on the button after it, up to the array end:
                // unlockedLvl_Hell = 4 activates buttons 1 to 4.
                for (int i = 0; i < Data_Singleton.unlockedLvl_Hell; i++)
                {
                    if (i < Bttn_Lvl_Hell.Length - 1)
                    {
                        Bttn_Lvl_Hell[i + 1].SetActive(true);
                    }
                }

                if (Data_Singleton.unlockedLvl_Hell < Level_Singleton.maxLevelIndex)
                { 
                    // Tweens the most recently unlocked button, skipped once the count reaches
                    // maxLevelIndex.
                    Bttn_Lvl_Hell[Data_Singleton.unlockedLvl_Hell].GetComponent<UIPlayTween>().Play(true);
                }
           
        }
        #endregion

        for (int i = 0; i < HellLvl_Hidden.Length; i++)
        {
            // The -1 check keeps every hidden entry off while the count is -1, even one with a
            // negative limitedLevel.
            if (HellLvl_Hidden[i].limitedLevel <= Data_Singleton.unlockedLvl_Hell && Data_Singleton.unlockedLvl_Hell != -1)
            {
                HellLvl_Hidden[i].Bttn_Hidden.SetActive(true);

                // Short of the star total, the button stays off and the label shows the target,
                // such as x30 for limitedStarNum 30.
                if (HellLvl_Hidden[i].limitedStarNum <= Data_Singleton.StarNum_Hell)
                {
                    HellLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement").gameObject.SetActive(false);
                    HellLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Button_Hidden").gameObject.SetActive(true);
                }
                else
                {
                    HellLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement").gameObject.SetActive(true);
                    HellLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Star_Requirement/Star_01/Label").GetComponent<UILabel>().text = "x" + HellLvl_Hidden[i].limitedStarNum.ToString();
                    HellLvl_Hidden[i].Bttn_Hidden.transform.FindChild("Button_Hidden").gameObject.SetActive(false);
                }
            }
            else
            {
                HellLvl_Hidden[i].Bttn_Hidden.SetActive(false);
            }
        }

    }
}
