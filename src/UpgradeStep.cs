using UnityEngine;

/// <summary>
/// One level of an upgrade table: its price and the stat it gives (Value for speed and cool-down,
/// Number for skill power).
/// </summary>
[System.Serializable]
public class UpgradeStep {
    public CurrencyCost Cost;
    public float Value;
    public int Number;
}
