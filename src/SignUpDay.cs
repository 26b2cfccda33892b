using UnityEngine;

/// <summary>
/// One day of the sign-up calendar: a currency, or, when Enable_Get_SkillItem is set, one item
/// picked at random from Pick_SkillItem.
/// </summary>
[System.Serializable]
public class SignUpDay {
    public GameCurrency Currency_SignUp;
    public bool Enable_Get_SkillItem;
    public SkillEnumName[] Pick_SkillItem;
}
