/*
 * Once InitialCone has run, each frame tests every CharacterSystem and every object tagged
 * DollChick against a flat view cone and writes the results to the Animal_Status on this object or
 * a parent. DestoryCone stops the tests and clears both flags.
 */
using UnityEngine;

/// <summary>
/// The guard's view cone, facing this object's forward: while built, it marks on its animal
/// whether a chick or a doll stands inside (within ViewLength and ViewAngle on the ground) and
/// which one.
/// </summary>
public class AIConeDetection : MonoBehaviour {

    public float ViewLength = 8f;
    public float ViewAngle = 90f;

    private bool coneBuilt;
    private Animal_Status animal;

    public void InitialCone() {
        coneBuilt = true;
        animal = GetComponentInParent<Animal_Status>();
    }

    public void DestoryCone() {
        coneBuilt = false;
        if (animal) {
            animal.b_ChickInCone = false;
            animal.b_DollInCone = false;
        }
    }

    void Update() {
        if (!coneBuilt || !animal) {
            return;
        }
        // Both flags are cleared every frame and only the first match is kept; sawRealChick and
        // sawDollChick keep their last values when nothing is seen.
        animal.b_ChickInCone = false;
        foreach (CharacterSystem chick in (CharacterSystem[])FindObjectsOfType(typeof(CharacterSystem))) {
            if (InCone(chick.transform.position)) {
                animal.b_ChickInCone = true;
                animal.sawRealChick = chick.gameObject;
                break;
            }
        }
        animal.b_DollInCone = false;
        foreach (GameObject doll in GameObject.FindGameObjectsWithTag("DollChick")) {
            if (InCone(doll.transform.position)) {
                animal.b_DollInCone = true;
                animal.sawDollChick = doll;
                break;
            }
        }
    }

    bool InCone(Vector3 position) {
        Vector3 toTarget = position - transform.position;
        toTarget.y = 0;
        Vector3 forward = transform.forward;
        forward.y = 0;
        if (toTarget.magnitude > ViewLength) {
            return false;
        }
        if (toTarget.magnitude == 0 || forward.magnitude == 0) {
            return true;
        }
        // With heights dropped, the angle is tested by cosine against half of ViewAngle: at 90
        // degrees the limit is cos 45° ≈ 0.707, so a target 45° off forward is still inside, and a
        // target on the same spot always counts.
        float cos = (toTarget.x * forward.x + toTarget.z * forward.z) / (toTarget.magnitude * forward.magnitude);
        return cos >= Mathf.Cos(ViewAngle * 0.5f * Mathf.Deg2Rad);
    }
}
