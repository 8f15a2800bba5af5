/*
 * Swings a barrier open while a PlayerBody-tagged collider is inside this trigger, by setting the
 * joint's X target angular velocity to -0.5, and stops it at zero on exit.
 */
using UnityEngine;

public class OpenBarrie : MonoBehaviour 
{
	public Rigidbody barrier;
	ConfigurableJoint joint;
	void Start () 
	{
		joint = barrier.GetComponent<ConfigurableJoint>();
	}

	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "PlayerBody")
		{

			Vector3 t = joint.targetAngularVelocity;
			t.x = -0.5f;
			joint.targetAngularVelocity=t;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "PlayerBody")
		{
			Vector3 t = joint.targetAngularVelocity;
			t.x = 0;
			joint.targetAngularVelocity=t;
		}
	}
}
