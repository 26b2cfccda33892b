/*
 * Inspector component gathering one skill's name, trigger condition and core effect with its
 * bullet, explore and other setting groups.
 */
using UnityEngine;

public class SkillBaseData : MonoBehaviour {

	public SkillEnumName Select_SkillEnumName;
	public TriggerConditions TriggerCondition;
	public SkillCoreEffect skillCoreEffect;

	public BulletAttri BulletAttrbute;
	public ExplorationAttri ExploreAttribute;
	public OtherAttri OtherAttribute;

	/// <summary>
	/// Divider strings that show as labelled separators between the groups in the inspector.
	/// </summary>
	public string ____________________Bullet = "----------------- Bullet -----------------";
	public string ____________________Explore = "----------------- Explore -----------------";
	public string ____________________Other = "---------------- Other ----------------------";
}
