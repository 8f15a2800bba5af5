/*
 * Drives a six-wheeled truck with a tilting dumper. Each frame Update reads the speed, writes
 * motor, brake and steering values to the wheel colliders from either the keyboard or on-screen
 * touch buttons, and then spins the wheel meshes. The dumper is a ConfigurableJoint on the truck
 * body, driven by its X target angular velocity. Touch buttons are GUITextures laid out in pixels
 * in Start.
 */
using UnityEngine;


public class TruckPower : MonoBehaviour
{
	/// <summary>
	/// All six get motor and brake torque; only FR and FL steer.
	/// </summary>
	public WheelCollider RR1,RL1,RR2,RL2,FR,FL;
	
	/// <summary>
	/// TorqueControl acts only when KeyBoard alone or TouchButton alone is set. With any other mix,
	/// including JoyStick, nothing is written to the wheels, and the dumper keys are read only in
	/// keyboard mode.
	/// </summary>
	public bool KeyBoard, TouchButton , JoyStick;

	public GameObject COM;
	
	public float maxTorque,reversemaxTorque;
	
	public float topSpeed,reversetopSpeed;
	
	/// <summary>
	/// Magnitude of the velocity, so it is never negative.
	/// </summary>
	private float currentSpeed;
	
	public float maxBrakeTorque;
	
	public float steerAngle;

	/// <summary>
	/// Touch inputs in the range -1 to 1, eased toward their targets with Lerp.
	/// </summary>
	private float steerInput,motorInput;

	public Transform FRR, FLL , RRR1,RLL1,RRR2,RLL2;

	private ConfigurableJoint DumperJoint;

	public Rigidbody truck;
	public GUITexture Race,brake,right,left,DumperUp,DumperDown;


	public AudioSource hydraulicSound;

	void Start ()
	{
		DumperJoint = truck.GetComponent<ConfigurableJoint>();
		// centerOfMass is in this body's local space, so COM's localPosition matches it only when
		// COM is a direct child of this object.
		rigidbody.centerOfMass = COM.transform.localPosition;
		Race.transform.position = Vector3.zero;
		Race.transform.localScale = Vector3.zero;
		brake.transform.position = Vector3.zero;
		brake.transform.localScale = Vector3.zero;
		left.transform.position = Vector3.zero;
		left.transform.localScale = Vector3.zero;
		right.transform.position = Vector3.zero;
		right.transform.localScale = Vector3.zero;
		DumperUp.transform.position = Vector3.zero;
		DumperUp.transform.localScale = Vector3.zero;
		DumperDown.transform.position = Vector3.zero;
		DumperDown.transform.localScale = Vector3.zero;
		// Sizes use Screen.width for both sides, so the buttons stay square. On 1280x720 each
		// pedal is 128 px square, with brake at x 973 and Race at x 1139.
		right.pixelInset = new Rect (Screen.width * 0.15f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.width * 0.1f);
		left.pixelInset = new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.width * 0.1f);

		brake.pixelInset = new Rect (Screen.width * 0.76f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.width * 0.1f);
		Race.pixelInset = new Rect (Screen.width * 0.89f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.width * 0.1f);

		DumperUp.pixelInset = new Rect (Screen.width * 0.05f, Screen.height * 0.25f, Screen.width * 0.09f, Screen.width * 0.09f);
		DumperDown.pixelInset = new Rect (Screen.width * 0.18f, Screen.height * 0.25f, Screen.width * 0.09f, Screen.width * 0.09f);
	} 
	
	void Update ()
	{
		VehicalDetails();
		TorqueControl();
		WheelRotate ();
	}
	
	
	void VehicalDetails()
	{
		currentSpeed = rigidbody.velocity.magnitude;
	}
	
	void TorqueControl()
	{
		if (KeyBoard && !TouchButton && !JoyStick)
		{
			KeyBoardTorqueControl();
			Dumpercontrol();
		}
		if (!KeyBoard && TouchButton && !JoyStick)
		{
			TouchControls();
		}
	}
	
	void KeyBoardTorqueControl()
	{
		// for forward motion
		if (currentSpeed >= 0 && currentSpeed <= topSpeed)
		{
			// Between 0 and topSpeed the vertical axis scales maxTorque on every wheel, so axis
			// 0.5 with maxTorque 400 gives 200. Above topSpeed the torque is zero.
			RR1.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			
			RL1.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			
			RR2.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			
			RL2.motorTorque = Input.GetAxis("Vertical") * maxTorque;

			FR.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			
			FL.motorTorque = Input.GetAxis("Vertical") * maxTorque;
		}
		else
		{
			RR1.motorTorque = 0;
			
			RL1.motorTorque = 0;
			
			RR2.motorTorque = 0;
			
			RL2.motorTorque = 0;

			FR.motorTorque = 0;
			
			FL.motorTorque = 0;
		}
		
		// for reverse motion
		if (currentSpeed >= reversetopSpeed && currentSpeed < 0)
		{
			RR1.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque / reversetopSpeed;
			
			RL1.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque / reversetopSpeed;
			
			RR2.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque / reversetopSpeed;
			
			RL2.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque / reversetopSpeed;


			FR.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque / reversetopSpeed;
			
			FL.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque / reversetopSpeed;
		}
		
		// for braking
		if (RR1.motorTorque == 0)
		{
			// Brakes are all or nothing and follow RR1 alone. Zero motor torque, from no input or
			// from exceeding topSpeed, applies maxBrakeTorque to every wheel, and any other torque
			// releases them all.
			RR1.brakeTorque = maxBrakeTorque;
			
			RL1.brakeTorque = maxBrakeTorque;
			
			RR2.brakeTorque = maxBrakeTorque;
			
			RL2.brakeTorque = maxBrakeTorque;
						
			FR.brakeTorque = maxBrakeTorque;
			
			FL.brakeTorque = maxBrakeTorque;
		}
		else
		{
			RR1.brakeTorque = 0;
			
			RL1.brakeTorque = 0;
			
			RR2.brakeTorque = 0;
			
			RL2.brakeTorque = 0;
			
			FR.brakeTorque = 0;
			
			FL.brakeTorque = 0;
		}
		
		// sterring control
		FL.steerAngle = Input.GetAxis("Horizontal") * steerAngle;
		
		// Both front wheels get the same angle, so axis -1 with steerAngle 30 gives -30 degrees.
		FR.steerAngle = Input.GetAxis("Horizontal") * steerAngle;
	}
	
	void TouchControls()
	{
		// Steering decays toward centre first, at rate deltaTime*20, which is about a third of the
		// way at 60 fps. A held steer button then pulls it back toward ±1 at rate 80, which
		// outweighs the decay.
		steerInput = Mathf.Lerp (steerInput, 0, Time.deltaTime * 20);
		bool pedalHeld = false;
		for(int i = 0; i < Input.touchCount; ++i) 
		{
			if (Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(Race.HitTest(Input.GetTouch(i).position))
				{
					pedalHeld = true;
					// deltaTime*80 exceeds 1 below 80 fps and Lerp clamps it, so at 60 fps the
					// input jumps straight to 1.
					motorInput = Mathf.Lerp (motorInput, 1, Time.deltaTime * 80);
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(Race.HitTest(Input.GetTouch(i).position))
				{
					// Ending a touch on a pedal zeroes input, and so does no finger on either
					// pedal.
					motorInput = 0;
				}
			}
			if (Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(brake.HitTest(Input.GetTouch(i).position))
				{
					pedalHeld = true;
					motorInput = Mathf.Lerp (motorInput, -1, Time.deltaTime * 80);
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(brake.HitTest(Input.GetTouch(i).position))
				{
					motorInput = 0;
				}
			}
			if (Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(right.HitTest(Input.GetTouch(i).position))
				{
					steerInput = Mathf.Lerp (steerInput, 1, Time.deltaTime * 80);
				}
			}
			if (Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(left.HitTest(Input.GetTouch(i).position))
				{
					steerInput = Mathf.Lerp (steerInput, -1, Time.deltaTime * 80);
				}
			}

			if (Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(DumperUp.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					// Holding the button sets X motion to Limited and sets the joint's X target
					// velocity. At 60 fps deltaTime*50 is about 0.83, so t.x is about -0.21, and
					// at 50 fps or below it caps at -0.25.
					DumperJoint.angularXMotion= ConfigurableJointMotion.Limited;
					Vector3 t =DumperJoint.targetAngularVelocity;
					t.x = 0.25f*Mathf.Lerp( 0 ,-1 , Time.deltaTime * 50);
					DumperJoint.targetAngularVelocity = t; 
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(DumperUp.HitTest(Input.GetTouch(i).position))
				{
					Vector3 t =DumperJoint.targetAngularVelocity;
					// On release the velocity goes to -0.01, the same resting value the keyboard
					// path uses when no dumper key is held.
					t.x = -0.01f;
					DumperJoint.targetAngularVelocity = t;
				}
			}
			if (Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(DumperDown.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					DumperJoint.angularXMotion= ConfigurableJointMotion.Limited;
					Vector3 t =DumperJoint.targetAngularVelocity;
					// At 60 fps this gives about 0.17, capped at 0.2.
					t.x = 0.2f*Mathf.Lerp( 0 , 1 , Time.deltaTime * 50);
					DumperJoint.targetAngularVelocity = t; 
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(DumperDown.HitTest(Input.GetTouch(i).position))
				{
					Vector3 t =DumperJoint.targetAngularVelocity;
					t.x = -0.01f;
					DumperJoint.targetAngularVelocity = t;
				}
			}
		}
		if (!pedalHeld)
		{
			motorInput = 0;
		}
		// for forward motion
		if (currentSpeed >= 0 && currentSpeed <= topSpeed)
		{
			RR1.motorTorque = motorInput * maxTorque;			
			RL1.motorTorque = motorInput * maxTorque;		
			RR2.motorTorque = motorInput * maxTorque;			
			RL2.motorTorque = motorInput * maxTorque;
			FR.motorTorque = motorInput * maxTorque;			
			FL.motorTorque = motorInput * maxTorque;
		}
		else
		{
			RR1.motorTorque = 0;
			
			RL1.motorTorque = 0;

			RR2.motorTorque = 0;
			
			RL2.motorTorque = 0;

			FR.motorTorque = 0;
			
			FL.motorTorque = 0;
		}		
		// for reverse motion
		if (currentSpeed >= reversetopSpeed && currentSpeed < 0)
		{
			RR1.motorTorque = motorInput * reversemaxTorque / reversetopSpeed;			
			RL1.motorTorque = motorInput * reversemaxTorque / reversetopSpeed;			
			RR2.motorTorque = motorInput * reversemaxTorque / reversetopSpeed;			
			RL2.motorTorque = motorInput * reversemaxTorque / reversetopSpeed;
			FR.motorTorque = motorInput * reversemaxTorque / reversetopSpeed;			
			FL.motorTorque = motorInput * reversemaxTorque / reversetopSpeed;
		}		
		// for braking
		if (RR2.motorTorque == 0)
		{
			// This check reads RR2 instead of RR1, but all six wheels received the same torque
			// above, so the outcome matches.
			RR1.brakeTorque = maxBrakeTorque;			
			RL1.brakeTorque = maxBrakeTorque;			
			RR2.brakeTorque = maxBrakeTorque;			
			RL2.brakeTorque = maxBrakeTorque;		
			FR.brakeTorque = maxBrakeTorque;			
			FL.brakeTorque = maxBrakeTorque;
		}
		else
		{
			RR1.brakeTorque = 0;		
			RL1.brakeTorque = 0;			
			RR2.brakeTorque = 0;		
			RL2.brakeTorque = 0;			
			FR.brakeTorque = 0;		
			FL.brakeTorque = 0;
		}		
		// sterring control
		FL.steerAngle = steerInput * steerAngle;		
		FR.steerAngle = steerInput * steerAngle;
	}
void WheelRotate ()
	{
		// Every mesh spins by FL's rpm: rpm/60 gives revolutions per second, times 360 degrees,
		// times the frame time. For example, 120 rpm at 60 fps turns 12 degrees per frame.
		FRR.Rotate(FL.rpm/60*360*Time.deltaTime,0,0);
		RRR1.Rotate(FL.rpm/60*360*Time.deltaTime,0,0);
		RLL1.Rotate(FL.rpm/60*360*Time.deltaTime,0,0);
		RRR2.Rotate(FL.rpm/60*360*Time.deltaTime,0,0);
		RLL2.Rotate(FL.rpm/60*360*Time.deltaTime,0,0);
		FLL.Rotate(FL.rpm/60*360*Time.deltaTime,0,0);
	}
	void Dumpercontrol()
	{
		// Y raises and H lowers the dumper. H uses factor 0.1, against 0.2 in touch mode.
		if (Input.GetKey (KeyCode.Y)) 
		{
			DumperJoint.angularXMotion= ConfigurableJointMotion.Limited;
			Vector3 t =DumperJoint.targetAngularVelocity;
			t.x = 0.25f*Mathf.Lerp( 0 ,-1 , Time.deltaTime * 50);
			DumperJoint.targetAngularVelocity = t; 
		}
		else if (Input.GetKey (KeyCode.H)) 
		{
			DumperJoint.angularXMotion= ConfigurableJointMotion.Limited;
			Vector3 t =DumperJoint.targetAngularVelocity;
			t.x = 0.1f*Mathf.Lerp( 0 , 1 , Time.deltaTime * 50);
			DumperJoint.targetAngularVelocity = t; 
		}
		else 
		{
			Vector3 t =DumperJoint.targetAngularVelocity;
			t.x = -0.01f;
			DumperJoint.targetAngularVelocity = t;
		}
	}
}
