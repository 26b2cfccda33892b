// Stand-in for the steering package's agent: it moves its object straight towards its target at up
// to m_maxSpeed until within m_arrivalDistance; StopSteering holds it until it is enabled again or
// given a new target.
using UnityEngine;

public class SteeringAgentComponent : MonoBehaviour
{
    public float m_maxSpeed = 5f;
    public float m_arrivalDistance = 0.5f;
    public float m_lookAheadDistance;
    public float m_slowingDistance;
    public float m_accelerationRate;
    public Transform m_target;

    bool stopped;

    public void SetTarget(Transform target) { m_target = target; stopped = false; }

    public void StopSteering() { stopped = true; }

    void OnEnable() { stopped = false; }

    void Update()
    {
        if (stopped || !m_target) return;
        var toTarget = m_target.position - transform.position;
        float distance = toTarget.magnitude;
        if (distance <= m_arrivalDistance) return;
        float step = Mathf.Clamp(m_maxSpeed * Time.deltaTime, 0f, distance - m_arrivalDistance);
        transform.position += toTarget / distance * step;
    }
}
