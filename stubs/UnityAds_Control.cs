// Stand-in for the Unity Ads SDK's wrapper: a call prints what it was asked; no ad is shown and
// nothing is rewarded.
using UnityEngine;

public class UnityAds_Control : MonoBehaviour
{
    public void Show_UnityAds(bool rewarded) { Debug.Log("[UnityAds] video asked (" + rewarded + "); no ad here"); }
}
