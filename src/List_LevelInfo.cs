using UnityEngine;

/// <summary>
/// Scene list of the levels' help texts, which GameManager copies.
/// </summary>
public class List_LevelInfo : MonoBehaviour {

    public HelpText[] helpText;
}
