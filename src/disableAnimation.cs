using UnityEngine;

public class disableAnimation : MonoBehaviour {
	
	private float timer;
	public GameObject animation;
	public GameObject introCam;
	public GameObject GUIObj;
	public GameObject camerController1;

	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer += Time.deltaTime;
		// Counts scaled time, so a zero timeScale stalls it. Past 19 s the intro switch runs once,
		// and the script turns itself off so later pauses hold.
		if(timer >19)
			{
				animation.SetActive(false);
				introCam.SetActive(true);
				GUIObj.SetActive(true);
				camerController1.SetActive(true);
				Time.timeScale = 1;			
				enabled = false;
			}
	}
}
