using UnityEngine;

/// <summary>
/// Scene settings of the lives and diamonds economy, copied into Singleton_GameCurrency when the
/// level map starts.
/// </summary>
public class List_ExchangeRate : MonoBehaviour {

    public bool UseLifeSystem;
    public int SecondsPerLife;
    public int SecondsPerPlay_Cannon;
    public int SecondsPerPlay_Paukour;
    public int MaxLife;
    public int DiamondsForRevive;
    public int DiamondCostOnInfinitLvl;
    public int LifeCostOnNormalLvl;
    public int LifeCostOnInfinitLvl;
    public Tier_DiamondLife[] lifeTier;
    public int MaxDiamondCostForcePlayInfinitLvl;
    public MoneyDiamondRate[] Money_Diamond_Tier;
}
