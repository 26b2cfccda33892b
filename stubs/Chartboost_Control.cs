// Stand-in for the Chartboost ad SDK's wrapper, kept across scenes: each call prints what it was asked; no ad is shown
// and nothing is rewarded.
using UnityEngine;

public class Chartboost_Control : MonoBehaviour
{
    void Awake() { DontDestroyOnLoad(gameObject); }

    public void ShowInterstitial() { Debug.Log("[Chartboost] interstitial asked; no ad here"); }

    public void ShowRewardedVideo(bool rewarded) { Debug.Log("[Chartboost] rewarded video asked (" + rewarded + "); no ad here"); }
}
