using UnityEngine;

/// <summary>
/// Controller of the cannon reward level, with its round counters. It registers itself as the
/// level played when the level starts.
/// </summary>
public class Cannon_Main : MonoBehaviour {

    public RewardsLevel_Base levelBase;

    void Start() {
        GamePlaySingletonData.cannonmain = this;
        GamePlaySingletonData.b_cannonLevel = true;
        GamePlaySingletonData.b_paukourLevel = false;
    }
}
