using UnityEngine;
using System.Collections;

/// <summary>
/// The flying guard's target: the guard flies to it and idles there while it waits, then it moves
/// on to the next patrol point.
/// </summary>
public class Animal_Target_Alstair : MonoBehaviour {

    public Transform[] PatrolPoints;
    public float WaitTime = 3f;

    private int nextPoint;

    public void GoToNextPatrolPoint() {
        StartCoroutine(MoveOn());
    }

    IEnumerator MoveOn() {
        yield return new WaitForSeconds(WaitTime);
        if (PatrolPoints.Length > 0) {
            transform.position = PatrolPoints[nextPoint].position;
            nextPoint = (nextPoint + 1) % PatrolPoints.Length;
        }
    }
}
