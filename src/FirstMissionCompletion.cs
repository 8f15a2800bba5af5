/*
 * Counts contacts from three differently tagged blocks, once each, and when all three have entered
 * it pauses the game and shows a "Job Completed!" panel. Update turns the count into the jobCom
 * flag, and OnGUI draws the panel while that flag is set. Pressing the panel's button resumes
 * time, hides firstMission and stores the FMC and GameOver preferences.
 */
using UnityEngine;

public class FirstMissionCompletion : MonoBehaviour
{

	/// <summary>
	/// Starts at 1, so the count reaches 4 only after all three blocks have entered.
	/// </summary>
	private int completion = 1;
	/// <summary>
	/// One flag per tag; clearing it on first entry stops repeated contacts from counting the same
	/// block twice.
	/// </summary>
	private bool first = true;
	private bool sec = true;
	private bool third = true;

	public GUIStyle welcomeInstructions;
	public GUISkin GGUI;
	public Texture bg;
	public Texture character;

	public GameObject stone;
	public GameObject firstMission;

	void Start ()
	{
	
	}

	void Update ()
	{
		// Font size follows the screen size: on 1920x1080, (1920+1080)*0.02 gives 60.
		welcomeInstructions.fontSize = Mathf.RoundToInt((Screen.width + Screen.height) * 0.02f);

		if (completion == 4)
		{
			Debug.Log ("MissionComplete");
			jobCom = true;
		}
	}

	private bool jobCom;

	void OnTriggerEnter (Collider other)
	{ 

		if (other.gameObject.tag == "FirstMissionBlocks" && first)
		{
			first = false;

			completion++; 

		}

		if (other.gameObject.tag == "FirstMissionBlocks1" && sec)
		{
			sec = false;
			
			completion++; 
		}

		if (other.gameObject.tag == "FirstMissionBlocks2" && third)
		{
			third = false;
			
			completion++; 
		}
	}

	void OnGUI ()
	{
		if (jobCom) 
		{
			// A time scale of 0 freezes the game behind the panel, and the button sets it back to
			// 1.
			Time.timeScale = 0f;

			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f), bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f), character);
			GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.43f, Screen.width * 0.3f, Screen.height * 0.1f), "Job Completed!", welcomeInstructions);

			if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.052f), string.Empty, GGUI.customStyles [0])) 
			{
				Time.timeScale = 1f;

				firstMission.SetActive (false);


				jobCom = false;

				PlayerPrefs.SetInt ("FMC", 1);
				PlayerPrefs.SetInt ("GameOver", 1);
			}
		}

	}


}
