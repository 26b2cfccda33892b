using UnityEngine;

/// <summary>
/// The shop panel.
/// </summary>
public class UIPanel_Shop : MonoBehaviour {
}
