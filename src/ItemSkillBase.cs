/*
 * Inspector-set data for one skill item: attributes, cost, cooldown, power.
 */
using UnityEngine;

public class ItemSkillBase : MonoBehaviour {
    public BaseAttribute ItemSkill_BasicAttribute;
    public CurrencyCost ItemSkill_Cost;
    public float CoolDown;
    public SkillPowerInfo SkillPower;
}
