using UnityEngine;

/// <summary>
/// Controller of the parkour (oil bucket) reward level. It registers itself as the level played
/// when the level starts.
/// </summary>
public class OilBucket_Main : MonoBehaviour {

    void Start() {
        GamePlaySingletonData.oilbucketmain = this;
        GamePlaySingletonData.b_paukourLevel = true;
        GamePlaySingletonData.b_cannonLevel = false;
    }
}
