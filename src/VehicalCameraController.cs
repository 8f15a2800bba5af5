/*
 * Keeps one of four camera objects active, chosen by cameraValue and reapplied every frame. An
 * on-screen button, drawn only while the excavator GUI's clickable flag is set, steps through
 * them.
 */
using UnityEngine;

public class VehicalCameraController : MonoBehaviour 
{
	public GameObject cockpitView,diggingView, mainView, roofview;
	public GUISkin gameGUI ;
	private int cameraValue;
	public GamePlayGUI GPGObjExcavator;
	void Start ()
	{
		cameraValue = 1;
	}
	
	void Update ()
	{
		// Value 1 is mainView, 2 cockpitView, 3 diggingView and 4 roofview; any other value leaves
		// the objects as they are.
		if (cameraValue==1) {
			mainView.SetActive(true);
			cockpitView.SetActive(false);
			diggingView.SetActive(false);
			roofview.SetActive(false);
		} else if (cameraValue==2) {
			mainView.SetActive(false);
			cockpitView.SetActive(true);
			diggingView.SetActive(false);
			roofview.SetActive(false);
		} else if (cameraValue==3) {
			mainView.SetActive(false);
			cockpitView.SetActive(false);
			diggingView.SetActive(true);
			roofview.SetActive(false);
		} else if (cameraValue==4) {
			mainView.SetActive(false);
			cockpitView.SetActive(false);
			diggingView.SetActive(false);
			roofview.SetActive(true);
		}
	}
	void OnGUI()
	{
		if (GPGObjExcavator.clickable) 
		{
			if (GUI.Button (new Rect (Screen.width*0.01f, Screen.height*0.02f, Screen.width*0.09f, Screen.height*0.13f), string.Empty, gameGUI.customStyles [0])) 
			{
				cameraValue ++;
				Debug.Log("Clicked");
				// Wraps 4 back to 1, so presses cycle main, cockpit, digging, roof and back to
				// main.
				if(cameraValue>4)
				{
					cameraValue = 1;
				}
				
			}
		}
	}
}
