/*
 * Name-entry screen. On start it plays music, and if a saved flag shows a name was entered before
 * it goes straight to the gameplay scene. Otherwise the continue button saves a non-empty name and
 * that flag, then loads the same scene, and OnGUI draws a loading overlay while isloading is set.
 */
using UnityEngine;
using UnityEngine.UI;	
public class Getname : MonoBehaviour 
{
	public Texture2D Cont;
	private bool isloading;
	public Texture2D loading;
	public Texture2D loadingbar;
	public GameObject getName;
	string userName;
	public Button ContBtn;
	private int nameEnteredValue;
	public AudioSource turbo,music;
	
	void Start ()
	{
		music.Play();
		isloading = false;
		ContBtn.onClick.AddListener (ContinuePressed);
		nameEnteredValue = PlayerPrefs.GetInt("NameEntered");
		if(nameEnteredValue == 1)
		{
			isloading = true;
			Application.LoadLevel("GamePlay1");
		}
	}
void Update () 
{

}
void ContinuePressed()     
{     
	turbo.Play();
userName = getName.GetComponent<Text>().text;
		// An empty field does nothing and the player stays here; only a saved name sets the flag
		// that skips this screen next time.
		if(userName != string.Empty)
		{
			isloading = true;
			PlayerPrefs.SetString("UserEnteredName", userName);
			PlayerPrefs.SetInt("NameEntered", 1);
			PlayerPrefs.Save();
			Application.LoadLevel("GamePlay1");
		}
}
void OnGUI()
	{
		if(isloading)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), loading);
			GUI.DrawTexture(new Rect(Screen.width*0.305f,Screen.height*0.58f,Screen.width*0.3908f,Screen.height*0.037f), loadingbar);
		}
	}
}
