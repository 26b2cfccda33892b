using UnityEngine;
using System.Collections;

/// <summary>
/// The hero's skill: the skill prefab, with its SkillBaseData, that GameManager hands it, and the
/// deployment of a hero or item skill at the hero.
/// </summary>
public class CharacterSkillManager : MonoBehaviour {

    public GameObject skills;

    /// <summary>
    /// Makes at the hero what the skill's attribute groups ask for: the bullet after its delay, for
    /// its exist time; the explosion after its delay, for its exit time; the other effect and sound
    /// at each initial position (or at the hero).
    /// </summary>
    public void DeploySkill(SkillBaseData skill, bool isItemSkill) {
        BulletAttri bullet = skill.BulletAttrbute;
        if (bullet != null && bullet.Need_Bullet && bullet.BulletPrefab) {
            StartCoroutine(SpawnFor(bullet.BulletPrefab, transform.position, bullet.BulletDelayTime, bullet.BulletExistTime));
        }
        ExplorationAttri explore = skill.ExploreAttribute;
        if (explore != null && explore.Need_BulletExplore && explore.BulletExplorePrefab) {
            StartCoroutine(SpawnFor(explore.BulletExplorePrefab, transform.position, explore.ExploreDelayTime, explore.ExploreExitTime));
        }
        OtherAttri other = skill.OtherAttribute;
        if (other != null && other.Need_Other) {
            bool atPositions = other.FollowInitialPos && other.InitialPos != null && other.InitialPos.Length > 0;
            foreach (Vector3 position in atPositions ? System.Array.ConvertAll(other.InitialPos, t => t.position) : new Vector3[] { transform.position }) {
                if (other.Other_VFX_Prefab) Instantiate(other.Other_VFX_Prefab, position, Quaternion.identity);
                if (other.Other_SFX_Prefab) Instantiate(other.Other_SFX_Prefab, position, Quaternion.identity);
            }
        }
    }

    IEnumerator SpawnFor(GameObject prefab, Vector3 position, float delay, float existTime) {
        yield return new WaitForSeconds(delay);
        GameObject made = (GameObject)Instantiate(prefab, position, Quaternion.identity);
        yield return new WaitForSeconds(existTime);
        Destroy(made);
    }
}
