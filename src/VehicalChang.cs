/*
 * Switches player control among three vehicles (a dozer, a crane and a truck) by turning on one
 * camera, one power-button object and one drive script while braking the other two. The on-screen
 * button in OnGUI steps through them in order. Update runs a one-shot timed tour once the
 * SwitchCar preference reads 1. Every switch block writes the same set of objects, so it leaves
 * exactly one drive script enabled.
 */
using UnityEngine;

public class VehicalChang : MonoBehaviour 
{
	
	public GUISkin GamePlay;
	
	public GameObject craneCamera;
	public GameObject caterCamera;
	public GameObject truckCamera;
	public GamePlayGUI GPGObjExcavator;
	public GameObject crane;
	public GameObject cater;
	public GameObject truck;
	public GameObject powerButtonCrane;
	public GameObject powerButtonCater;
	public GameObject powerButtonTruck;
	public string vehicalInControl;
	/// <summary>
	/// Position in the button's cycle: 1 dozer, 2 crane, 3 truck. It starts at 1 to match the dozer
	/// chosen in Start, so the first press selects the crane.
	/// </summary>
	int vehicalValue = 1;
	/// <summary>
	/// Guards the timed tour; it is true from Start until the tour's last step.
	/// </summary>
	bool Onetime;
	float cycleTimer = 1;
	void Start()
	{
		// Cleared at scene start so the tour waits until the preference is set to 1 again;
		// PlayerPrefs persists, so a 1 left from an earlier run would otherwise start it at once.
		PlayerPrefs.SetInt("SwitchCar", 0);
		Onetime = true;
		vehicalInControl = "Cater";
		// Only the crane and truck are switched off here; the dozer's scripts and all cameras and
		// buttons keep their scene settings.
		crane.GetComponent<ExcavatorPower>().enabled = false;
		crane.GetComponent<Brake>().enabled = true;
		truck.GetComponent<TruckPower>().enabled = false;
		truck.GetComponent<Brake>().enabled = true;
	}
	
	void Update()
	{
		// cycleTimer starts at 1, so the dozer takes over after 1 s, the crane after 2 s, the
		// truck after 3 s and the dozer again after 4 s. Later blocks run after earlier ones in
		// the same frame and win.
		if(PlayerPrefs.GetInt("SwitchCar") == 1 && Onetime)
			{
				// Once cycleTimer passes 2, at least one block below rewrites every object each
				// frame, so a button press made during the tour is overwritten on the next Update.
				cycleTimer += Time.deltaTime;
				if(cycleTimer > 2)
				{
					vehicalInControl = "Cater";
					caterCamera.SetActive(true);
					craneCamera.SetActive(false);
					truckCamera.SetActive(false);
					powerButtonCater.SetActive(true);
					powerButtonCrane.SetActive(false);
					powerButtonTruck.SetActive(false);
					cater.GetComponent<caterpillarPower>().enabled = true;
					cater.GetComponent<Brake>().enabled = false;
					crane.GetComponent<ExcavatorPower>().enabled = false;
					crane.GetComponent<Brake>().enabled = true;
					truck.GetComponent<TruckPower>().enabled = false;
					truck.GetComponent<Brake>().enabled = true;
					
				}
				if(cycleTimer > 3)
				{
					vehicalInControl = "Crane";
					caterCamera.SetActive(false);
					craneCamera.SetActive(true);
					truckCamera.SetActive(false);
					powerButtonCater.SetActive(false);
					powerButtonCrane.SetActive(true);
					powerButtonTruck.SetActive(false);
					crane.GetComponent<ExcavatorPower>().enabled = true;
					crane.GetComponent<Brake>().enabled = false;
					cater.GetComponent<caterpillarPower>().enabled = false;
					cater.GetComponent<Brake>().enabled = true;
					truck.GetComponent<TruckPower>().enabled = false;
					truck.GetComponent<Brake>().enabled = true;
					
				}
				if(cycleTimer > 4)
				{
					vehicalInControl = "Truck";
					caterCamera.SetActive(false);
					craneCamera.SetActive(false);
					truckCamera.SetActive(true);
					powerButtonCater.SetActive(false);
					powerButtonCrane.SetActive(false);
					powerButtonTruck.SetActive(true);
					truck.GetComponent<TruckPower>().enabled = true;
					truck.GetComponent<Brake>().enabled = false;
					cater.GetComponent<caterpillarPower>().enabled = false;
					cater.GetComponent<Brake>().enabled = true;
					crane.GetComponent<ExcavatorPower>().enabled = false;
					crane.GetComponent<Brake>().enabled = true;
					
				}
				if(cycleTimer > 5)
				{
					vehicalInControl = "Cater";
					caterCamera.SetActive(true);
					craneCamera.SetActive(false);
					truckCamera.SetActive(false);
					powerButtonCater.SetActive(true);
					powerButtonCrane.SetActive(false);
					powerButtonTruck.SetActive(false);
					cater.GetComponent<caterpillarPower>().enabled = true;
					cater.GetComponent<Brake>().enabled = false;
					crane.GetComponent<ExcavatorPower>().enabled = false;
					crane.GetComponent<Brake>().enabled = true;
					truck.GetComponent<TruckPower>().enabled = false;
					truck.GetComponent<Brake>().enabled = true;
					// Cleared only here, so the cycle ends on the dozer and runs once per scene; the
					// button's count ends there too.
					Onetime = false;
					vehicalValue = 1;
					
				}
			}
		
	}
	
	void OnGUI()
	{
		// The && chain stops before GUI.Button when the excavator GUI is not clickable or hides
		// the button, so the button is not drawn at all then. Its rectangle scales with the
		// screen: at 1920x1080 it sits at about (19, 184) and measures 173x140.
		if(GPGObjExcavator.clickable && GPGObjExcavator.hidevehicalbutton == false  && GUI.Button(new Rect((Screen.width*0.01f),(Screen.height*0.17f),(Screen.width*0.09f),(Screen.height*0.13f)),string.Empty,GamePlay.customStyles[1]))
		{
			// From 3 the count becomes 4 and resets to 1, so presses go dozer, crane, truck,
			// dozer; only one block below matches afterwards.
			vehicalValue ++;
			if(vehicalValue > 3)
			{
				vehicalValue = 1;
			}
			if(vehicalValue == 1)
			{
				vehicalInControl = "Cater";
				caterCamera.SetActive(true);
				craneCamera.SetActive(false);
				truckCamera.SetActive(false);
				powerButtonCater.SetActive(true);
				powerButtonCrane.SetActive(false);
				powerButtonTruck.SetActive(false);
				cater.GetComponent<caterpillarPower>().enabled = true;
				cater.GetComponent<Brake>().enabled = false;
				crane.GetComponent<ExcavatorPower>().enabled = false;
				crane.GetComponent<Brake>().enabled = true;
				truck.GetComponent<TruckPower>().enabled = false;
				truck.GetComponent<Brake>().enabled = true;
			}
			if(vehicalValue == 2)
			{
				vehicalInControl = "Crane";
				caterCamera.SetActive(false);
				craneCamera.SetActive(true);
				truckCamera.SetActive(false);
				powerButtonCater.SetActive(false);
				powerButtonCrane.SetActive(true);
				powerButtonTruck.SetActive(false);
				crane.GetComponent<ExcavatorPower>().enabled = true;
				crane.GetComponent<Brake>().enabled = false;
				cater.GetComponent<caterpillarPower>().enabled = false;
				cater.GetComponent<Brake>().enabled = true;
				truck.GetComponent<TruckPower>().enabled = false;
				truck.GetComponent<Brake>().enabled = true;
				
			}
			if(vehicalValue == 3)
			{
				vehicalInControl = "Truck";
				caterCamera.SetActive(false);
				craneCamera.SetActive(false);
				truckCamera.SetActive(true);
				powerButtonCater.SetActive(false);
				powerButtonCrane.SetActive(false);
				powerButtonTruck.SetActive(true);
				truck.GetComponent<TruckPower>().enabled = true;
				truck.GetComponent<Brake>().enabled = false;
				cater.GetComponent<caterpillarPower>().enabled = false;
				cater.GetComponent<Brake>().enabled = true;
				crane.GetComponent<ExcavatorPower>().enabled = false;
				crane.GetComponent<Brake>().enabled = true;
				
			}
			
		}
	}
}
