/*
 * Drives a four-wheel vehicle with a jointed arm from either the keyboard or on-screen touch
 * buttons. Each frame Update reads the body's speed, then the selected input path sets motor and
 * brake torque on the wheel colliders, yaws the body and drives the arm through the joint's target
 * angular velocity. Finally the visible wheel meshes are spun to match one collider's rpm. Start
 * must run first, since it caches the arm joint and lays out the touch buttons.
 */
using UnityEngine;
public class caterpillarPower : MonoBehaviour {
	public  WheelCollider RR;
	public  WheelCollider RL;
	public  WheelCollider FR;
	public  WheelCollider FL;
	/// <summary>
	/// Exactly one of these three flags must be true for TorqueControl to act; JoyStick has no path
	/// of its own, so with it set, or with two flags set, nothing writes torque and the colliders
	/// keep their last values.
	/// </summary>
	public  bool KeyBoard = false;
	public  bool TouchButton=false;
	public  bool JoyStick=false;
	public  GameObject COM;
	public  float maxTorque;
	public float reversemaxTorque;
	public  float topSpeed;
	public float reversetopSpeed;
	private float currentSpeed;
	public  float maxBrakeTorque;
	public  float turningRate;
	public  Transform FRR;
	public  Transform FLL;
	public  Transform RRR;
	public  Transform RLL;
	private ConfigurableJoint ArmJoint;
	public Rigidbody Arm;
	
	public GUITexture Race;
	public GUITexture brake;
	public GUITexture left;
	public GUITexture right;
	public GUITexture ArmUp;
	public GUITexture ArmDown;
	public  AudioSource hydraulicSound;
	private float steerInput = 0;
	private float motorInput = 0;
	void Start () 
	{
		
		Time.timeScale = 1;
		// The COM object's local position is used as the rigidbody's centre of mass, which is in
		// this body's local space, so the two agree only when COM is a direct child.
		rigidbody.centerOfMass = COM.transform.localPosition;
		ArmJoint = Arm.GetComponent<ConfigurableJoint>();
		// Zero position and scale make each GUITexture draw purely from its pixelInset, in screen
		// pixels from the bottom-left corner.
		Race.transform.position = Vector3.zero;
		Race.transform.localScale = Vector3.zero;
		brake.transform.position = Vector3.zero;
		brake.transform.localScale = Vector3.zero;
		left.transform.position = Vector3.zero;
		left.transform.localScale = Vector3.zero;
		right.transform.position = Vector3.zero;
		right.transform.localScale = Vector3.zero;
		ArmUp.transform.position = Vector3.zero;
		ArmUp.transform.localScale = Vector3.zero;
		ArmDown.transform.position = Vector3.zero;
		ArmDown.transform.localScale = Vector3.zero;
		
		// Width sets both sides, so buttons stay square: on a 1920-wide screen each pedal and
		// steer button is 192 pixels, 1% of the height above the bottom edge.
		right.pixelInset = new Rect (Screen.width*0.15f,Screen.height*0.01f,Screen.width*0.1f,Screen.width*0.1f);
		left.pixelInset = new Rect (Screen.width*0.01f,Screen.height*0.01f,Screen.width*0.1f,Screen.width*0.1f);
		brake.pixelInset = new Rect (Screen.width*0.76f,Screen.height*0.01f,Screen.width*0.1f,Screen.width*0.1f);
		Race.pixelInset = new Rect (Screen.width*0.89f,Screen.height*0.01f,Screen.width*0.1f,Screen.width*0.1f);
		ArmUp.pixelInset = new Rect (Screen.width*0.05f,Screen.height*0.25f,Screen.width*0.09f,Screen.width*0.09f);
		ArmDown.pixelInset = new Rect (Screen.width*0.18f,Screen.height*0.25f,Screen.width*0.09f,Screen.width*0.09f);
	}
	void Update () 
	{ 
		VehicalDetails();
		TorqueControl();
		WheelRotate();
	}
	void VehicalDetails () 
	{
		currentSpeed = rigidbody.velocity.magnitude;
	}
	void TorqueControl () 
	{
		if(KeyBoard == true && TouchButton== false && JoyStick ==false)
		{
			KeyBoardTorqueControl();
			ArmControl();
		}
		if(KeyBoard == false && TouchButton== true && JoyStick ==false)
		{
			TouchControls();
		}
		
	}
	void KeyBoardTorqueControl () 
	{
		// Past topSpeed the torque is cut to zero, which the check below turns into full braking;
		// e.g. with topSpeed 10 at speed 10.5 the wheels brake until speed is back to 10. Reverse
		// input also uses maxTorque here.
		if (currentSpeed >= 0 && currentSpeed <= topSpeed)
		{
			RR.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			RL.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			FR.motorTorque = Input.GetAxis("Vertical") * maxTorque;
			FL.motorTorque = Input.GetAxis("Vertical") * maxTorque;
		}
		else
		{
			RR.motorTorque = 0;
			RL.motorTorque = 0;
			FR.motorTorque = 0;
			FL.motorTorque = 0;
		}
		
		if(currentSpeed >= reversetopSpeed && currentSpeed <0)
		{
			RR.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque/reversetopSpeed;
			RL.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque/reversetopSpeed;
			FR.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque/reversetopSpeed;
			FL.motorTorque = Input.GetAxis("Vertical") * reversemaxTorque/reversetopSpeed;
		}
		
		// Testing only RR works because all four wheels were just given the same torque; releasing
		// the axis therefore holds the vehicle with maxBrakeTorque.
		if(RR.motorTorque == 0)
		{
			RR.brakeTorque = maxBrakeTorque;
			RL.brakeTorque = maxBrakeTorque;
			FR.brakeTorque = maxBrakeTorque;
			FL.brakeTorque = maxBrakeTorque;
		}
		else
		{
			RR.brakeTorque = 0;
			RL.brakeTorque = 0;
			FR.brakeTorque = 0;
			FL.brakeTorque = 0;
		}
		
		// Steering turns the transform itself at turningRate degrees per second times the axis,
		// whatever the speed, even at a standstill.
		transform.Rotate(0,(Time.deltaTime * turningRate) * Input.GetAxis("Horizontal"),0);
		
	}
	void TouchControls () 
	{
		
		// Steering eases back to centre while no steer button is held; at 60 fps t is about 0.33,
		// so a value of 1 falls to about 0.67 in one frame.
		steerInput = Mathf.Lerp(steerInput,0,Time.deltaTime *20f );
		// Stays false unless a live touch is on either pedal, in which case motorInput is zeroed
		// after the loop.
		bool pedalHeld = false;
		
		for(var i = 0;i<Input.touchCount;i++){
			
			
			if(Input.GetTouch(i).phase != TouchPhase.Ended){
				
				if(Race.HitTest(Input.GetTouch(i).position)){
					pedalHeld = true;
					// Mathf.Lerp clamps t to 1, so at 80 fps or less the input jumps straight to
					// its target; the same holds for the other pedal and steer buttons.
					motorInput = Mathf.Lerp(motorInput,1,Time.deltaTime *80f );
				}
				
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				if(Race.HitTest(Input.GetTouch(i).position)){
					// Lifting the finger on the button, or off both pedals, stops drive at once,
					// not gradually.
					motorInput = 0;
				}
			}
			
			if(Input.GetTouch(i).phase != TouchPhase.Ended){
				
				if(brake.HitTest(Input.GetTouch(i).position)){
					pedalHeld = true;
					// The brake button pushes motorInput toward -1, so it drives backwards rather
					// than applying brake torque.
					motorInput = Mathf.Lerp(motorInput,-1,Time.deltaTime *80f );
				}
				
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				if(brake.HitTest(Input.GetTouch(i).position)){
					motorInput = 0;
				}
			}
			if(Input.GetTouch(i).phase != TouchPhase.Ended){
				
				if(right.HitTest(Input.GetTouch(i).position)){
					
					steerInput = Mathf.Lerp(steerInput,1,Time.deltaTime *80f );
				}
				
			}
			if(Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(left.HitTest(Input.GetTouch(i).position))
				{	
					steerInput = Mathf.Lerp(steerInput, -1, Time.deltaTime *80f );
				}
				
			}
			if(Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(ArmUp.HitTest(Input.GetTouch(i).position))
				{	
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					ArmJoint.angularXMotion = ConfigurableJointMotion.Limited;
					Vector3 velocity = ArmJoint.targetAngularVelocity;
					// The arm speed depends on frame rate: at 60 fps t is about 0.83, giving
					// -0.25, while at 50 fps or less t clamps to 1 and gives -0.3. ArmDown
					// likewise gives about 0.083 at 60 fps.
					velocity.x = 0.3f * Mathf.Lerp(0,-1,Time.deltaTime*50);
					ArmJoint.targetAngularVelocity = velocity;
					
				}
				
			}
			else if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(ArmUp.HitTest(Input.GetTouch(i).position))
				{	
					// Only a touch that ends over the button writes this fixed value; a finger
					// that slides off first leaves the last arm velocity in place.
					Vector3 velocity = ArmJoint.targetAngularVelocity;
					velocity.x = -0.2125f;
					ArmJoint.targetAngularVelocity = velocity;
					
				}
			}
			
			if(Input.GetTouch(i).phase != TouchPhase.Ended)
			{
				if(ArmDown.HitTest(Input.GetTouch(i).position))
				{
					if(!hydraulicSound.isPlaying) hydraulicSound.Play();
					ArmJoint.angularXMotion = ConfigurableJointMotion.Limited;
					Vector3 velocity = ArmJoint.targetAngularVelocity;
					velocity.x = 0.1f * Mathf.Lerp(0,1,Time.deltaTime*50);
					ArmJoint.targetAngularVelocity = velocity;
					
				}
				
			}
			else if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(ArmDown.HitTest(Input.GetTouch(i).position))
				{	
					Vector3 velocity = ArmJoint.targetAngularVelocity;
					velocity.x = -0.2125f;
					ArmJoint.targetAngularVelocity = velocity;
					
				}
			}
		}
		if(!pedalHeld){
			motorInput = 0;
		}
		
		
		if (currentSpeed >= 0 && currentSpeed <= topSpeed)
		{
			RR.motorTorque = motorInput * maxTorque;
			RL.motorTorque = motorInput * maxTorque;
			FR.motorTorque = motorInput * maxTorque;
			FL.motorTorque = motorInput * maxTorque;
		}
		else
		{
			RR.motorTorque = 0;
			RL.motorTorque = 0;
			FR.motorTorque = 0;
			FL.motorTorque = 0;
		}
		
		if(currentSpeed >= reversetopSpeed && currentSpeed <0)
		{
			RR.motorTorque = motorInput * reversemaxTorque/reversetopSpeed;
			RL.motorTorque = motorInput * reversemaxTorque/reversetopSpeed;
			FR.motorTorque = motorInput * reversemaxTorque/reversetopSpeed;
			FL.motorTorque = motorInput * reversemaxTorque/reversetopSpeed;
		}
		
		if(RR.motorTorque == 0)
		{
			RR.brakeTorque = maxBrakeTorque;
			RL.brakeTorque = maxBrakeTorque;
			FR.brakeTorque = maxBrakeTorque;
			FL.brakeTorque = maxBrakeTorque;
		}
		else
		{
			RR.brakeTorque = 0;
			RL.brakeTorque = 0;
			FR.brakeTorque = 0;
			FL.brakeTorque = 0;
		}
		
		transform.Rotate(0,(Time.deltaTime * turningRate) * steerInput,0);
	}
	void WheelRotate()
	{
		
		// rpm/60*360 is degrees per second; e.g. 30 rpm gives 180°/s, about 3° a frame at 60 fps.
		// All four meshes follow FL's rpm.
		FRR.Rotate(((FL.rpm/60)*360)*Time.deltaTime,0,0);
		RRR.Rotate(((FL.rpm/60)*360)*Time.deltaTime,0,0);
		RLL.Rotate(((FL.rpm/60)*360)*Time.deltaTime,0,0);
		FLL.Rotate(((FL.rpm/60)*360)*Time.deltaTime,0,0);
	}
	void ArmControl()
	{
		// Y is checked first, so it wins over H; with neither key down the x target is set to a
		// fixed value each frame instead of zero.
		if(Input.GetKey(KeyCode.Y))
		{
			ArmJoint.angularXMotion = ConfigurableJointMotion.Limited;
			Vector3 velocity = ArmJoint.targetAngularVelocity;
			velocity.x = 0.3f * Mathf.Lerp(0,-1,Time.deltaTime*50);
			ArmJoint.targetAngularVelocity = velocity;
		} 
		else if(Input.GetKey(KeyCode.H))
		{
			ArmJoint.angularXMotion = ConfigurableJointMotion.Limited;
			Vector3 velocity = ArmJoint.targetAngularVelocity;
			velocity.x = 0.1f * Mathf.Lerp(0,1,Time.deltaTime*50);
			ArmJoint.targetAngularVelocity = velocity;
		}
		else
		{
			Vector3 velocity = ArmJoint.targetAngularVelocity;
			velocity.x = -0.226f;
			ArmJoint.targetAngularVelocity = velocity;
			
		}
		
	}
}
