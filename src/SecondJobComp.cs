using UnityEngine;

/// <summary>
/// Job-completed overlay: the first TruckDirt entering the trigger adds one, and the panel shows
/// once completion reaches 2.
/// </summary>
public class SecondJobComp : MonoBehaviour 
{
	public GUIStyle welcomeInstructions;
	public GUISkin GGUI;

	public Texture bg;
	public Texture character;

	public GameObject stone;
	public  GameObject Mission;
	public GameObject truckDirt1,truckDirt2;

	/// <summary>
	/// Starts at 1, so a single TruckDirt entry is enough to finish.
	/// </summary>
	private int completion = 1 ;
	private bool first = true , sec = true , third = true ,jobCom;
	
	void Start () 
	{
	}
	
	void Update ()
	{
		// Font scales with the screen, e.g. 1280+720 gives 40.
		welcomeInstructions.fontSize = Mathf.RoundToInt((Screen.width+Screen.height)*0.02f);
		// Only the first entry counts, so completion stays at 2; jobCom, once set, stays set until
		// the button clears it.
		if (completion == 2) 
		{

			Debug.Log("MissionComplete");
			jobCom = true;
		}

	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "TruckDirt" && first)
			
		{
			first = false;
			completion ++;
			
		}
	}
	void OnGUI()
	{
		if (jobCom) {
			// Pauses physics and Update-driven motion while the panel is up; the button restores
			// 1.
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f), bg);
				GUI.DrawTexture (new Rect (Screen.width*0.655f,Screen.height*0.25f,Screen.width*0.27f,Screen.height*0.5f), character);
				GUI.Label (new Rect (Screen.width*0.35f, Screen.height*0.43f, Screen.width*0.3f, Screen.height*0.1f),"Job Completed!",welcomeInstructions);
			if (GUI.Button(new Rect(Screen.width * 0.58f , Screen.height * 0.72f, Screen.width*0.16f,Screen.height*0.052f),string.Empty,GGUI.customStyles[0]))
			{
			
				// Reading SMC before it is set below means FIMC is set only on a repeat
				// completion.
				if (PlayerPrefs.GetInt ("SMC") == 1) {
					PlayerPrefs.SetInt ("FIMC", 1);
				}
				Time.timeScale = 1;
				Mission.SetActive (false);
				jobCom = false;
				PlayerPrefs.SetInt ("SMC", 1);
				truckDirt1.SetActive(false);
				truckDirt2.SetActive(false);
				PlayerPrefs.SetInt("GameOver",1);
			}
		}
	}
}
