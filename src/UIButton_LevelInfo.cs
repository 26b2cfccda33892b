using UnityEngine;

/// <summary>
/// Holds a level button's mode and index. It has no behaviour of its own.
/// </summary>
public class UIButton_LevelInfo : MonoBehaviour {


	public int LevelMode;

	public int LevelIndex;

	// Use this for initialization
	void Start () {
	
	}
	
}
