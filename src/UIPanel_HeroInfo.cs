using UnityEngine;

/// <summary>
/// The hero panel: the selected hero's name, model, upgrade levels and whether it is unlocked.
/// </summary>
public class UIPanel_HeroInfo : MonoBehaviour {

    public UILabel Label_Name;
    public UILabel Label_Levels;
    public GameObject Locked;
    public UIPanel_HeroObjects HeroObjects;

    public void InzAndRefreshThisHero() {
        GameManager gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
        int hero = Data_Singleton.selectedHeroIndex;
        BaseAttribute attribute = gamemanager.Characters[hero].GetComponent<CharacterSystem>().ChrBaseAttri;
        Label_Name.text = GamePlaySingletonData.selectedLangue == SystemLanguage.English ? attribute.Name_ENG
            : GamePlaySingletonData.selectedLangue == SystemLanguage.Thai ? attribute.Name_Thai
            : GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese ? attribute.Name_Vitname
            : attribute.Name_CHN;
        LevelOfHero levels = Data_Singleton.LevelOfHeroInfo[hero];
        Label_Levels.text = levels.Level_MoveSpeed + "/" + levels.Level_CoolDown + "/" + levels.Level_SkillPower;
        Locked.SetActive(Data_Singleton.HeroUnlocked[hero] != 1);
        HeroObjects.ShowChick(attribute.Name_System);
    }

    /// <summary>
    /// Opens the panel on the selected hero, as the map's hero button does.
    /// </summary>
    public void Bttn_OpenHeroInfo() {
        gameObject.SetActive(true);
        InzAndRefreshThisHero();
        PlayUIAnimation(true);
    }

    /// <summary>
    /// Plays the panel's tweens forward when it opens, backward when it closes.
    /// </summary>
    public void PlayUIAnimation(bool forward) {
        foreach (UITweener tween in GetComponentsInChildren<UITweener>()) {
            tween.Play(forward);
        }
    }
}
