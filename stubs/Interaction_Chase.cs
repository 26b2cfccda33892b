// Stand-in for the steering package's chase behaviour: every m_replanInterval seconds it sets its
// agent's target to the chased object.
using UnityEngine;

public class Interaction_Chase : MonoBehaviour
{
    public GameObject m_chaseObject;
    public float m_replanInterval = 0.5f;

    float nextPlan;

    void Update()
    {
        if (Time.time < nextPlan || !m_chaseObject) return;
        nextPlan = Time.time + m_replanInterval;
        GetComponent<SteeringAgentComponent>().SetTarget(m_chaseObject.transform);
    }
}
