/*
 * Plays looping music and slides the title texture in from the right while NameOFF stays 0.
 */
using UnityEngine;

public class GAmeNAme : MonoBehaviour {

	public Texture gameNAME;
	private float titleX;

	public AudioSource musics;

	// Use this for initialization
	void Start ()
	{
		musics.Play ();
		musics.loop = true;

		PlayerPrefs.SetInt ("NameOFF", 0);

		titleX = 2f;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// titleX is a fraction of screen width that falls from 2 by 0.25 per second, so it settles
		// at -0.01 after about 8 seconds.
		if (titleX > -0.01f) 
		{
			titleX -= Time.deltaTime * 0.25f;
		}

		if (titleX < -0.01f)
		{
			titleX = -0.01f;
		}
	}

	void OnGUI ()
	{
		if (PlayerPrefs.GetInt ("NameOFF") == 0) 
		{
			GUI.DrawTexture (new Rect (Screen.width * titleX, Screen.height * 0.06f, Screen.width * 1f, Screen.height * 0.9f), gameNAME);
		
		}
	}
}
