/*
 * Keeps a wheel mesh in step with its WheelCollider every frame. It spins and steers the mesh from
 * the collider's rpm and steer angle, then places it on the ground found by a downward raycast.
 */
using UnityEngine;

public class AIWheelScript : MonoBehaviour {
	
	public WheelCollider mywheelCollider;
	
	// Use this for initialization
	void Start () {
		
	}
	void Update () 
    {
		wheelRotation();
		wheelPosition();
	}
	
	void wheelRotation()
    {
        // rpm / 60 gives turns per second, and times 360 gives degrees per second; for example, 60
        // rpm over a 0.02 s frame turns the mesh 7.2 degrees.
        transform.Rotate(mywheelCollider.rpm / 60 * 360 * Time.deltaTime, 0, 0);

        Vector3 steering = transform.localEulerAngles;
        steering.y = mywheelCollider.steerAngle - transform.localEulerAngles.z;
        transform.localEulerAngles = steering;

	}
	void wheelPosition()
    {
		RaycastHit hit;
		Vector3 wheelPosition=transform.position;
		
		// The ray reaches one radius plus the full suspension travel; a hit sets the centre one
		// radius above the contact point, and a miss hangs the wheel at full drop.
		if (Physics.Raycast(mywheelCollider.transform.position, -mywheelCollider.transform.up, out hit, mywheelCollider.radius + mywheelCollider.suspensionDistance))
			wheelPosition = hit.point + mywheelCollider.transform.up * mywheelCollider.radius;
		else
			wheelPosition = mywheelCollider.transform.position - mywheelCollider.transform.up * mywheelCollider.suspensionDistance;
		transform.position = wheelPosition;
	}
}
