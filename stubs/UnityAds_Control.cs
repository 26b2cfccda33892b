// Stand-in for the Unity Ads SDK's wrapper, kept across scenes: a call prints what it was asked; no ad is shown and
// nothing is rewarded.
using UnityEngine;

public class UnityAds_Control : MonoBehaviour
{
    void Awake() { DontDestroyOnLoad(gameObject); }

    public void Show_UnityAds(bool rewarded) { Debug.Log("[UnityAds] video asked (" + rewarded + "); no ad here"); }
}
