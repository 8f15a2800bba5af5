/*
 * Clicking this object's collider opens a fixed web page through the platform's URL handler.
 */
using UnityEngine;

public class OnMouseDownBanner : MonoBehaviour 
{

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
	
	}
	void OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rallyracing&hl=en");
	}
}
