using UnityEngine;

/// <summary>
/// Inspector data: one tier of the money-for-diamonds exchange. The scripts only hold it; none reads into it.
/// </summary>
[System.Serializable]
public class MoneyDiamondRate {
}
