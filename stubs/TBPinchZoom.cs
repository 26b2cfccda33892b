// Stand-in for FingerGestures' pinch-zoom camera component: the zoom amount asked for is kept, up to
// its maximum; no gesture is read.
using UnityEngine;

public class TBPinchZoom : MonoBehaviour
{
    public float maxZoomAmount = 200f;
    float idealZoomAmount;

    public float IdealZoomAmount
    {
        get { return idealZoomAmount; }
        set { idealZoomAmount = Mathf.Clamp(value, 0f, maxZoomAmount); }
    }
}
