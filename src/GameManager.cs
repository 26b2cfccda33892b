/*
 * Builds the game's runtime catalog of heroes, item skills and help texts, and saves player
 * progress. Start runs the three loaders in order: heroes, then items, then help text. The hero
 * loader loads each hero prefab, copies its attributes, skill object and regional prices onto it,
 * raises the shared levels in Data_Singleton.LevelOfHeroInfo to each hero's starting level, and
 * then saves those levels. Each GameServe_Save method encodes one part of the static
 * Data_Singleton or Singleton_GameCurrency state as an "&key=value" fragment and sends it with
 * Data_Singleton.uid through a ServeLogin in the scene. When no ServeLogin exists, most of them
 * fall back to a matching DataSave.Rcd_ call.
 */
using UnityEngine;
public class GameManager : MonoBehaviour {
	public int[]                       Fake_ItemSkill_Index;
	public int[]                       Fake_ItemSkill_Number;
	/// <summary>
	/// Loaded hero prefabs, indexed by each hero's ChrBaseAttri.Index rather than by its position
	/// in List_Character, so slot n holds the hero whose Index is n.
	/// </summary>
	public GameObject[]                Characters;
	/// <summary>
	/// Item skill objects taken from List_ItemSkills, in that list's order;
	/// InitialCostBaseOnDifferentCountry writes regional prices onto the ItemSkillBase component of
	/// each one.
	/// </summary>
	public GameObject[]                ItemSkills;
    List_Character                     characters_List;
    List_Skill                         skill_List;
    List_ItemSkills                    itemSkill_List;
    List_LevelInfo                     levelInfo_List;
    /// <summary>
    /// Copy of List_LevelInfo.helpText made at startup; if no List_LevelInfo is found, this keeps
    /// whatever array the Inspector assigned.
    /// </summary>
    public HelpText[]                  helpText;
    AppsFlyerTrackerCallbacks          appsflyer;
    /// <summary>
    /// Cached at Start but the save methods below do not read it; each one looks up ServeLogin
    /// again at the moment it runs.
    /// </summary>
    ServeLogin                         serve;
	/// <summary>
	/// Order matters: the hero loader must run first, because it fills
	/// Data_Singleton.LevelOfHeroInfo and then saves it; the item loader must run before any item
	/// prices are read.
	/// </summary>
	void Start () 
    {
        // Keeps this object alive across scene loads, so the loaded catalog and the save methods
        // stay available after the first scene.
        DontDestroyOnLoad(this.gameObject);
        // The field checks skip the scene search when a reference is already set; otherwise the
        // first matching component in the loaded scenes is taken, or the field stays null if there
        // is none.
        if (!appsflyer && FindObjectOfType(typeof(AppsFlyerTrackerCallbacks)))
        {
            appsflyer = ((AppsFlyerTrackerCallbacks)FindObjectOfType(typeof(AppsFlyerTrackerCallbacks)));
        }
        if (!serve && FindObjectOfType(typeof(ServeLogin)))
        {
            serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
        }
        // Needs List_Character and List_Skill to be in the scene at this point; if List_Character
        // is missing, the method does nothing, including the skill-status save.
        Get_All_Hero_Info_On_GameOpen();
        Get_All_Item_Info_On_GameOpen();
        Get_All_HelpText_On_GameOpen();
	}
    /// <summary>
    /// Copies each element reference from List_LevelInfo.helpText into a new array of the same
    /// length. The result shares HelpText objects with the list but is a separate array.
    /// </summary>
    void Get_All_HelpText_On_GameOpen()
    {
        if (FindObjectOfType(typeof(List_LevelInfo)))
        {
            levelInfo_List = ((List_LevelInfo)FindObjectOfType(typeof(List_LevelInfo)));
            // The new array's length always equals the source length, so a source with zero
            // entries leaves helpText empty rather than null.
            helpText = new HelpText[levelInfo_List.helpText.Length];
            for (int i = 0; i < helpText.Length; i++)
            {
                helpText[i] = levelInfo_List.helpText[i];
            }
        }
    }
    /// <summary>
    /// For each slot 0..N-1, where N is the number of List_Character entries, finds the entry whose
    /// Index equals the slot. It loads that entry's prefab from Resources, copies its base and
    /// upgradable attributes, and links the main skill object. It lifts the stored levels to the
    /// entry's starting level and applies the region's prices. Finally it saves the skill levels.
    /// </summary>
    public void Get_All_Hero_Info_On_GameOpen()
    {
        if (FindObjectOfType(typeof(List_Character)))
        {
            characters_List = ((List_Character)FindObjectOfType(typeof(List_Character)));
            // skill_List is only set here; if no List_Skill exists it stays null, and the
            // SwitchEnumNameToIndex call further down relies on it.
            if (FindObjectOfType(typeof(List_Skill)))
            {
                skill_List = ((List_Skill)FindObjectOfType(typeof(List_Skill)));
            }
            // The level array is created only once, with one element per hero. If it already
            // exists, for example from a load, it is reused as is, and its length must be at least
            // the number of heroes, because it is indexed by slot below.
            if (Data_Singleton.LevelOfHeroInfo == null)
            {
                Data_Singleton.LevelOfHeroInfo = new LevelOfHero[characters_List.Characters.Length];
            }
            // The array is rebuilt on every call, so any prefabs assigned in the Inspector are
            // replaced.
            Characters = new GameObject[characters_List.Characters.Length];
            for (int character = 0; character < Characters.Length; character++)
            {
                // Linear search for the entry whose Index matches this slot. If no entry matches,
                // i stays 0 and the first entry is used for this slot. Example: entries with Index
                // 2,0,1 put entry 1 into slot 0, entry 2 into slot 1 and entry 0 into slot 2.
                int i = 0;
                for (int J = 0; J < characters_List.Characters.Length; J++)
                {
                    if (character == characters_List.Characters[J].ChrBaseAttri.Index)
                    {
                        i = J;
                        break;
                    }
                }
                // Loads by the entry's Name_System path under a Resources folder. A missing asset,
                // or one that is not a GameObject, gives null here, and the configuration block
                // below is skipped for this slot.
                Characters[character] = Resources.Load(characters_List.Characters[i].ChrBaseAttri.Name_System) as GameObject;
                // Converts the main skill's enum name to a position in skill_List.AllOfSkills.
                // This runs before the prefab null check, so it happens even when the prefab
                // failed to load.
                int j = skill_List.SwitchEnumNameToIndex(characters_List.Characters[i].ChrSkills.MainSkillName.skillenumname);
                // All writes below go to the loaded prefab asset, not to a scene instance, so
                // anything instantiated from Characters[slot] later carries these values.
                if (Characters[character])
                {
                    // The prefab must have a CharacterSystem component; the assignments that
                    // follow use it directly.
                    CharacterSystem chr = Characters[character].GetComponent<CharacterSystem>();

                    // Assigns the base and upgradable attribute objects from the list entry. The
                    // loops below then copy the per-level MoveSpeed_, CoolDown_ and SkillPower_
                    // entries one by one from the same source.
                    chr.ChrBaseAttri = characters_List.Characters[i].ChrBaseAttri;
                    chr.ChrUpgradableAttri = characters_List.Characters[i].ChrAttri;
                    chr.HeroIndex = characters_List.Characters[i].ChrBaseAttri.Index;
                    // This loop is bounded by the source array's length, while the next two are
                    // bounded by the destination's. For the indexing to stay in range, the two
                    // arrays must be the same length.
                    for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                    {
                        chr.ChrUpgradableAttri.MoveSpeed_[j1] = characters_List.Characters[i].ChrAttri.MoveSpeed_[j1];
                    }
                    // Copies the cooldown entries for each upgrade level.
                    for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                    {
                        chr.ChrUpgradableAttri.CoolDown_[j2] = characters_List.Characters[i].ChrAttri.CoolDown_[j2];
                    }
                    // Copies the skill power entries for each upgrade level.
                    for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                    {
                        chr.ChrUpgradableAttri.SkillPower_[j3] = characters_List.Characters[i].ChrAttri.SkillPower_[j3];
                    }
                    // Each of the three stored levels is raised to at least the hero's
                    // initialLevel and never lowered. Example: initialLevel 1 with stored levels
                    // 0, 4 and 1 gives 1, 4 and 1. These are the values GameServe_SaveSkillStatus
                    // sends at the end.
                    if (Data_Singleton.LevelOfHeroInfo[character].Level_MoveSpeed < characters_List.Characters[i].ChrAttri.initialLevel)
                    {
                        Data_Singleton.LevelOfHeroInfo[character].Level_MoveSpeed = characters_List.Characters[i].ChrAttri.initialLevel;
                    }
                    if (Data_Singleton.LevelOfHeroInfo[character].Level_CoolDown < characters_List.Characters[i].ChrAttri.initialLevel)
                    {
                        Data_Singleton.LevelOfHeroInfo[character].Level_CoolDown = characters_List.Characters[i].ChrAttri.initialLevel;
                    }
                    if (Data_Singleton.LevelOfHeroInfo[character].Level_SkillPower < characters_List.Characters[i].ChrAttri.initialLevel)
                    {
                        Data_Singleton.LevelOfHeroInfo[character].Level_SkillPower = characters_List.Characters[i].ChrAttri.initialLevel;
                    }
                    // Links the main skill only when the entry at that position is not null;
                    // otherwise the prefab keeps its existing skills reference.
                    if (skill_List.AllOfSkills[j])
                    {
                        // The prefab must also carry a CharacterSkillManager; its skills field
                        // receives the GameObject of the matched skill.
                        Characters[character].GetComponent<CharacterSkillManager>().skills = skill_List.AllOfSkills[j].gameObject;
                    }
                    // Chooses regional prices from the selected language. The unlock cost is
                    // written onto the List_Character entry, while the three upgrade cost arrays
                    // are written onto the prefab's component. For a language other than the four
                    // handled here, no branch runs and DiamondCost and CoinCost keep their
                    // previous values.
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified)
                    {
                        // Copies the _CHN variants into the active DiamondCost and CoinCost fields
                        // that the rest of the game reads.
                        characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_CHN;
                        characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_CHN;
                        // Upgrade costs are set per level. The bound comes from the list entry's
                        // MoveSpeed_ length, as in the copy loop above.
                        for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                        {
                            chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_CHN;
                            chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_CHN;
                        }
                        for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                        {
                            chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_CHN;
                            chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_CHN;
                        }
                        for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                        {
                            chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_CHN;
                            chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_CHN;
                        }
                    }
                    else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
                    {
                        // For English, the country picks the price set: Malaysia, Philippines,
                        // Indonesia and Singapore each have their own fields, and any other
                        // country falls through to the _ENG fields.
                        if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
                        {
                            // Malaysian prices, applied to the unlock cost and to every upgrade
                            // level of the three attributes.
                            characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_Mal;
                            characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_Mal;
                            for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                            {
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_Mal;
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_Mal;
                            }
                            for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                            {
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_Mal;
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_Mal;
                            }
                            for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                            {
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_Mal;
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_Mal;
                            }
                        }
                        else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
                        {
                            // Philippine prices, written to the same targets as the other
                            // branches.
                            characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_Phi;
                            characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_Phi;
                            for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                            {
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_Phi;
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_Phi;
                            }
                            for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                            {
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_Phi;
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_Phi;
                            }
                            for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                            {
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_Phi;
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_Phi;
                            }
                        }
                        else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
                        {
                            // Indonesian prices, written to the same targets as the other
                            // branches.
                            characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_Ind;
                            characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_Ind;
                            for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                            {
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_Ind;
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_Ind;
                            }
                            for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                            {
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_Ind;
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_Ind;
                            }
                            for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                            {
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_Ind;
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_Ind;
                            }
                        }
                        else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
                        {
                            // Singapore prices, written to the same targets as the other branches.
                            characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_Singapore;
                            characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_Singapore;
                            for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                            {
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_Singapore;
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_Singapore;
                            }
                            for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                            {
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_Singapore;
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_Singapore;
                            }
                            for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                            {
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_Singapore;
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_Singapore;
                            }
                        }
                        else
                        {
                            // Default English prices, used for any country not matched above,
                            // including an unset one.
                            characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_ENG;
                            characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_ENG;
                            for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                            {
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_ENG;
                                chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_ENG;
                            }
                            for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                            {
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_ENG;
                                chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_ENG;
                            }
                            for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                            {
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_ENG;
                                chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_ENG;
                            }
                        }
                    }
                    else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
                    {
                        // Thai prices for the unlock cost and for every upgrade level.
                        characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_Thai;
                        characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_Thai;
                        for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                        {
                            chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_Thai;
                            chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_Thai;
                        }
                        for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                        {
                            chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_Thai;
                            chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_Thai;
                        }
                        for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                        {
                            chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_Thai;
                            chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_Thai;
                        }
                    }
                    else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
                    {
                        // Vietnamese prices for the unlock cost and for every upgrade level.
                        characters_List.Characters[i].ChrUnlockCost.DiamondCost = characters_List.Characters[i].ChrUnlockCost.DiamondCost_Vit;
                        characters_List.Characters[i].ChrUnlockCost.CoinCost = characters_List.Characters[i].ChrUnlockCost.CoinCost_Vit;
                        for (int j1 = 0; j1 < characters_List.Characters[i].ChrAttri.MoveSpeed_.Length; j1++)
                        {
                            chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.DiamondCost_Vit;
                            chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost = chr.ChrUpgradableAttri.MoveSpeed_[j1].Cost.CoinCost_Vit;
                        }
                        for (int j2 = 0; j2 < chr.ChrUpgradableAttri.CoolDown_.Length; j2++)
                        {
                            chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.DiamondCost_Vit;
                            chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost = chr.ChrUpgradableAttri.CoolDown_[j2].Cost.CoinCost_Vit;
                        }
                        for (int j3 = 0; j3 < chr.ChrUpgradableAttri.SkillPower_.Length; j3++)
                        {
                            chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.DiamondCost_Vit;
                            chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost = chr.ChrUpgradableAttri.SkillPower_[j3].Cost.CoinCost_Vit;
                        }
                    }
                }
            }
            // Runs once after all slots are processed, so the saved levels include every increase
            // to initialLevel made above.
            GameServe_SaveSkillStatus();
        }
    }
    /// <summary>
    /// Writes each item skill's active DiamondCost and CoinCost from the regional fields, using the
    /// same language and country rules as the hero prices. Each ItemSkills entry must have an
    /// ItemSkillBase component. Languages other than the four handled here leave the active costs
    /// unchanged.
    /// </summary>
    void InitialCostBaseOnDifferentCountry()
    {
        // Iterates whatever ItemSkills holds at this point: either the array just built from
        // List_ItemSkills, or the Inspector's array if that build was skipped.
        for (int i = 0; i < ItemSkills.Length; i++)
        {
            ItemSkillBase item = ItemSkills[i].GetComponent<ItemSkillBase>();
            // Example: with ChineseSimplified selected, an item whose DiamondCost_CHN is 20 ends
            // up with DiamondCost 20, whatever value it held before.
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.ChineseSimplified)
            {
                item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_CHN;
                item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_CHN;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
            {
                // For English, Malaysia, Philippines, Indonesia and Singapore each have their own
                // fields, and any other country uses _ENG.
                if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
                {
                    item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_Mal;
                    item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_Mal;
                }
                else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
                {
                    item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_Phi;
                    item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_Phi;
                }
                else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
                {
                    item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_Ind;
                    item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_Ind;
                }
                else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
                {
                    item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_Singapore;
                    item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_Singapore;
                }
                else
                {
                    item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_ENG;
                    item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_ENG;
                }
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
            {
                item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_Thai;
                item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_Thai;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
            {
                item.ItemSkill_Cost.DiamondCost = item.ItemSkill_Cost.DiamondCost_Vit;
                item.ItemSkill_Cost.CoinCost = item.ItemSkill_Cost.CoinCost_Vit;
            }
        }
    }
    /// <summary>
    /// Builds ItemSkills from List_ItemSkills, then applies regional prices. The build is gated on
    /// a List_Character being present, not on List_ItemSkills.
    /// </summary>
    void Get_All_Item_Info_On_GameOpen()
    {
        if (FindObjectOfType(typeof(List_Character)))
        {
            if (FindObjectOfType(typeof(List_ItemSkills)))
            {
                // itemSkill_List is only set when a List_ItemSkills is found; the next line reads
                // its ItemSkills array.
                itemSkill_List = ((List_ItemSkills)FindObjectOfType(typeof(List_ItemSkills)));
            }
            // A new array with one slot per list entry, holding each entry's GameObject in list
            // order.
            ItemSkills = new GameObject[itemSkill_List.ItemSkills.Length];
            for (int i = 0; i < ItemSkills.Length; i++)
            {
                ItemSkills[i] =  itemSkill_List.ItemSkills[i].gameObject;
            }
        }
        // Runs even when the build above was skipped, so prices are still applied to whatever
        // ItemSkills already holds.
        InitialCostBaseOnDifferentCountry();
    }

    public void GoogleAnalyticsTracking_LevelName(string heroname)
    {
    }
    public void GoogleAnalyticsTracking_PressWatchAds()
    {
    }
    public void GoogleAnalyticsTracking_WatchedAds()
    {
    }
    public void GoogleAnalyticsTracking_DeadInLvl()
    {
    }
    public void GoogleAnalyticsTracking_LeaveInLvl()
    {
    }
    public void GoogleAnalyticsTracking_ReviveInLvl()
    {
    }
    public void GoogleAnalyticsTracking_UsedHeroSkillInLvl(string heroName)
    {
    }
    public void GoogleAnalyticsTracking_UsedItemSkillInLvl(string itemName)
    {
    }
    public void GoogleAnalyticsTracking_PurchasedDiamond(int cost, string country, string currencycode)
    {
    }
    public void GoogleAnalyticsTracking_PressPurchaseDiamondButton(int cost, string country)
    {
    }
    public void GoogleAnalyticsTracking_PurchasedCoin(int cost, string country)
    {
    }
    public void GoogleAnalyticsTracking_PressPurchasecoinButton(int cost, string country)
    {
    }
    public void GoogleAnalyticsTracking_ErrorReport(string title, string des, bool isFatal)
    {
    }








    /// <summary>
    /// Sends life, coin and diamond as one comma-separated value, in that order. Example: life 5,
    /// coin 120, diamond 30 gives "&amp;crrtCurrency=5,120,30".
    /// </summary>
    public void GameServe_SaveCurrency()
    {
        // Every save method uses the same pattern: if a ServeLogin is in the scene, it sends the
        // data to the server; otherwise it records the same state locally through the matching
        // DataSave.Rcd_ method.
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "&crrtCurrency=" + Singleton_GameCurrency.crrtLife.ToString() + "," + Singleton_GameCurrency.crrtCoin.ToString() + "," + Singleton_GameCurrency.crrtDiamond.ToString();
            // The fragment is passed along with Data_Singleton.uid; this method does not wait for
            // or check the result of the call.
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_crrtCurrency();
        }
    }
    /// <summary>
    /// Encodes each hero's three levels as "move,cooldown,power", with heroes separated by "*".
    /// Example: two heroes with levels (1,2,3) and (4,1,1) give "&amp;SkillStatus=1,2,3*4,1,1".
    /// </summary>
    public void GameServe_SaveSkillStatus()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            // The value is built by repeated string concatenation. If the level array is empty,
            // the result is "&SkillStatus=" with no value.
            string value = "";
            //SkillStatus
            for (int i = 0; i < Data_Singleton.LevelOfHeroInfo.Length; i++)
            {
                // Each hero adds exactly three fields, so the position of a group after splitting
                // on "*" is the hero's slot index.
                string hero = Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed.ToString() + "," + Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown.ToString() + "," + Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower.ToString();
                // A separator is added after every element except the last, so the encoded value
                // never has a trailing "*".
                if (i < Data_Singleton.LevelOfHeroInfo.Length - 1)
                {
                    hero += "*";
                }
                value += hero;
            }
            // The key prefix is added only after the loop, which keeps the separator logic above
            // free of special cases.
            value = "&SkillStatus=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            // Local fallback when no ServeLogin is present; the encoding shown above applies only
            // to the server path.
            DataSave.Rcd_SkillStatus();
        }
    }
    /// <summary>
    /// Sends Data_Singleton.HeroUnlocked as one comma-separated list, one element per hero in array
    /// order. Example: three elements a, b and c give "&amp;HeroStatus=a,b,c".
    /// </summary>
    public void GameServe_SaveHeroStatus()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //HeroStatus
            for (int i = 0; i < Data_Singleton.HeroUnlocked.Length; i++)
            {
                // Each element is written with its default ToString text.
                string hero = Data_Singleton.HeroUnlocked[i].ToString();
                // The comma goes after every element except the last.
                if (i < Data_Singleton.HeroUnlocked.Length - 1)
                {
                    hero += ",";
                }
                value += hero;
            }
            value = "&HeroStatus=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_HeroStatus();
        }
    }
    /// <summary>
    /// Sends Data_Singleton.itemSkillNumber as one comma-separated list, in array order. Example:
    /// counts 2, 0 and 5 give "&amp;ItemStatus=2,0,5".
    /// </summary>
    public void GameServe_SaveItemStatus()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //ItemStatus
            for (int i = 0; i < Data_Singleton.itemSkillNumber.Length; i++)
            {
                // Each count is written with its default ToString text; an empty array gives
                // "&ItemStatus=".
                string item = Data_Singleton.itemSkillNumber[i].ToString();
                if (i < Data_Singleton.itemSkillNumber.Length - 1)
                {
                    item += ",";
                }
                value += item;
            }
            value = "&ItemStatus=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_ItemStatus();
        }
    }
    /// <summary>
    /// Sends the literal text "now" rather than a local clock value, so any time recorded with this
    /// key comes from outside the client.
    /// </summary>
    public void GameServe_SaveDeathTime()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            // The value is fixed; the "&deathTime=" prefix is added on the next line.
            string value = "now";
            //deathTime
            value = "&deathTime=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            // Local fallback; whatever time it records is decided by DataSave, not here.
            DataSave.Rcd_deathTime();
        }
    }
    /// <summary>
    /// Same pattern as the death time: the literal "now" under the key cannonTime.
    /// </summary>
    public void GameServe_SaveCannonTime()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "now";
            //cannonTime
            value = "&cannonTime=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_cannonTime();
        }
    }
    /// <summary>
    /// Same pattern under the key parkourTime, with the literal "now".
    /// </summary>
    public void GameServe_SaveParkourTime()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "now";
            value = "&parkourTime=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_parkourTime();
        }
    }
    /// <summary>
    /// Sends the fixed fragment "&amp;signupTime=now" when a ServeLogin exists; otherwise it
    /// records the sign-up time locally.
    /// </summary>
    public void GameServe_SaveSignUpTime()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            // The key and the literal "now" are written as a single constant here.
            string value = "&signupTime=now";
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_signupTime();
        }
    }
    /// <summary>
    /// Sends Singleton_GameCurrency.SignedDays as one number. Example: 3 signed days give
    /// "&amp;signedDays=3".
    /// </summary>
    public void GameServe_SaveSignedDays()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "&signedDays=" + Singleton_GameCurrency.SignedDays.ToString();
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_signedDays();
        }
    }
    /// <summary>
    /// Sends the three normal-mode unlock values in the order easy, hard, hell. Example: 7, 2 and 0
    /// give "&amp;unlocklevelnormal=7,2,0".
    /// </summary>
    public void GameServe_SaveUnlockLevelNormal()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            // The order of the values is fixed; whatever reads this key must expect the same
            // order.
            string value = Data_Singleton.unlockedLvl_Easy.ToString() + "," + Data_Singleton.unlockedLvl_Hard.ToString() + "," + Data_Singleton.unlockedLvl_Hell.ToString();
            value = "&unlocklevelnormal=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_unlocklevelnormal();
        }
    }
    /// <summary>
    /// Sends Data_Singleton.unlockedLvl_EasyHidden as a comma list, one element per hidden easy
    /// level, in array order.
    /// </summary>
    public void GameServe_SaveUnlockLevelHiddenEasy()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            // The comma goes after every element except the last; an empty array gives
            // "&unlocklevelhiddeneasy=".
            for (int i = 0; i < Data_Singleton.unlockedLvl_EasyHidden.Length; i++)
            {
                string hero = Data_Singleton.unlockedLvl_EasyHidden[i].ToString();
                if (i < Data_Singleton.unlockedLvl_EasyHidden.Length - 1)
                {
                    hero += ",";
                }
                value += hero;
            }
            value = "&unlocklevelhiddeneasy=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_unlocklevelhiddeneasy();
        }
    }
    /// <summary>
    /// Sends Data_Singleton.unlockedLvl_HardHidden in the same comma-list format, under the key
    /// unlocklevelhiddenhard.
    /// </summary>
    public void GameServe_SaveUnlockLevelHiddenHard()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            for (int i = 0; i < Data_Singleton.unlockedLvl_HardHidden.Length; i++)
            {
                string hero = Data_Singleton.unlockedLvl_HardHidden[i].ToString();
                if (i < Data_Singleton.unlockedLvl_HardHidden.Length - 1)
                {
                    hero += ",";
                }
                value += hero;
            }
            value = "&unlocklevelhiddenhard=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_unlocklevelhiddenhard();
        }
    }
    /// <summary>
    /// Sends Data_Singleton.unlockedLvl_HellHidden in the same comma-list format, under the key
    /// unlocklevelhiddenhell.
    /// </summary>
    public void GameServe_SaveUnlockLevelHiddenHell()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            for (int i = 0; i < Data_Singleton.unlockedLvl_HellHidden.Length; i++)
            {
                string hero = Data_Singleton.unlockedLvl_HellHidden[i].ToString();
                if (i < Data_Singleton.unlockedLvl_HellHidden.Length - 1)
                {
                    hero += ",";
                }
                value += hero;
            }
            value = "&unlocklevelhiddenhell=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_unlocklevelhiddenhell();
        }
    }
    /// <summary>
    /// Encodes the three star arrays for normal easy levels: the a, b and c arrays, each
    /// comma-separated and joined with "*". Example: a=[3,2], b=[1,0], c=[2,2] give
    /// "&amp;StarStatusEasyNormal=3,2*1,0*2,2".
    /// </summary>
    public void GameServe_SaveStarStatusEasyNormal()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //StarStatus
            for (int i = 0; i < Data_Singleton.Star_a_Lvls_Easy.Length; i++)
            {
                string star = Data_Singleton.Star_a_Lvls_Easy[i].ToString();
                if (i < Data_Singleton.Star_a_Lvls_Easy.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            // This separator is added even when an array is empty, so the value always has exactly
            // two "*", and empty arrays give "**".
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_b_Lvls_Easy.Length; i++)
            {
                string star = Data_Singleton.Star_b_Lvls_Easy[i].ToString();
                if (i < Data_Singleton.Star_b_Lvls_Easy.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            // The second separator keeps the c array in third position after splitting on "*".
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_c_Lvls_Easy.Length; i++)
            {
                string star = Data_Singleton.Star_c_Lvls_Easy[i].ToString();
                if (i < Data_Singleton.Star_c_Lvls_Easy.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            // The key prefix is added last, after all three arrays are joined.
            value = "&StarStatusEasyNormal=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_StarStatusEasyNormal();
        }
    }
    /// <summary>
    /// Same three-part a*b*c encoding, built from the normal hard-level star arrays, under the key
    /// StarStatusHardNormal.
    /// </summary>
    public void GameServe_SaveStarStatusHardNormal()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //StarStatus
            for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hard.Length; i++)
            {
                string star = Data_Singleton.Star_a_Lvls_Hard[i].ToString();
                if (i < Data_Singleton.Star_a_Lvls_Hard.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hard.Length; i++)
            {
                string star = Data_Singleton.Star_b_Lvls_Hard[i].ToString();
                if (i < Data_Singleton.Star_b_Lvls_Hard.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hard.Length; i++)
            {
                string star = Data_Singleton.Star_c_Lvls_Hard[i].ToString();
                if (i < Data_Singleton.Star_c_Lvls_Hard.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value = "&StarStatusHardNormal=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_StarStatusHardNormal();
        }
    }
    /// <summary>
    /// Same three-part encoding, built from the normal hell-level star arrays, under the key
    /// StarStatusHellNormal.
    /// </summary>
    public void GameServe_SaveStarStatusHellNormal()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //StarStatus
            for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hell.Length; i++)
            {
                string star = Data_Singleton.Star_a_Lvls_Hell[i].ToString();
                if (i < Data_Singleton.Star_a_Lvls_Hell.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hell.Length; i++)
            {
                string star = Data_Singleton.Star_b_Lvls_Hell[i].ToString();
                if (i < Data_Singleton.Star_b_Lvls_Hell.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hell.Length; i++)
            {
                string star = Data_Singleton.Star_c_Lvls_Hell[i].ToString();
                if (i < Data_Singleton.Star_c_Lvls_Hell.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value = "&StarStatusHellNormal=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_StarStatusHellNormal();
        }
    }
    /// <summary>
    /// Same three-part encoding, built from the hidden easy-level star arrays, under the key
    /// StarStatusEasyHidden.
    /// </summary>
    public void GameServe_SaveStarStatusEasyHidden()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //StarStatus
            for (int i = 0; i < Data_Singleton.Star_a_Lvls_Easy_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_a_Lvls_Easy_Hidden[i].ToString();
                if (i < Data_Singleton.Star_a_Lvls_Easy_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_b_Lvls_Easy_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_b_Lvls_Easy_Hidden[i].ToString();
                if (i < Data_Singleton.Star_b_Lvls_Easy_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_c_Lvls_Easy_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_c_Lvls_Easy_Hidden[i].ToString();
                if (i < Data_Singleton.Star_c_Lvls_Easy_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value = "&StarStatusEasyHidden=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_StarStatusEasyHidden();
        }
    }
    /// <summary>
    /// Same three-part encoding, built from the hidden hard-level star arrays, under the key
    /// StarStatusHardHidden.
    /// </summary>
    public void GameServe_SaveStarStatusHardHidden()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //StarStatus
            for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hard_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_a_Lvls_Hard_Hidden[i].ToString();
                if (i < Data_Singleton.Star_a_Lvls_Hard_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hard_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_b_Lvls_Hard_Hidden[i].ToString();
                if (i < Data_Singleton.Star_b_Lvls_Hard_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hard_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_c_Lvls_Hard_Hidden[i].ToString();
                if (i < Data_Singleton.Star_c_Lvls_Hard_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value = "&StarStatusHardHidden=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_StarStatusHardHidden();
        }
    }
    /// <summary>
    /// Same three-part encoding, built from the hidden hell-level star arrays, under the key
    /// StarStatusHellHidden.
    /// </summary>
    public void GameServe_SaveStarStatusHellHidden()
    {
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            string value = "";
            //StarStatus
            for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hell_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_a_Lvls_Hell_Hidden[i].ToString();
                if (i < Data_Singleton.Star_a_Lvls_Hell_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hell_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_b_Lvls_Hell_Hidden[i].ToString();
                if (i < Data_Singleton.Star_b_Lvls_Hell_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value += "*";
            for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hell_Hidden.Length; i++)
            {
                string star = Data_Singleton.Star_c_Lvls_Hell_Hidden[i].ToString();
                if (i < Data_Singleton.Star_c_Lvls_Hell_Hidden.Length - 1)
                {
                    star += ",";
                }
                value += star;
            }
            value = "&StarStatusHellHidden=" + value;
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
        else
        {
            DataSave.Rcd_StarStatusHellHidden();
        }
    }
    /// <summary>
    /// Records today's date in memory first, then tells the server with the literal "now". Unlike
    /// the other save methods, it has no DataSave fallback, so without a ServeLogin only the
    /// in-memory value changes.
    /// </summary>
    public void GameServe_SaveForcePlayCannonDate()
    {
        // DateTime.Today is the local date at midnight, and ToString formats it with the current
        // culture, so the text format depends on the device's settings.
        Singleton_GameCurrency.lastPlayCannonDateValue = System.DateTime.Today.ToString();
        // The server call happens only when a ServeLogin is found; the local date above is set in
        // both cases.
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            //LastDayForcePlay
            string value = "&lastDateForcePlayCannon=" + "now";
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
    }
    /// <summary>
    /// Same as the cannon version, but for parkour: it sets lastPlayParkourDateValue to today's
    /// date and sends the literal "now" under lastDateForcePlayParkour.
    /// </summary>
    public void GameServe_SaveForcePlayParkourDate()
    {
        // Uses the same culture-dependent local date text as the cannon date.
        Singleton_GameCurrency.lastPlayParkourDateValue = System.DateTime.Today.ToString();
        if (FindObjectOfType(typeof(ServeLogin)))
        {
            ServeLogin serve = ((ServeLogin)FindObjectOfType(typeof(ServeLogin)));
            //LastDayForcePlay
            string value = "&lastDateForcePlayParkour=" + "now";
            serve.ConnectGameServe_SaveGamePlayData(Data_Singleton.uid, value);
        }
    }


}
