using UnityEngine;
using System.Collections;

/// <summary>
/// The idle trap of an animal: the animal steers to it and idles there; after IdleTime the trap
/// moves on to its next idle point, and the animal follows.
/// </summary>
public class Animal_TargetBase : MonoBehaviour {

    public Transform[] IdlePoints;
    public float IdleTime = 2f;

    private int nextPoint;

    public void StartCoroutine_WhenInIdle() {
        StopCoroutine("WaitInIdle");
        StartCoroutine("WaitInIdle");
    }

    IEnumerator WaitInIdle() {
        yield return new WaitForSeconds(IdleTime);
        if (IdlePoints != null && IdlePoints.Length > 0) {
            transform.position = IdlePoints[nextPoint].position;
            nextPoint = (nextPoint + 1) % IdlePoints.Length;
        }
    }

    /// <summary>
    /// Leaves the animal the trap was carried by and stays where it is.
    /// </summary>
    public void Detech_Myself_From_MyRelateAnimal() {
        transform.SetParent(null, true);
    }
}
