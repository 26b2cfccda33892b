// Stand-in for the AppsFlyer analytics SDK's callback object: the game only looks it up.
using UnityEngine;

public class AppsFlyerTrackerCallbacks : MonoBehaviour
{
}
