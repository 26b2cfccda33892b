using UnityEngine;

/// <summary>
/// One hero of List_Character: its names and icons, upgrade tables, skill and unlock price.
/// </summary>
[System.Serializable]
public class CharacterInfo {
    public BaseAttribute ChrBaseAttri;
    public UpgradableAttribute ChrAttri;
    public CharacterSkills ChrSkills;
    public CurrencyCost ChrUnlockCost;
}
