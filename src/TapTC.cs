/*
 * Title screen that blinks the tap prompt every half second. On any live touch or a left mouse
 * click it shows a loading overlay and loads the name-entry scene.
 */
using UnityEngine;

public class TapTC : MonoBehaviour
{
	public GUITexture BackGroundtex;
	public GUITexture tap;
	public GameObject tapObj;
	private float timer;
	private float timer2;
	
   private bool tapShown;
	
	private int fingerCount;
	public Texture2D loading;
	public Texture2D loadingbar;

	public Texture gameName;
	private bool isloading;
	public AudioSource sound,effect;
	void Start ()
	{
		sound.Play();
		PlayerPrefs.SetInt("gonow",0);
		PlayerPrefs.Save();
		tapShown = true;
		isloading = false;
		// With position and scale at zero, each GUITexture is placed only by its pixelInset in
		// pixels, which Update recomputes from the screen size every frame.
		BackGroundtex.transform.position = Vector3.zero ;
		BackGroundtex.transform.localScale = Vector3.zero;
		tap.transform.position = Vector3.zero;
		tap.transform.localScale = Vector3.zero;

	}
	
void Update ()
	{
		BackGroundtex.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		tap.pixelInset = new Rect (Screen.width*0.35f, Screen.height*0.03f, Screen.width*0.25f, Screen.height*0.05f);
		timer += Time.deltaTime;
		// Past 0.5 s the prompt toggles and the timer restarts, so it is shown for about half a
		// second and then hidden for about half a second.
		if(timer>0.5f)
		{
			if(tapShown)
			{
				tapObj.SetActive(false);
				tapShown = false;
				timer = 0;
			}
			else if(!tapShown)
			{
				tapObj.SetActive(true);
				tapShown = true;
				timer = 0;
			}
		}
		
		foreach(Touch touch in Input.touches) 
		{
			
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			{
				effect.Play();
				fingerCount++;
				isloading = true;
			}
		}
		if(Input.GetMouseButtonDown(0))
		{
			fingerCount++;
			isloading = true;
		}
		// fingerCount only ever grows, so one input in any frame loads the scene, and isloading
		// keeps the overlay drawn until the load happens.
		if (fingerCount>0)
	{
		Application.LoadLevel("GetName");
	}
	}
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width*-0.01f,Screen.height*0.02f,Screen.width*1,Screen.height*0.9f), gameName);
		if(isloading)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), loading);
			GUI.DrawTexture(new Rect(Screen.width*0.305f,Screen.height*0.58f,Screen.width*0.3908f,Screen.height*0.037f), loadingbar);
		}
	}
}
