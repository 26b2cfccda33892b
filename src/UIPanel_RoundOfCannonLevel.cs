/*
 * Shows the in-run status text for the two reward levels and a level-up banner. Start caches the
 * label and the banner and hides the banner. Update rewrites the label every frame from
 * GamePlaySingletonData flags: rounds left and best round for the cannon level, current and best
 * distance for the other. ShowLevelUpUI can work only after Start has assigned the banner.
 */
using UnityEngine;

public class UIPanel_RoundOfCannonLevel : MonoBehaviour {
	
	UILabel label_round;
	
	GameObject levelUp;
	// Use this for initialization
	void Start ()
	{
		label_round = transform.FindChild("Label").GetComponent<UILabel>();
		levelUp = transform.FindChild("Label_LevelUp").gameObject;
		levelUp.SetActive( false );
	}
	
	/// <summary>
	/// Replays every tweener under the banner from the beginning and plays its AudioSource if one
	/// is attached, so each level-up animates again.
	/// </summary>
	public void ShowLevelUpUI()
	{
		levelUp.SetActive( true );
		UITweener [] panelTweener = levelUp.transform.GetComponentsInChildren<UITweener>();
		
		foreach (UITweener tweener in panelTweener)
		{
			tweener.ResetToBeginning();
			tweener.Play();
		}
		
		if (levelUp.transform.GetComponent<AudioSource>())
			levelUp.transform.GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		//if bonus is on,show the timmer
		if (GamePlaySingletonData.b_cannonLevel)
		{
			// Rounds left is the target minus the current round: with a target of 10 and a current
			// round of 3, 7 is shown.
			int i_leftCounter = GamePlaySingletonData.cannonmain.levelBase.targetRoundPerLevel - GamePlaySingletonData.cannonmain.levelBase.currentRound;
			// Thai and Vietnamese reuse the English text; any other language leaves the label's
			// previous text in place.
			if ( GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified )
			{
				label_round.text = "剩余次数: " + i_leftCounter.ToString() + "\n" + "历史最高:" + Data_Singleton.MaxRound_Cannon.ToString();
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English)
			{
				label_round.text = "LeftRounds: " + i_leftCounter.ToString() + "\n" + "Highest:" + Data_Singleton.MaxRound_Cannon.ToString();
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
			{
				label_round.text = "LeftRounds: " + i_leftCounter.ToString() + "\n" + "Highest:" + Data_Singleton.MaxRound_Cannon.ToString();
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
			{
				label_round.text = "LeftRounds: " + i_leftCounter.ToString() + "\n" + "Highest:" + Data_Singleton.MaxRound_Cannon.ToString();
			}
		}else if (GamePlaySingletonData.b_paukourLevel)
		{
			if ( GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified )
			{
				label_round.text = "距离: " + RewardsLevel_Base.currentDistance.ToString() + "\n" + " 历史最高:" + Data_Singleton.MaxDistance_Paukour.ToString();
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English)
			{
				label_round.text = "Distance: " + RewardsLevel_Base.currentDistance.ToString() + "\n" + "Highest:" + Data_Singleton.MaxDistance_Paukour.ToString();
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
			{
				label_round.text = "Distance: " + RewardsLevel_Base.currentDistance.ToString() + "\n" + "Highest:" + Data_Singleton.MaxDistance_Paukour.ToString();
			}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
			{
				label_round.text = "Distance: " + RewardsLevel_Base.currentDistance.ToString() + "\n" + "Highest:" + Data_Singleton.MaxDistance_Paukour.ToString();
			}
		}
	}
}
