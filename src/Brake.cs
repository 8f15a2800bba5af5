/*
 * Every frame, sets the brake torque of all four assigned wheel colliders to 80000, so they stay
 * braked.
 */
using UnityEngine;

public class Brake : MonoBehaviour
{
    public WheelCollider RR;
    public WheelCollider RL;
    public WheelCollider FR;
    public WheelCollider FL;

    void Start()
    {

    }

    void Update()
    {
        RR.brakeTorque = 80000;
        FL.brakeTorque = 80000;
        FR.brakeTorque = 80000;
        RL.brakeTorque = 80000;
    }
}
