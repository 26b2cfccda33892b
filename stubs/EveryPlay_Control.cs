// Stand-in for the Everyplay replay-recording SDK's wrapper, kept across scenes: each call prints what it was asked;
// nothing is recorded.
using UnityEngine;

public class EveryPlay_Control : MonoBehaviour
{
    void Awake() { DontDestroyOnLoad(gameObject); }

    public void StopRecording() { Debug.Log("[Everyplay] stop recording"); }

    public void SetMetadata(string level, int score, float usedTime) { Debug.Log("[Everyplay] metadata " + level + ", " + score + ", " + usedTime); }
}
