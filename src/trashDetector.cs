/*
 * Counts objects tagged ExcavatorDirt that enter this trigger, and each entry hides two dirt
 * objects. Once one has entered, Update pauses time and OnGUI shows a Job Completed panel. The
 * panel's button resumes time, hides the first mission object and sets completion flags in
 * PlayerPrefs.
 */
using UnityEngine;

public class trashDetector : MonoBehaviour {
	
	public GameObject ExcavatorDirt1;
	public GameObject ExcavatorDirt2;
	public GameObject ExcavatorDirt3;
	public GameObject ExcavatorDirt4;
	public GameObject ExcavatorDirt5;
	public GameObject ExcavatorDirt6;
	
	private int count;
	
	public GUIStyle welcomeInstructions;
	
	bool jobCom;
	bool pausePending;
	public GUISkin GGUI;
	public Texture bg;
	public Texture character;

	public GameObject firstMission;
	void Start () 
	{
		count = 0;
		pausePending = true;
	}

	void Update () 
	{
		// The font size tracks the screen: at 1920x1080 it is (1920+1080)*0.02 = 60.
		welcomeInstructions.fontSize = Mathf.RoundToInt((Screen.width +Screen.height)*0.02f);
		if(count >= 1)
		{
			jobCom = true;
			// pausePending keeps the pause from being reapplied after the button resumes time.
			if(pausePending)
				{
					Time.timeScale = 0;
					pausePending = false;
				}
		}
	}
	void  OnTriggerEnter ( Collider other  ) 
	{
		if(other.gameObject.tag == "ExcavatorDirt")
		{
			count ++;
			ExcavatorDirt1.SetActive(false);
			ExcavatorDirt2.SetActive(false);
		}
	}
	
	
	void OnGUI()
	{
		if(jobCom)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width*0.655f,Screen.height*0.25f,Screen.width*0.27f,Screen.height*0.5f),character);
			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.43f,Screen.width*0.3f,Screen.height*0.1f),"Job Completed!",welcomeInstructions);
			if(GUI.Button(new Rect(Screen.width*0.58f, Screen.height*0.72f, Screen.width*0.16f, Screen.height*0.052f),string.Empty,GGUI.customStyles[0]))
			{
				// TMC is read before it is written below, so FOMC is set only when an earlier
				// completion has already left TMC at 1.
				if(PlayerPrefs.GetInt("TMC") == 1)
				{
					PlayerPrefs.SetInt("FOMC",1);
				}
				Time.timeScale = 1;
				firstMission.SetActive(false);
				jobCom = false;
				PlayerPrefs.SetInt("TMC",1);
				PlayerPrefs.SetInt("GameOver",1);
			}
		}
	}
}
