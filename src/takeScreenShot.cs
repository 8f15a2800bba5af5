/*
 * Pressing G requests a 640x1136 window and saves a double-size screenshot named with the screen
 * size and a persistent PlayerPrefs counter.
 */
using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	string resolution;
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.G))
		{
			Screen.SetResolution(640,1136,false);
			resolution = "" + Screen.width + "X" + Screen.height;
			Application.CaptureScreenshot("ScreenShot-"+ resolution+ "-" + PlayerPrefs.GetInt("number",0) + ".png",2);
			PlayerPrefs.SetInt("number",(PlayerPrefs.GetInt("number",0)+1));
		}
	
	}
}
