using UnityEngine;

/// <summary>
/// Inspector switches: which SDK objects the spawner makes, and whether Game Center is used.
/// </summary>
[System.Serializable]
public class SDKTrigger {
    public bool b_Everyplay;
    public bool b_IOSNative;
    public bool b_UnityAds;
    public bool b_Chartboost;
}
