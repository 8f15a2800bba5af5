/*
 * Draws the game's whole immediate-mode overlay: a chain of instruction pages, mission briefings,
 * a minimap frame, a hydraulics toggle, and a pausing home screen with a five-card mission picker.
 * Update reads the first three page flags from PlayerPrefs each frame, sizes the two label styles
 * from the screen, and slides the mission card toward its resting x. OnGUI then draws whichever
 * panels the flags allow, in a fixed order, so a later panel paints over an earlier one. A panel
 * sets Time.timeScale to 0 while it is shown, and most of their buttons set it back to 1. Clicks
 * record progress through PlayerPrefs keys, and each mission card after the first can be started
 * only when a stored value read for that card is 1.
 */
using UnityEngine;

/// <summary>
/// Every Rect is built from fractions of Screen.width and Screen.height, so the layout follows the
/// resolution. For example, the shared Next button at fractions (0.58, 0.72) sits at x 1113.6, y
/// 777.6 on a 1920x1080 screen.
/// </summary>
public class GamePlayGUI : MonoBehaviour {

	//variables
	public GUIStyle welcomeInstructions;
	public GUIStyle Instructions;
	/// <summary>
	/// Its customStyles array gives every button its look. Indices 8 to 12 are the startable
	/// mission cards for levels 1 to 5, 16 to 19 are the alternate cards for levels 2 to 5, and 13
	/// and 14 are the previous and next arrows.
	/// </summary>
	public GUISkin GGUI;

	//Texture Variables to load images
	public Texture bg;
	public Texture character;
	public Texture miniMapBack;
	public Texture homeScreen;
	//Vehical Controlers  images
	public Texture raceP;
	public Texture brakeP;
	public Texture leftP;
	public Texture rightP;
	public Texture hydrauP;
	//Master Controllers images
	public Texture cameraP;
	public Texture vehicalP;
	public Texture HomeP;
	public Texture missionP;
	//Variables to save info
	private string welcome;
	private string info;
	private string enteredName;
	/// <summary>
	/// These three are overwritten from PlayerPrefs in every Update, and 0 means the matching
	/// instruction page is drawn. A key that was never written also reads 0, so a first run begins
	/// with the pages showing.
	/// </summary>
	public int instructionBool;
	public int SecinstructionBOOl;
	public int thirdinstructionBool;
	/// <summary>
	/// The fourth and fifth pages live only in memory, never in PlayerPrefs. The third page's
	/// button opens the fourth, and the fourth page's button opens the fifth.
	/// </summary>
	private bool  fourthinstructionBool = false;
	private bool fifthinstructionBool = false;

	//object
	public GameObject powerButtons;

	public bool clickable;
	//camera 
	public Camera mainCamera;

	/// <summary>
	/// Only the fifth page's button turns this on. It gates the minimap frame, the hydraulics
	/// button and the home-screen button.
	/// </summary>
	bool showGUI = false;
	/// <summary>
	/// Draws nothing unless showGUI is also true.
	/// </summary>
	bool ShowHomeScreen = false;
	public bool hidevehicalbutton = false;

	/// <summary>
	/// False shows the home screen's main buttons; true replaces them with the mission carousel.
	/// </summary>
	bool levelSelection = false;

	/// <summary>
	/// Left edge of the mission card, as a fraction of screen width. A value of 2 or -2 puts the
	/// card off screen, and Update walks it to 0.325.
	/// </summary>
	float cardX;
	/// <summary>
	/// True slides the card in from the right (cardX falling); false slides it in from the left
	/// (cardX rising).
	/// </summary>
	bool ifRight;

	/// <summary>
	/// The mission shown in the carousel, kept between 1 and 5 by the arrow buttons.
	/// </summary>
	int levelnumber = 1;

	public GameObject carterCamera;
	public VehicalChang vehicalChangeOBJ;

	public GameObject firstmission;
	public GameObject secmission;
	public GameObject thirdmission;
	public GameObject fourthmission;
	public GameObject fifthmission;

	public GameObject firstmissiondir;
	public GameObject secmissiondir;
	public GameObject thirdmissiondir;
	public GameObject fourthmissiondir;
	public GameObject fifthmissiondir;

	/// <summary>
	/// Briefing flags for missions one to five. Each is set when its mission card starts the
	/// mission and cleared by that briefing's button.
	/// </summary>
	private bool  FM = false;
	private bool  SM = false;
	private bool  TM = false;
	private bool  FOM = false;
	private bool  FIM = false;

	/// <summary>
	/// Enables the slide in Update. It is set when the mission picker opens and cleared when a
	/// mission starts.
	/// </summary>
	bool missionSelection = false;
	public AudioSource music;

	public GameObject truckDirt;
	public GameObject truckDirt2;

	public GameObject CraneHydraulics;
	public GameObject CaterHydraulics;
	public GameObject TruckHydraulics;


	/// <summary>
	/// On/off state of each vehicle's hydraulics panel. The hydraulics button flips only the flag
	/// for the vehicle named in vehicalChangeOBJ.vehicalInControl.
	/// </summary>
	private bool  craneHydraulicsbool = false;
	private bool  caterHydraulicsbool = false;
	private bool  truckHydraulicsbool = false;
	public GameObject CraneB;
	public GameObject CaterB;
	public GameObject TruckB;

	public GameObject Truck;
	 
	 /// <summary>
	 /// Puts every flag back to its starting value. Because the home screen's reload button reloads
	 /// the scene, this also runs after each reload. The greeting strings are built only here, so a
	 /// later change to the stored name appears only after Start runs again.
	 /// </summary>
	 void  Start (){
	

		
		missionSelection = false;
		
		FM = false;
		SM = false;
		TM = false;
		FOM = false;
		FIM = false;

		
		
		levelnumber = 1;
		
		ifRight = true;
		cardX = 2f;

		levelSelection = false;
	fourthinstructionBool = false;
	  fifthinstructionBool = false;
		
		hidevehicalbutton = false;
		showGUI = false;
		ShowHomeScreen = false;
		//retrives value from PlayerPrefs
		enteredName = PlayerPrefs.GetString ("UserEnteredName");
				welcome = "Welcome! "+ enteredName;
				info = "Hello! "+ enteredName+" I am Steve, Well thats the company,";
	}
	
	/// <summary>
	/// Unity calls Update every frame even while Time.timeScale is 0. That keeps the page flags
	/// refreshing and the card sliding beneath a paused panel.
	/// </summary>
	void  Update (){
	 // Re-reading each frame means a value written to PlayerPrefs elsewhere takes effect on the
	 // next frame.
	 instructionBool = PlayerPrefs.GetInt("FirstInst") ;
	  
	 SecinstructionBOOl = PlayerPrefs.GetInt("SecInstBool") ;
	thirdinstructionBool = PlayerPrefs.GetInt("thirdInstBool") ;
	 
		//ui fonts based on screen resolution  
		welcomeInstructions.fontSize = Mathf.RoundToInt((Screen.width + Screen.height) * 0.02f);
		Instructions.fontSize = Mathf.RoundToInt((Screen.width + Screen.height) * 0.013f);
		//mission buttons slide in
		if (missionSelection == true){
			if(ifRight){
			if(cardX>0.325f){
				cardX =cardX- 0.25f;
				if(cardX<0.325f){
					cardX = 0.325f;
				}
			}
		}
		else if (!ifRight){
			if(cardX<0.325f){
				cardX +=0.25f;
				if(cardX>0.325f){
					cardX = 0.325f;
				}
			}
		}
		}
	}
	
	//function to draw the white background video with mini map
	void  OnGUI (){
		//show mini map
		if(showGUI == true){
		// The frame covers the top-right corner, starting at 79.6% of the width, 20% wide and
		// 25.5% tall, nudged just above the top edge.
		GUI.DrawTexture(new Rect(Screen.width * 0.796f, Screen.height * -0.002f, Screen.width * 0.2f, Screen.height* 0.255f),miniMapBack);
		}

		////Instructions Menu


		if(instructionBool==0){
			Time.timeScale = 0f;
			powerButtons.SetActive(false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),welcome, welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),info, Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.43f, Screen.width * 0.3f, Screen.height * 0.1f),"which you inherited from your Aunt Adaline", Instructions);

			// Setting the field hides the page from the next pass, without waiting for Update to
			// reread the key. Writing FirstInst keeps the page dismissed on later runs, and Save
			// writes PlayerPrefs to disk at once.
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				Time.timeScale = 1f;
				instructionBool = 1;
				PlayerPrefs.SetInt("FirstInst",1);
				PlayerPrefs.SetInt("SecInst",0);
				PlayerPrefs.Save();
			}
		}

		if(SecinstructionBOOl==0){
			Time.timeScale = 0f;
			powerButtons.SetActive(false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),welcome, welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"Years ago the company was bigger and the company", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"was quite successful. But lately,it doesn't work", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"out. Now I am the only employee.", Instructions);
			
			// Restores time and writes SecInstBool, the key Update reads back for this page.
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				Time.timeScale = 1f;
				SecinstructionBOOl = 1;
				PlayerPrefs.SetInt("SecInstBool",1);
				PlayerPrefs.SetInt("thirdInst",0);
				PlayerPrefs.Save();
			}
		}
		

		if(thirdinstructionBool==0){
			Time.timeScale = 0f;
			powerButtons.SetActive(false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"General Controls", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"I will give you a short introduction, related to", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"vehical's controls and company to make sure you", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"as a new manager know your company.", Instructions);
			// Unlike the first two pages, this click leaves Time.timeScale at 0 and goes straight
			// to the fourth page. The game stays paused until the fifth page is dismissed.
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				fourthinstructionBool = true;
				thirdinstructionBool =1;
				PlayerPrefs.SetInt("thirdInstBool",1);
				PlayerPrefs.Save();
			}
		}

		///Missions
		if(FM == true){
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"Job# 01", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"East Enterence Road has been block due to heavy", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"land sliding. Drive your FrontEnd loader to the", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"destination. FOLLOW GREEN LINE ON THE MINIMAP!", Instructions);
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				FM = false;
				Time.timeScale = 1f;
				
			}
		}
		
		//mission second
		if(SM == true){
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"Job# 02", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"Drive Truck to Mr.Smith's place", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"Unload truck at the pointed place", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"FOLLOW GREEN LINE ON THE MINIMAP!", Instructions);
			
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				SM = false;
				Time.timeScale = 1f;
				
			}
		}
		
		//mission third
		if(TM == true){
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"Job# 03", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"Drive Excavator to Mr.Smith's place", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"Excavate Sand stone into Container", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"FOLLOW GREEN LINE ON THE MINIMAP!", Instructions);
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				TM = false;
				Time.timeScale = 1f;
			}
		}
		
		////4th
		if(FOM == true){
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"Job# 04", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"Drive Excavator & Truck to Mr.Alan's place", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"Excavate SandStone into Truck", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"FOLLOW GREEN LINE ON THE MINIMAP!", Instructions);
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				FOM = false;
				Time.timeScale = 1f;
			}
		}
		
		//5th
		if(FIM == true){
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"Job# 05", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f),"Drive Truck to Gas station", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.435f, Screen.width * 0.3f, Screen.height * 0.1f),"Dump brown rocks at the pointed place", Instructions);
			GUI.Label(new Rect(Screen.width * 0.28f, Screen.height * 0.465f, Screen.width * 0.3f, Screen.height * 0.1f),"FOLLOW GREEN LINE ON THE MINIMAP!", Instructions);

			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				FIM = false;
				Time.timeScale = 1f;
			}
		}
		
		
		//final instructions fourth page
		if(fourthinstructionBool == true){
			// Shows the vehicle-control pictures with their labels. Its button only switches to
			// the fifth page, so time stays frozen.
			Time.timeScale = 0;
			powerButtons.SetActive(false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0.36f, Screen.width * 0.07f, Screen.height * 0.1f),raceP);
			GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0.47f, Screen.width * 0.07f, Screen.height * 0.1f),brakeP);
			GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0.58f, Screen.width * 0.07f, Screen.height * 0.1f),leftP);
			GUI.DrawTexture(new Rect(Screen.width * 0.51f, Screen.height * 0.37f, Screen.width * 0.07f, Screen.height * 0.1f),rightP);
			GUI.DrawTexture(new Rect(Screen.width * 0.51f, Screen.height * 0.48f, Screen.width * 0.07f, Screen.height * 0.1f),hydrauP);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"Vehical Controls", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.399f, Screen.width * 0.3f, Screen.height * 0.1f),"Race Pedal", Instructions);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.506f, Screen.width * 0.3f, Screen.height * 0.1f),"Brake Pedal", Instructions);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.61f, Screen.width * 0.3f, Screen.height * 0.1f),"Left Turn", Instructions);
			GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.405f, Screen.width * 0.3f, Screen.height * 0.1f),"Right Turn", Instructions);
			GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.505f, Screen.width * 0.3f, Screen.height * 0.1f),"Switch To", Instructions);
			GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.535f, Screen.width * 0.3f, Screen.height * 0.1f),"Hydraulic Controls", Instructions);
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				fourthinstructionBool = false;
				fifthinstructionBool = true;
			}
		}
		
		//final instructions fifth page
		if(fifthinstructionBool == true){
			Time.timeScale = 0;
			powerButtons.SetActive(false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f),bg);
			GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0.36f, Screen.width * 0.07f, Screen.height * 0.1f),cameraP);
			GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0.47f, Screen.width * 0.07f, Screen.height * 0.1f),vehicalP);
			GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0.58f, Screen.width * 0.07f, Screen.height * 0.1f),HomeP);
			GUI.DrawTexture(new Rect(Screen.width * 0.625f, Screen.height * 0.495f, Screen.width * 0.07f, Screen.height * 0.1f),missionP);
			GUI.DrawTexture(new Rect(Screen.width * 0.655f, Screen.height * 0.25f, Screen.width * 0.27f, Screen.height * 0.5f),character);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.1f),"General Controls", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.399f, Screen.width * 0.3f, Screen.height * 0.1f),"camera view", Instructions);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.506f, Screen.width * 0.3f, Screen.height * 0.1f),"Switch Vehical", Instructions);
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.61f, Screen.width * 0.3f, Screen.height * 0.1f),"GoTo Home Screen", Instructions);
			GUI.Label(new Rect(Screen.width * 0.46f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.1f),"Need a Job?", welcomeInstructions);
			GUI.Label(new Rect(Screen.width * 0.53f, Screen.height * 0.455f, Screen.width * 0.3f, Screen.height * 0.1f),"1. GoTo HomeScreen", Instructions);
			GUI.Label(new Rect(Screen.width * 0.53f, Screen.height * 0.51f, Screen.width * 0.3f, Screen.height * 0.1f),"2. Select:", Instructions);
			
			// Ends the tutorial: it resumes time, shows powerButtons again, turns on the in-game
			// overlay and disables the main camera in favour of carterCamera. The three
			// PlayerPrefs values are written without Save, so they reach disk on a later save or
			// when the application quits normally.
			if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.72f, Screen.width * 0.16f, Screen.height * 0.058f), "", GGUI.customStyles[0])){
				Time.timeScale = 1f;
				powerButtons.SetActive(true);
				showGUI = true;
				mainCamera.enabled = false;
				carterCamera.SetActive(true);
				fifthinstructionBool = false;
				clickable = true;
				PlayerPrefs.SetInt("OneTA", 1);
				PlayerPrefs.SetInt ("NameOFF", 1);
				PlayerPrefs.SetInt("SwitchCar", 1);
			}
		}
		
		// The hydraulics button acts only on the vehicle whose name
		// vehicalChangeOBJ.vehicalInControl holds. The three string tests are independent, so a
		// name that matches none of them changes nothing.
		if(showGUI){
			if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.4f, Screen.width * 0.09f, Screen.height * 0.115f), "", GGUI.customStyles[1])){
				Debug.Log("H" );
				if(vehicalChangeOBJ.vehicalInControl == "Crane"){
				craneHydraulicsbool = !craneHydraulicsbool;
					Debug.Log("a" );
					// Turning the crane panel on hides the other two panels and CraneB and enables
					// the truck's box collider. Turning it off hides only the crane panel and
					// shows CraneB again.
					if(craneHydraulicsbool ==true){
						Debug.Log("s" );
						CraneHydraulics.SetActive(true);
						CaterHydraulics.SetActive(false);
						TruckHydraulics.SetActive(false);
						Truck.GetComponent<BoxCollider>().enabled = true;
						CraneB.SetActive(false);
					
					}else{
						Debug.Log("n" );
						CraneHydraulics.SetActive(false);
						CraneB.SetActive(true);
						
					}
				}
				Debug.Log(vehicalChangeOBJ.vehicalInControl);
				if(vehicalChangeOBJ.vehicalInControl == "Cater"){
					caterHydraulicsbool = !caterHydraulicsbool;
					
					Debug.Log("a" );
					// Follows the crane branch, using the Cater objects.
					if(caterHydraulicsbool ==true){
						CaterHydraulics.SetActive(true);
						CraneHydraulics.SetActive(false);
						TruckHydraulics.SetActive(false);
						Truck.GetComponent<BoxCollider>().enabled = true;
						CaterB.SetActive(false);
						 
					}else{
						CaterHydraulics.SetActive(false);
						CaterB.SetActive(true);
					}
				}
				if(vehicalChangeOBJ.vehicalInControl == "Truck"){
				truckHydraulicsbool = !truckHydraulicsbool;
				// The truck's box collider is disabled while its hydraulics panel is on, and
				// enabled again when the panel is turned off or hidden by another vehicle's.
				if(truckHydraulicsbool ==true){
					TruckHydraulics.SetActive(true);
					Truck.GetComponent<BoxCollider>().enabled = false;
					CaterHydraulics.SetActive(false);
					CraneHydraulics.SetActive(false);
					TruckB.SetActive(false);
					
					
				}else
				{
					TruckHydraulics.SetActive(false);
					TruckB.SetActive(true);
					Truck.GetComponent<BoxCollider>().enabled = true;
					
					
				}
				}
			}
		}	
		
		if(showGUI){
			// Writes Pause as 1 and opens the home screen. The public hidevehicalbutton stays true
			// until the home screen is closed or a mission is started from it.
			if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.265f, Screen.width * 0.09f, Screen.height * 0.115f), "", GGUI.customStyles[2])){
				PlayerPrefs.SetInt("Pause", 1);
				ShowHomeScreen = true;
				hidevehicalbutton = true;
				
			}
		}
		
		// The home screen sets timeScale to 0 again on every pass, so the game stays paused for as
		// long as it is open.
		if(showGUI && ShowHomeScreen){
			
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),homeScreen);
			// Closing returns the picker to its main buttons and parks the card off screen to the
			// right, so the next opening slides in again. levelnumber is kept, so reopening the
			// carousel shows the last mission viewed.
			if (GUI.Button(new Rect(Screen.width * 0.91f, Screen.height * 0.025f, Screen.width * 0.075f, Screen.height * 0.115f), "", GGUI.customStyles[3])){
				
				Time.timeScale = 1f;
				ShowHomeScreen = false;
				hidevehicalbutton = false;
				
				levelSelection = false;
				
				cardX = 2f;
				ifRight = true;
				
				
			}

			
			// Reloads the current scene with time running again. Start then resets all in-memory
			// state.
			if (GUI.Button(new Rect(Screen.width * 0.91f, Screen.height * 0.2f, Screen.width * 0.075f, Screen.height * 0.115f), "", GGUI.customStyles[20])){
				// Time.timeScale is global and survives a scene load, so it is set back to 1
				// before reloading; otherwise the new scene would start frozen.
				Time.timeScale = 1f;
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			////////mission selectionMenu
			if(!levelSelection){
				// Opens the carousel and lets Update start the slide. cardX already holds 2 from
				// Start or the last reset, so the card enters from the right.
				if (GUI.Button(new Rect(Screen.width * 0.17f, Screen.height * 0.215f, Screen.width * 0.1f, Screen.height*0.14f), "", GGUI.customStyles[4])){
					
					levelSelection = true;
					missionSelection = true;
					
				}
				if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.21f, Screen.width * 0.1f, Screen.height*0.14f), "", GGUI.customStyles[6])){
					
				
				}
				// This button and the one after it open external web pages through
				// Application.OpenURL.
				if (GUI.Button(new Rect(Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.08f, Screen.height*0.14f), "", GGUI.customStyles[5])){
					
					Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.excavator.crane.loader.rescue");
				}
				if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.45f, Screen.width * 0.08f, Screen.height*0.14f), "", GGUI.customStyles[7])){
					
					Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
					
				}
				
				
				
			}
			
			if(levelSelection){
				// The previous arrow is hidden on mission 1 and the next arrow on mission 5, so
				// the clamps below only guard the 1 to 5 range. Pressing previous restarts the
				// card at -2 so it slides in from the left. For example, on mission 3 levelnumber
				// becomes 2 and the card travels from -2 to 0.325.
				if(levelnumber!=1){
					if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.45f, Screen.width * 0.08f, Screen.height*0.11f), "", GGUI.customStyles[13])){
						
						cardX = -2f;
						ifRight = false;
						levelnumber--;
						if(levelnumber < 1){
							
							levelnumber = 1;
							
						}
					}
				}
				if(levelnumber!=5){
					// Pressing next restarts the card at 2, so the following mission slides in
					// from the right.
					if (GUI.Button(new Rect(Screen.width *0.7f, Screen.height * 0.45f, Screen.width * 0.08f, Screen.height*0.11f), "", GGUI.customStyles[14])){
						
						ifRight = true;
						cardX = 2f;
						levelnumber++;
						if(levelnumber > 5){
							
							
							levelnumber = 5;
							
						}
					}
				}
				
				
				
				// The card is drawn at cardX on every pass, so it follows the slide that Update
				// computes. Starting a mission activates its mission object and direction object,
				// sets its briefing flag, closes the home screen and resets the carousel.
				if(levelnumber == 1){
					if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[8])){
						
						Time.timeScale = 1f;
						ShowHomeScreen = false;
						missionSelection = false;
						hidevehicalbutton = false;
						firstmission.SetActive(true);
						firstmissiondir.SetActive(true);
						FM = true;
						
						levelSelection = false;
						
						cardX = 2f;
						ifRight = true;
					}
				}
				
				//2nd level
				if(levelnumber == 2){
					
					// Mission 2 can be started only when FMC reads 1. While FMC reads 0, a card in
					// style 16 is drawn whose click changes nothing; any other value draws no card
					// at all.
					if(PlayerPrefs.GetInt("FMC")==0){
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[16])){
						}
					}
					
					if(PlayerPrefs.GetInt("FMC")==1){
						
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[9])){
							Time.timeScale = 1f;
							ShowHomeScreen = false;
							missionSelection = false;
							hidevehicalbutton = false;
							secmission.SetActive(true);
							secmissiondir.SetActive(true);
							SM = true;
							// Mission 2 also activates truckDirt, just as mission 5 activates
							// truckDirt2.
							truckDirt.SetActive(true);
							
							
							levelSelection = false;
							
							cardX = 2f;
							ifRight = true;
						}
					}
				}
				
				
				///3rd level
				
				
				if(levelnumber == 3){
					
					// Gated like mission 2, but keyed on SMC with styles 17 and 10.
					if(PlayerPrefs.GetInt("SMC")==0){
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[17])){
						}
					}
					
					if(PlayerPrefs.GetInt("SMC")==1){
						
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[10])){
							Time.timeScale = 1f;
							ShowHomeScreen = false;
							missionSelection = false;
							hidevehicalbutton = false;
							thirdmission.SetActive(true);
							thirdmissiondir.SetActive(true);
							TM = true;
							
							levelSelection = false;
							
							cardX = 2f;
							ifRight = true;
						}
					}
				}
				
				///4th level
				
				
				
				if(levelnumber == 4){
					
					
					// Gated like mission 2, but keyed on TMC with styles 18 and 11.
					if(PlayerPrefs.GetInt("TMC")==0){
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[18])){
						}
					}
					
					if(PlayerPrefs.GetInt("TMC")==1){
						
						
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[11])){
							Time.timeScale = 1f;
							ShowHomeScreen = false;
							missionSelection = false;
							hidevehicalbutton = false;
							fourthmission.SetActive(true);
							fourthmissiondir.SetActive(true);
							FOM = true;
							
							levelSelection = false;
							
							cardX = 2f;
							ifRight = true;
						}
					}
				}
				
				///5th level
				
				
				
				if(levelnumber == 5){
					
					// Gated like mission 2, but keyed on FOMC with styles 19 and 12.
					if(PlayerPrefs.GetInt("FOMC")==0){
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[19])){
						}
					}
					
					if(PlayerPrefs.GetInt("FOMC")==1){
						
						if (GUI.Button(new Rect(Screen.width * cardX, Screen.height * 0.38f, Screen.width * 0.33f, Screen.height*0.25f), "", GGUI.customStyles[12])){
							Time.timeScale = 1f;
							ShowHomeScreen = false;
							missionSelection = false;
							hidevehicalbutton = false;
							fifthmission.SetActive(true);
							fifthmissiondir.SetActive(true);
							FIM = true;
							truckDirt2.SetActive(true);
							
							
							levelSelection = false;
							
							cardX = 2f;
							ifRight = true;
						}
					}
				}
				
			}
			
		}
	}

}
