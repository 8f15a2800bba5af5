/*
 * Drives a tracked excavator from keyboard or on-screen touch buttons. Each frame it reads the
 * body's speed, sets motor and brake torque on four wheel colliders, yaws the whole body to steer,
 * and spins the track chain transforms to match the front-left wheel's rpm. The shovel and the two
 * arm sections are moved by writing target angular velocities to three ConfigurableJoints cached
 * in Start, so Start must run before any control method. Keyboard mode splits driving and arm
 * control between KeyBoardTorqueControl and ShovelControls, while touch mode handles both inside
 * TouchControls, using GUITexture buttons laid out in Start. A shared pickTimer counts how long
 * the shovel is driven down while the PlayerPrefs flag HandInMud is 1, and sets PickDirt after two
 * seconds.
 */
using UnityEngine;

public class ExcavatorPower : MonoBehaviour {

	//vehicle power system
	public WheelCollider RR,RL,FR,FL;
	/// <summary>
	/// WheelRotate turns all six transforms on each side by the same angle each frame.
	/// </summary>
	public Transform RightChain, RightChain1, RightChain2, RightChain3, RightChain4, RightChain5;
	public Transform LeftChain, LeftChain1, LeftChain2, LeftChain3, LeftChain4, LeftChain5;
	//select input type
	public bool KeyBoard,TouchButton,JoyStick;
	//centerOfIMass
	public GameObject COM;
	// part for arm part torque control
	public GameObject Arm2,Arm,Hand;
	// power control variable
	public float maxTorque;
	public float reversemaxTorque;
	/// <summary>
	/// Motor torque is applied only while currentSpeed is at or below this. For example, with
	/// topSpeed 10 and a speed of 10.5, torque drops to zero and the brakes engage until the speed
	/// falls back.
	/// </summary>
	public float topSpeed;
	public float reversetopSpeed;
	/// <summary>
	/// VehicalDetails refreshes this from the rigidbody's velocity magnitude each frame, before
	/// TorqueControl reads it.
	/// </summary>
	private float currentSpeed;
	/// <summary>
	/// Applied to all four wheels on any frame where the rear-right motor torque ends up exactly
	/// zero.
	/// </summary>
	public float maxBrakeTorque;
	/// <summary>
	/// Degrees of yaw per second at full steering input. For example, 30 with an input of 0.5 turns
	/// the body 15 degrees per second.
	/// </summary>
	public float turningRate;
	//for android controll device
	private float steerInput;
	/// <summary>
	/// Touch-only throttle. The Race button pulls it toward 1 and the brake button toward -1, and
	/// it is forced to 0 on any frame with neither pedal held.
	/// </summary>
	private float motorInput;
	/// <summary>
	/// Seconds the shovel has been driven down while HandInMud is 1. Both the keyboard and touch
	/// paths add to it and reset it.
	/// </summary>
	private float pickTimer;
	//for arm part control in kinetamitic state
	private ConfigurableJoint arm2Joint;
	private ConfigurableJoint armJoint;
	/// <summary>
	/// Cached once in Start. The control methods dereference these every frame, so Arm, Arm2 and
	/// Hand each need a ConfigurableJoint.
	/// </summary>
	private ConfigurableJoint handJoint;
	//for arm part control in not kinetamitic state
	public Rigidbody hand, arm2, arm;
	//touch button contorols
	public GUITexture Race, brake, left, right;
	//Configuable Joint
	public GUITexture shovelUp, shovekDown, Arm2Up, Arm2Down, ArmUp, ArmDown,Bodyright,Bodyleft;
	//Hydraulic sound
	public AudioSource hydraulicSound;

	/// <summary>
	/// centerOfMass is in this rigidbody's local space, while localPosition is relative to COM's
	/// parent, so the two agree when COM is a direct child of this object.
	/// </summary>
	void Awake () {
		//centerOfIMass
		rigidbody.centerOfMass=COM.transform.localPosition;
	}
	// Use this for initialization
	void Start () {
		//for picking time
		pickTimer=0;
		//for arm part control in kinetamitic state
		arm2Joint=Arm2.GetComponent<ConfigurableJoint>();
		armJoint=Arm.GetComponent<ConfigurableJoint>();
		handJoint=Hand.GetComponent<ConfigurableJoint>();
		
		//Touch button image set up
		Race.transform.position = Vector3.zero;	
		// Zeroing each GUITexture's position and scale leaves its pixelInset, set below, as the
		// only thing placing it, in screen pixels from the bottom-left corner.
		Race.transform.localScale = Vector3.zero;	
		brake.transform.position = Vector3.zero;	
		brake.transform.localScale = Vector3.zero;	
		left.transform.position = Vector3.zero;	
		left.transform.localScale = Vector3.zero;	
		right.transform.position = Vector3.zero;	
		right.transform.localScale = Vector3.zero;	
		shovelUp.transform.position=Vector3.zero;
		shovelUp.transform.localScale=Vector3.zero;
		shovekDown.transform.position=Vector3.zero;
		shovekDown.transform.localScale=Vector3.zero;
		Arm2Up.transform.position=Vector3.zero;
		Arm2Up.transform.localScale=Vector3.zero;
		Arm2Down.transform.position=Vector3.zero;
		Arm2Down.transform.localScale=Vector3.zero;
		ArmUp.transform.position=Vector3.zero;
		ArmUp.transform.localScale=Vector3.zero;
		ArmDown.transform.position=Vector3.zero;
		ArmDown.transform.localScale=Vector3.zero;
		Bodyright.transform.position=Vector3.zero;
		Bodyright.transform.localScale=Vector3.zero;
		Bodyleft.transform.position=Vector3.zero;
		Bodyleft.transform.localScale=Vector3.zero;
		
		// Both width and height use Screen.width, so the buttons are square. On a 1280x720 screen,
		// right sits at x=192, y=7.2 as a 128-pixel square, and Race sits at x=1139.2.
		right.pixelInset = new Rect(Screen.width * 0.15f, Screen.height*0.01f, Screen.width * 0.1f, Screen.width * 0.1f);
		left.pixelInset = new Rect(Screen.width * 0.01f, Screen.height*0.01f, Screen.width * 0.1f, Screen.width * 0.1f);
		brake.pixelInset = new Rect(Screen.width * 0.76f, Screen.height*0.01f, Screen.width * 0.1f, Screen.width * 0.1f);
		Race.pixelInset = new Rect(Screen.width * 0.89f, Screen.height*0.01f, Screen.width * 0.1f, Screen.width * 0.1f);
		
		// Arm buttons are 7% of the screen width. On 1280x720 they are 89.6 pixels square, with
		// shovelUp at y=288 above shovekDown at y=144, both at x=128.
		shovelUp.pixelInset = new Rect(Screen.width*0.1f, Screen.height*0.4f, Screen.width*0.07f, Screen.width*0.07f);
		shovekDown.pixelInset = new Rect(Screen.width*0.1f, Screen.height*0.2f, Screen.width*0.07f, Screen.width*0.07f);
		Arm2Up.pixelInset = new Rect(Screen.width*0.031f, Screen.height*0.3f, Screen.width*0.07f, Screen.width*0.07f);
		Arm2Down.pixelInset = new Rect(Screen.width*0.17f, Screen.height*0.3f, Screen.width*0.07f, Screen.width*0.07f);
		ArmUp.pixelInset = new Rect(Screen.width*0.8f, Screen.height*0.4f, Screen.width*0.07f, Screen.width*0.07f);
		ArmDown.pixelInset = new Rect(Screen.width*0.8f, Screen.height*0.2f, Screen.width*0.07f, Screen.width*0.07f);
		Bodyleft.pixelInset=new Rect(Screen.width*0.73f, Screen.height*0.3f, Screen.width*0.07f, Screen.width*0.07f);
		Bodyright.pixelInset=new Rect(Screen.width*0.88f, Screen.height*0.3f, Screen.width*0.07f, Screen.width*0.07f);
	}
	
	// Update is called once per frame
	void Update () {
		// VehicalDetails must run first so that TorqueControl compares this frame's speed against
		// topSpeed.
		VehicalDetails();
		TorqueControl();
		WheelRotate();
	}

	void VehicalDetails()
	{
		currentSpeed=rigidbody.velocity.magnitude;
	}

	void TorqueControl()
	{
		// At most one branch runs per frame. Touch mode skips ShovelControls because TouchControls
		// drives the arm buttons itself. If JoyStick is set, or no flag or more than one is set,
		// no torque or arm control runs at all.
		if(KeyBoard && TouchButton==false && JoyStick==false)
		{
			KeyBoardTorqueControl();
			ShovelControls();
		}
		if(KeyBoard==false && TouchButton && JoyStick==false)
		{TouchControls();}
	}

	/// <summary>
	/// Gives all four wheels the same torque from the Vertical axis, so full forward is maxTorque
	/// and full back is -maxTorque.
	/// </summary>
	void KeyBoardTorqueControl()
	{
		// Torque is applied only while speed is at most topSpeed, from standstill too.
		if(currentSpeed>=0 && currentSpeed <=topSpeed)
		{
			RR.motorTorque=Input.GetAxis("Vertical")*maxTorque;
			RL.motorTorque=Input.GetAxis("Vertical")*maxTorque;
			FR.motorTorque=Input.GetAxis("Vertical")*maxTorque;
			FL.motorTorque=Input.GetAxis("Vertical")*maxTorque;
		}
		else
		{
			RR.motorTorque=0;
			RL.motorTorque=0;
			FR.motorTorque=0;
			FL.motorTorque=0;
		}
		
		if(currentSpeed >=reversetopSpeed && currentSpeed <0)
		{
			RR.motorTorque=Input.GetAxis("Vertical")*reversemaxTorque/reversetopSpeed;
			RL.motorTorque=Input.GetAxis("Vertical")*reversemaxTorque/reversetopSpeed;
			FR.motorTorque=Input.GetAxis("Vertical")*reversemaxTorque/reversetopSpeed;
			FL.motorTorque=Input.GetAxis("Vertical")*reversemaxTorque/reversetopSpeed;			
		}
		
		// Brakes are chosen from RR alone, which works because all four wheels always receive the
		// same torque. Once the axis settles at 0, the excavator is held by maxBrakeTorque.
		if(RR.motorTorque==0)
		{
			RR.brakeTorque=maxBrakeTorque;
			RL.brakeTorque=maxBrakeTorque;
			FR.brakeTorque=maxBrakeTorque;
			FL.brakeTorque=maxBrakeTorque;
		}
		else
		{
			RR.brakeTorque=0;
			RL.brakeTorque=0;
			FR.brakeTorque=0;
			FL.brakeTorque=0;
		}
		//back body rotate
		transform.Rotate(0,Time.deltaTime*turningRate*Input.GetAxis("Horizontal"),0);
	}
	/// <summary>
	/// Loops over every touch once and tests it against each button. A touch that is still down
	/// moves the inputs or joints, and a touch that ends over a button writes that button's release
	/// value.
	/// </summary>
	void TouchControls()
	{
		// Lerp clamps t to the 0..1 range. At 60 fps t is about 0.1, so steering loses about a
		// tenth of its value per frame when no steer button is touched, and it always stays
		// between -1 and 1.
		steerInput=Mathf.Lerp(steerInput,0,Time.deltaTime*6);
		bool pedalHeld=false;
		for(int i=0; i<Input.touchCount; i++)
		{
			//for motor
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(Race.HitTest(Input.GetTouch(i).position))
				{
					pedalHeld=true;
					// With t=deltaTime*80, any frame longer than 1/80 s clamps t to 1, so at 60
					// fps the throttle jumps straight to 1.
					motorInput=Mathf.Lerp(motorInput,1,Time.deltaTime*80);
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(Race.HitTest(Input.GetTouch(i).position))
				{
					// Lifting a finger on the button, or having no finger on either pedal,
					// resets the input.
					motorInput=0;
				}
			}
			//for brake
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(brake.HitTest(Input.GetTouch(i).position))
				{
					pedalHeld=true;
					// If both pedals are touched, motorInput ends at the value of whichever pedal
					// touch is processed last in the loop.
					motorInput=Mathf.Lerp(motorInput,-1,Time.deltaTime*80);
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(brake.HitTest(Input.GetTouch(i).position))
				{
					motorInput=0;
				}
			}
			//for right steer
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(right.HitTest(Input.GetTouch(i).position))
				{
					steerInput=Mathf.Lerp(steerInput,1,Time.deltaTime*80);
				}
			}
			//for left steer
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(left.HitTest(Input.GetTouch(i).position))
				{
					steerInput=Mathf.Lerp(steerInput,-1,Time.deltaTime*80);
				}
			}
			//for ShovelUp
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(shovelUp.HitTest(Input.GetTouch(i).position))
				{
					// The clip starts only when it is not already playing, so holding the button
					// does not restart it every frame.
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					// Setting angularXMotion to Limited on each press lets the joint rotate about
					// X within its configured limits.
					handJoint.angularXMotion=ConfigurableJointMotion.Limited;
					Vector3 velocity=handJoint.targetAngularVelocity;
					// Lerp(0,-1,t) with t=deltaTime*50 reaches -1 at 50 fps or slower. At 60 fps t
					// is about 0.83, so the target is 0.7 times -0.83, about -0.58.
					velocity.x=0.7f*Mathf.Lerp(0,-1,Time.deltaTime*50);
					handJoint.targetAngularVelocity=velocity;
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				// The release value is written only when the touch ends over this same button. A
				// finger that slides off first leaves the last pressing target in place.
				if(shovelUp.HitTest(Input.GetTouch(i).position))
				{
					Vector3 velocity=handJoint.targetAngularVelocity;
					velocity.x=-0.03f;
					handJoint.targetAngularVelocity=velocity;
				}
			}
			//forShovekDown
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(shovekDown.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					Debug.Log("Robin");
					handJoint.angularXMotion=ConfigurableJointMotion.Limited;
					Vector3 velocity=handJoint.targetAngularVelocity;
					velocity.x=0.7f*Mathf.Lerp(0,1,Time.deltaTime*50);
					handJoint.targetAngularVelocity=velocity;
					// Same mud check as the H key in ShovelControls, and both add to the same
					// pickTimer.
					if(PlayerPrefs.GetInt("HandInMud")==1)
					{
						pickTimer+=Time.deltaTime;
						//dead for longer Time
						if(pickTimer>2)
						{
							// Nothing in this class sets PickDirt back to 0. Releasing the button
							// only resets pickTimer.
							PlayerPrefs.SetInt("PickDirt",1);
						}
					}
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(shovekDown.HitTest(Input.GetTouch(i).position))
				{
					Vector3 velocity=handJoint.targetAngularVelocity;
					velocity.x=-0.03f;
					handJoint.targetAngularVelocity=velocity;
					pickTimer=0;
				}
			}
			//for Arm2Up
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(Arm2Up.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					// The arm2 Rigidbody is made non-kinematic so the joint drive can move it, and
					// the drive is switched to Velocity mode before the target is written.
					arm2.isKinematic=false;
					JointDrive drive=arm2Joint.angularXDrive;
					drive.mode=JointDriveMode.Velocity;
					arm2Joint.angularXDrive=drive;
					arm2Joint.angularXMotion=ConfigurableJointMotion.Limited;
					Vector3 velocity=arm2Joint.targetAngularVelocity;
					// Scaled by 0.4, so at 60 fps the target is about -0.33.
					velocity.x=0.4f*Mathf.Lerp(0,-1,Time.deltaTime*50);
					arm2Joint.targetAngularVelocity=velocity;
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(Arm2Up.HitTest(Input.GetTouch(i).position))
				{
					Vector3 velocity=arm2Joint.targetAngularVelocity;
					// Touch release holds arm2 at -0.0405, while the keyboard path in ShovelControls
					// uses -0.042.
					velocity.x=-0.0405f;
					arm2Joint.targetAngularVelocity=velocity;
				}
			}
			//for Arm2Down
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(Arm2Down.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					arm2.isKinematic=false;
					JointDrive drive=arm2Joint.angularXDrive;
					drive.mode=JointDriveMode.Velocity;
					arm2Joint.angularXDrive=drive;
					arm2Joint.angularXMotion=ConfigurableJointMotion.Limited;
					Vector3 velocity=arm2Joint.targetAngularVelocity;
					velocity.x=0.4f*Mathf.Lerp(0,1,Time.deltaTime*50);
					arm2Joint.targetAngularVelocity=velocity;
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(Arm2Down.HitTest(Input.GetTouch(i).position))
				{
					Vector3 velocity=arm2Joint.targetAngularVelocity;
					velocity.x=-0.0405f;
					arm2Joint.targetAngularVelocity=velocity;
				}
			}
			//for ArmUp
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(ArmUp.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					armJoint.angularXMotion=ConfigurableJointMotion.Limited;
					Vector3 velocity=armJoint.targetAngularVelocity;
					// ArmUp scales by 0.2 and ArmDown by 0.1, so at 60 fps the targets are about
					// -0.167 and 0.083, and the arm rises twice as fast as it lowers.
					velocity.x=0.2f*Mathf.Lerp(0,-1,Time.deltaTime*50);
					armJoint.targetAngularVelocity=velocity;
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(ArmUp.HitTest(Input.GetTouch(i).position))
				{
					Vector3 velocity=armJoint.targetAngularVelocity;
					// Both arm buttons release to the same resting target.
					velocity.x=-0.0645f;
					armJoint.targetAngularVelocity=velocity;
				}
			}
			//for ArmDown
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(ArmDown.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					armJoint.angularXMotion=ConfigurableJointMotion.Limited;
					Vector3 velocity=armJoint.targetAngularVelocity;
					velocity.x=0.1f*Mathf.Lerp(0,1,Time.deltaTime*50);
					armJoint.targetAngularVelocity=velocity;
				}
			}
			if(Input.GetTouch(i).phase==TouchPhase.Ended)
			{
				if(ArmDown.HitTest(Input.GetTouch(i).position))
				{
					Vector3 velocity=armJoint.targetAngularVelocity;
					velocity.x=-0.0645f;
					armJoint.targetAngularVelocity=velocity;
				}
			}
			//for Bodyleft
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(Bodyleft.HitTest(Input.GetTouch(i).position))
				{
					// Bodyleft and Bodyright feed the same steering value as the left and right
					// buttons.
					steerInput=Mathf.Lerp(steerInput,-1,Time.deltaTime*80);
				}
			}
			//for Bodyright
			if(Input.GetTouch(i).phase!=TouchPhase.Ended)
			{
				if(Bodyright.HitTest(Input.GetTouch(i).position))
				{
					steerInput=Mathf.Lerp(steerInput,1,Time.deltaTime*80);
				}
			}
		}
		if(!pedalHeld)
		{motorInput=0;}
		// Same speed gate and brake rule as KeyBoardTorqueControl, fed by motorInput instead of
		// the Vertical axis.
		if(currentSpeed>=0 && currentSpeed <=topSpeed)
		{
			RR.motorTorque=motorInput * maxTorque;
			RL.motorTorque=motorInput * maxTorque;
			FR.motorTorque=motorInput* maxTorque;
			FL.motorTorque=motorInput * maxTorque;
		}
		else
		{
			RR.motorTorque=0;
			RL.motorTorque=0;
			FR.motorTorque=0;
			FL.motorTorque=0;
		}
		
		if(currentSpeed >=reversetopSpeed && currentSpeed <0)
		{
			RR.motorTorque=motorInput*reversemaxTorque/reversetopSpeed;
			RL.motorTorque=motorInput*reversemaxTorque/reversetopSpeed;
			FR.motorTorque=motorInput*reversemaxTorque/reversetopSpeed;
			FL.motorTorque=motorInput*reversemaxTorque/reversetopSpeed;			
		}
		
		if(RR.motorTorque==0)
		{
			RR.brakeTorque=maxBrakeTorque;
			RL.brakeTorque=maxBrakeTorque;
			FR.brakeTorque=maxBrakeTorque;
			FL.brakeTorque=maxBrakeTorque;
		}
		else
		{
			RR.brakeTorque=0;
			RL.brakeTorque=0;
			FR.brakeTorque=0;
			FL.brakeTorque=0;
		}
		//back body rotate
		transform.Rotate(0,Time.deltaTime*turningRate*steerInput,0);
	}
	
	void JoyStickTorqueControl()
	{}
	void ButtonTorqueControl()
	{}
	/// <summary>
	/// rpm/60 gives turns per second, times 360 gives degrees per second, and times deltaTime gives
	/// this frame's angle. For example, 30 rpm over a 0.02 s frame turns every chain 3.6 degrees
	/// about local X. Both sides use FL.rpm, so they turn together.
	/// </summary>
	void WheelRotate()
	{
		RightChain.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		RightChain1.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		RightChain2.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		RightChain3.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		RightChain4.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		RightChain5.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		
		LeftChain.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		LeftChain1.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		LeftChain2.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		LeftChain3.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		LeftChain4.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		LeftChain5.Rotate((FL.rpm/60)*360*Time.deltaTime,0,0);
		
		//for keyboard
		if(Input.GetAxis("Horizontal") >0)
		{
			// This runs in every input mode. Holding right adds up to 360 degrees per second to
			// the right chains only, and the branch below adds a negative angle to the left chains
			// only.
			RightChain.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			RightChain1.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			RightChain2.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			RightChain3.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			RightChain4.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			RightChain5.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
		}
		
		if(Input.GetAxis("Horizontal") <0)
		{
			LeftChain.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			LeftChain1.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			LeftChain2.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			LeftChain3.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			LeftChain4.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
			LeftChain5.Rotate(Input.GetAxis("Horizontal")*360*Time.deltaTime,0,0);
		}
	}
	
	/// <summary>
	/// Handles three independent key pairs: Y/H for the hand joint, U/J for arm2 and I/K for the
	/// arm. In each pair the first key wins if both are held, and with neither held the joint gets
	/// a fixed resting target every frame.
	/// </summary>
	void ShovelControls()
	{
		//for clipper to hold object
		if(Input.GetKey(KeyCode.Y))
		{
			handJoint.angularXMotion=ConfigurableJointMotion.Limited;
			Vector3 velocity=handJoint.targetAngularVelocity;
			velocity.x=0.7f*Mathf.Lerp(0,-1,Time.deltaTime*50);
			handJoint.targetAngularVelocity=velocity;
		}
		else if(Input.GetKey(KeyCode.H))
		{
			handJoint.angularXMotion=ConfigurableJointMotion.Limited;
			Vector3 velocity=handJoint.targetAngularVelocity;
			velocity.x=0.7f*Mathf.Lerp(0,1,Time.deltaTime*50);
			handJoint.targetAngularVelocity=velocity;
			
			//for faliure
			if(PlayerPrefs.GetInt("HandInMud")==1)
			{
				// Counts only while H is held and HandInMud is 1. At 60 fps the total passes 2
				// seconds around the 121st frame, and PickDirt is set on every frame after that.
				pickTimer+=Time.deltaTime;
				if(pickTimer>2)
				{
					PlayerPrefs.SetInt("PickDirt",1);
				}
			}
		}
		else
		{
			Vector3 velocity=handJoint.targetAngularVelocity;
			velocity.x=-0.03f;
			handJoint.targetAngularVelocity=velocity;
			// This branch also runs while Y is held, so the count restarts from zero at each new
			// press of H.
			pickTimer=0;
		}
		
		//for arm2 upor down control
		if(Input.GetKey(KeyCode.U))
		{
			arm2.isKinematic=false;
			JointDrive drive=arm2Joint.angularXDrive;
			drive.mode=JointDriveMode.Velocity;
			arm2Joint.angularXDrive=drive;
			arm2Joint.angularXMotion=ConfigurableJointMotion.Limited;
			Vector3 velocity=arm2Joint.targetAngularVelocity;
			velocity.x=0.4f*Mathf.Lerp(0,-1,Time.deltaTime*50);
			arm2Joint.targetAngularVelocity=velocity;
		}
		else if(Input.GetKey(KeyCode.J))
		{
			arm2.isKinematic=false;
			JointDrive drive=arm2Joint.angularXDrive;
			drive.mode=JointDriveMode.Velocity;
			arm2Joint.angularXDrive=drive;
			arm2Joint.angularXMotion=ConfigurableJointMotion.Limited;
			Vector3 velocity=arm2Joint.targetAngularVelocity;
			velocity.x=0.4f*Mathf.Lerp(0,1,Time.deltaTime*50);
			arm2Joint.targetAngularVelocity=velocity;
		}
		
		else
		{
			Vector3 velocity=arm2Joint.targetAngularVelocity;
			velocity.x=-0.042f;
			arm2Joint.targetAngularVelocity=velocity;
		}
		
		//for armupanddown
		if(Input.GetKey(KeyCode.I))
		{
			armJoint.angularXMotion=ConfigurableJointMotion.Limited;
			Vector3 velocity=armJoint.targetAngularVelocity;
			velocity.x=0.2f*Mathf.Lerp(0,-1,Time.deltaTime*50);
			armJoint.targetAngularVelocity=velocity;
		}
		else if(Input.GetKey(KeyCode.K))
		{
			armJoint.angularXMotion=ConfigurableJointMotion.Limited;
			Vector3 velocity=armJoint.targetAngularVelocity;
			// K scales by 0.1 against 0.2 for I, matching the touch buttons' speeds.
			velocity.x=0.1f*Mathf.Lerp(0,1,Time.deltaTime*50);
			armJoint.targetAngularVelocity=velocity;
		}
		else
		{
			Vector3 velocity=armJoint.targetAngularVelocity;
			// The keyboard resting value for the arm is -0.068, while touch release writes
			// -0.0645.
			velocity.x=-0.068f;
			armJoint.targetAngularVelocity=velocity;
		}
	}
}
