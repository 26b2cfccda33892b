/*
 * Serializable group of explore settings: a prefab, delay and exit times, a collision shape and
 * on/off flags.
 */
using UnityEngine;

[System.Serializable] 
public class ExplorationAttri {

	public GameObject BulletExplorePrefab;
	public float ExploreDelayTime;
	public float ExploreExitTime;
	
	public CollisionShape CollisionShape;

	public bool Need_BulletExplore = true;
	public bool ExplorePrefabAddCollider = true;
}
