/*
 * Pushes a vehicle against body roll each physics step. It measures how far each wheel on one axle
 * hangs from its collider as a fraction of suspension travel, then pushes the two sides apart in
 * proportion to the difference.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll = 5000.0f;

    void FixedUpdate()
    {
        WheelHit hit;
        float travelL = 1.0f;
        // A wheel off the ground counts as fully extended (1.0).
        float travelR = 1.0f;

        bool groundedL = WheelL.GetGroundHit(out hit);
        if (groundedL)
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;

        bool groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR)
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

        // Example: travelL 0.2, travelR 0.6 and AntiRoll 5000 give -2000, so the left side is
        // pushed up by 2000 and the right side pushed down by 2000.
        float antiRollForce = (travelL - travelR) * AntiRoll;

        if (groundedL)
            rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,
                   WheelL.transform.position); 
        if (groundedR)
            rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce,
                   WheelR.transform.position);
    }
}
