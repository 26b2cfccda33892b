using UnityEngine;

/// <summary>
/// One "buy lives with diamonds" tier: pay diamondCost diamonds, get lifeGet lives.
/// </summary>
[System.Serializable]
public class Tier_DiamondLife {
    public int diamondCost;
    public int lifeGet;
}
