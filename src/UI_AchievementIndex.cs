/*
 * Holds a row's achievement index, written by UI_AchievementControl and read on claim.
 */
using UnityEngine;

public class UI_AchievementIndex : MonoBehaviour {

	public int index = 0;
	
}
