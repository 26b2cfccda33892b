// Stand-in for the iOS native SDK's wrapper (Game Center and ads), kept across scenes: each call prints what it was
// asked; nothing is sent or shown.
using UnityEngine;

public class IOSNative_Control : MonoBehaviour
{
    void Awake() { DontDestroyOnLoad(gameObject); }

    public void IOS_ShowAchievement() { Debug.Log("[GameCenter] show achievements"); }

    public void IOS_ShowLeaderboard() { Debug.Log("[GameCenter] show leaderboards"); }

    public void IOS_SubmitAchievement(int percent, string achievementId) { Debug.Log("[GameCenter] achievement " + achievementId + " at " + percent + "%"); }

    public void IOS_SubmitLeaderboard(int score, string leaderboardId) { Debug.Log("[GameCenter] leaderboard " + leaderboardId + " score " + score); }

    public void IOS_StartAds() { Debug.Log("[iAd] ad asked; no ad here"); }
}
