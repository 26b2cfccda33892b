using UnityEngine;

/// <summary>
/// The hero's skill: the skill prefab, with its SkillBaseData, that GameManager hands it.
/// </summary>
public class CharacterSkillManager : MonoBehaviour {

    public GameObject skills;
}
