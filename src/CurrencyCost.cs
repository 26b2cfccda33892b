using UnityEngine;

/// <summary>
/// Holds one diamond price and one coin price per market, plus an unsuffixed pair.
/// </summary>
[System.Serializable]
//花费的货币
public class CurrencyCost {


    /// <summary>
    /// An unset price stays 0 after loading, which reads the same as a free item.
    /// </summary>
    public int DiamondCost;                 //钻石花费
    public int CoinCost;                   //金币花费
    public int DiamondCost_CHN;           //钻石花费
    public int CoinCost_CHN;              //金币花费
    public int DiamondCost_ENG;           //钻石花费
    public int CoinCost_ENG;              //金币花费
    public int DiamondCost_Mal;           //钻石花费
    public int CoinCost_Mal;              //金币花费
    public int DiamondCost_Ind;           //钻石花费
    public int CoinCost_Ind;              //金币花费
    public int DiamondCost_Phi;           //钻石花费
    public int CoinCost_Phi;              //金币花费
    public int DiamondCost_Thai;          //钻石花费
    public int CoinCost_Thai;             //金币花费
    public int DiamondCost_Vit;           //钻石花费
    public int CoinCost_Vit;              //金币花费
    /// <summary>
    /// Unity matches saved values by field name, so renaming any of these loses stored prices.
    /// </summary>
    public int DiamondCost_Singapore;     //钻石花费
    public int CoinCost_Singapore;        //金币花费
 }
