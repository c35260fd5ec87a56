/*
 * Runs one level's state machine: objective briefing, gameplay, pause, game over, level clear and
 * loading, kept as bool flags. Update, OnGUI and the public gameOver and NextObjective methods
 * switch between these flags. Awake advances nextObjective from -1 to 0, and a second
 * NextObjective call clears the level. Start reads control type, mode and sound from PlayerPrefs
 * and takes the level's time limit from a table. Update counts the time down and handles touch
 * buttons and Escape, while FixedUpdate measures the distance used by the progress icon in OnGUI.
 * Outcome flags and the highest unlocked level per mode are written back to PlayerPrefs.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour
{
	
	public GameObject HeavyMachinery;
	public GameObject DestinationPoint;
	private GameObject TransporterTruck;
	/// <summary>
	/// Starts at -1; 0 means the level is running and 1 means it is cleared.
	/// </summary>
	public int nextObjective;
	public GUISkin skin;
	
	public Texture buttonsTexture;

	[Header("Objective Elements")]
	public Texture goTexture;
	public Texture BGTex;
	public Texture pauseBGTop;
	public Texture pauseBGBottom;
	public GameObject Buttons;
	public GUITexture goTex;
	public GameObject canvasElements;
	
	/// <summary>
	/// Time limits in seconds: row is the PlayerPrefs "Mode" (0 or 1), column is the scene index 0
	/// to 9.
	/// </summary>
	private int[,] gameTimer;
	/// <summary>
	/// Seconds left; it counts down only while isGamePlay is true.
	/// </summary>
	private float presentLevelTimer;
	private int mins;
	private int secs;
	private string levelTime;
	/// <summary>
	/// OnGUI tests these flags in a fixed order: isLoading, isGamePlay, isObjective, isPause,
	/// isGameOver, isLevelClear. If several are true, the earliest one decides the screen.
	/// </summary>
	[HideInInspector]
	public bool isGamePlay=false;
	[HideInInspector]
	public bool isPause=false;
	[HideInInspector]
	public bool isGameOver=false;
	[HideInInspector]
	public bool isLevelClear=false;
	[HideInInspector]
	public bool isObjective=false;
	[HideInInspector]
	public bool isLoading=false;
	
	private Texture loadingBG;
	
	/// <summary>
	/// One-shot latches, so each PlayerPrefs outcome write happens once per screen rather than on
	/// every OnGUI pass.
	/// </summary>
	private bool pauseAd=false;
	private bool gameOverAd=false;
	private bool levelClearAd=false;
	
	public GUITexture pauseTex;
	public GUITexture cameraTex;
	public GUITexture switchButtons;
	
	[Header("Bus Distance")]
	public Texture bus;
	public Texture distanceTex;
	/// <summary>
	/// Measured every physics step; totalDestDistance is measured once in Start. Scene 9 skips
	/// both.
	/// </summary>
	private float presentDestDistance;
	private float totalDestDistance;
	
	private float fontSize;
	
	public RCCCarCamera cameraScript;
	
	public Texture loadingScreen;
	public void FindButton()
	{
		
	}
	void Awake()
	{
		Debug.Log("Awake called");
		nextObjective=-1;
		// Moves nextObjective from -1 to 0, which is the case that does nothing, so the next call
		// marks the level clear.
		NextObjective();
	}
	
	void Start()
	{
		// For example, Mode 1 in scene 3 gives 180 seconds, shown as 03:00.
		gameTimer = new int[,]
		{
			{360,360,360,360,340,340,340,360,280,320},
			{240,220,240,180,180,180,180,180,180,180}
		};
		// 1 enables the steering wheel and 2 the accelerometer; 0 and unknown values turn both
		// off. switchControls cycles through the same three states.
		switch(PlayerPrefs.GetInt("ControlType"))
		{
		case 0:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
			break;
		case 1:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=true;
			break;
		case 2:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=true;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
			break;
		default:
			Debug.Log("Here");
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
			break;
		}
			
		// Scene 9 has no destination, so DestinationPoint is not read there here, in FixedUpdate
		// or in OnGUI.
		if(Application.loadedLevel!=9)
		{
			totalDestDistance=Vector3.Distance(HeavyMachinery.transform.position,DestinationPoint.transform.position);
		}
		// Style 31 is the briefing label; at 1080 px screen height this gives 81 px.
		skin.customStyles[31].fontSize=Mathf.FloorToInt(Screen.height*0.075f);
		// Time.timeScale persists across scene loads. Pause and game over set it to 0 before a
		// reload, so it must be restored here or the new level would start frozen.
		Time.timeScale=1;
		PlayerPrefs.SetInt("Pause",0);
		PlayerPrefs.SetInt("GameOver",0);
		PlayerPrefs.SetInt("LevelClear",0);

		
		// A nonzero SoundStatus mutes audio; only 0 plays it.
		if(PlayerPrefs.GetInt("SoundStatus")!=0)
		{
			AudioListener.volume=0;
		}
		else
		{
			AudioListener.volume=1;
		}
		
		// Each level opens on the briefing; Update switches to gameplay on the first key or button
		// press.
		isGamePlay=false;
		isObjective=true;
		
		loadingBG = Resources.Load ("main menu 01", typeof(Texture)) as Texture;
		
		// Mode must be 0 or 1 and the scene index 0 to 9, or the array lookup throws.
		presentLevelTimer = gameTimer[PlayerPrefs.GetInt("Mode"),Application.loadedLevel];
		Time.timeScale=1;
	}
	
	void Update()
	{
		if(isGamePlay)
		{
			foreach (Touch touch in Input.touches)
			{
				// Each button acts only on the touch's Began phase, so a held finger triggers it
				// once. Pausing sets timeScale to 0 and clears isGamePlay, which stops the
				// countdown below.
				if (pauseTex.HitTest(touch.position) && touch.phase == TouchPhase.Began)
				{
					Time.timeScale=0;
					AudioListener.volume=0;
					isPause = true;
					isGamePlay=false;
					Buttons.SetActive(false);
					canvasElements.SetActive(false);
				}
				
				if(cameraTex.HitTest(touch.position) && touch.phase == TouchPhase.Began)
				{
					cameraScript.switchCamera();	
				}
				if(switchButtons.HitTest(touch.position) && touch.phase == TouchPhase.Began)
				{
					switchControls();
				}
			}
			// deltaTime is scaled by timeScale, so the limit counts game time, not real time.
			presentLevelTimer -= Time.deltaTime;
			// Only flags are set on timeout; OnGUI then shows the game-over screen, which freezes
			// time and mutes audio.
			if(presentLevelTimer <= 0)
			{
				isGameOver = true;
				isGamePlay=false;
				canvasElements.SetActive(false);
				if(Buttons != null)
				{
					Buttons.SetActive (false);
				}
				else
				{
					// If the Buttons reference was lost, this falls back to searching the scene
					// for the spawned clone by name.
					Buttons = GameObject.Find("Buttons(Clone)");
					if(Buttons != null)
					{
						Buttons.SetActive (false);
					}
				}
			}
		}
		else if(isObjective)
		{
			if(Input.anyKeyDown)
			{
				isObjective=false;
				isGamePlay=true;
			}
		}
		// Example: 125.7 s gives 2 and 5, shown as "02:05". A slightly negative value such as -0.3
		// truncates to 0 and 0, shown as "00:00".
		mins=(int)(presentLevelTimer/60);
		secs = (int)(presentLevelTimer%60);
		levelTime = string.Format("{0:00}:{1:00}", mins,secs);
		// The Escape/back key pauses from any state but game over and level clear, and mutes audio.
		// Audio is turned back on only by the resume buttons, and only when sound is not off.
		if(Input.GetKeyDown(KeyCode.Escape) && !isGameOver && !isLevelClear)
		{
			
			if(Buttons != null)
			{
				Buttons.SetActive (false);
			}
			else
			{
				// Lookup order: the stored reference, then "Buttons(Clone)", then
				// "ExcavatorButtons". The first one found is kept for later frames.
				Buttons = GameObject.Find("Buttons(Clone)");
				if(Buttons != null)
				{
					Buttons.SetActive (false);
				}
				Debug.Log("Couldn't find it");
				if(Buttons == null)
				{
					Buttons = GameObject.Find("ExcavatorButtons");
				}
				if(Buttons != null)
				{
					Buttons.SetActive (false);
				}
				Debug.Log("Couldn't find it");
			}
			isPause = true;
			isGamePlay=false;
			canvasElements.SetActive(false);
			Time.timeScale=0;
			AudioListener.volume=0;
		}
		// Runs every frame on these screens, so anything that shows the controls again is hidden
		// on the next frame.
		if(isGameOver || isLevelClear)
		{
			canvasElements.SetActive(false);
			if(Buttons != null)
			{
				Buttons.SetActive (false);
			}
			else
			{
				Buttons = GameObject.Find("Buttons(Clone)");
				if(Buttons != null)
				{
					Buttons.SetActive (false);
				}
			}
		}
		
	}
	void FixedUpdate()
	{
		if(Application.loadedLevel!=9)
		{
			// Sampled each physics step for the progress icon drawn in OnGUI.
			presentDestDistance=Vector3.Distance(HeavyMachinery.transform.position,DestinationPoint.transform.position);
		}
		
	}
	
	void OnGUI()
	{
		GUI.skin = skin;
		// A lower depth draws on top of OnGUI output from scripts with higher depth.
		GUI.depth=-10;
		// The loading screen is drawn alone; the return skips every other screen.
		if(isLoading)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingScreen);
			return;
		}
		if(isGamePlay)
		{
			GUI.DrawTexture(new Rect(Screen.width*0.3f,0,Screen.width*0.4f,Screen.height*0.15f),distanceTex);
			
			if(Application.loadedLevel!=9)
			{
				// Fraction of the route covered. With total 200 and present 50, the ratio is 0.75,
				// so the icon sits at 0.33W + 0.31W × 0.75. Being farther away than at the start
				// gives a negative ratio, clamped to 0.
				float imageRatio = ((totalDestDistance-presentDestDistance)/totalDestDistance);
				if (imageRatio < 0)
					imageRatio = 0;
				GUI.DrawTexture(new Rect(Screen.width*0.33f+(Screen.width*0.31f)*imageRatio,Screen.height*0.06f,Screen.width*0.05f,Screen.height*0.05f),bus);
				skin.customStyles[32].fontSize = Screen.height/20;
				GUI.Label(new Rect(Screen.width*0.15f,Screen.height*0.02f,0,0),levelTime,skin.customStyles[32]);
			}	
		}
		else if(isObjective)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BGTex);
			string briefing = string.Empty;
			// Unlisted scenes get an empty briefing.
			switch(Application.loadedLevel)
			{
			case 1:
				briefing = "Welcome to Offroad Bus Driving\nDrive the Bus to Transport\nthe Tourists to the Park";
				break;
			case 2:
				briefing = "Good Job\nTake the Tourists to the\nPicnic Point";
				break;
			case 3:
				briefing = "Ready for More Challenges?\nThere has been a Land Slide\nRescue the Tourists";
				break;
			case 4:
				briefing = "The Land Slide has blocked\nthe Roads. Drive Carefully and \nTransport the Tourists to Safety";
				break;
			case 5:
				briefing = "Well done on your Last Mission\nBack to Duty\nTransport the Tourists Again";
				break;
			case 6:
				briefing = "The storm has wrecked the\nPassage. Watch out for\nRocks and Fallen Trees";
				break;
			case 7:
				briefing = "One of the Tourists is Injured\nRush him to the Hospital";
				break;
			case 8:
				briefing = "Your Last Mission\nGet back to Duty without\nCrashing the Bus";
				break;
			case 9:
				briefing = "Free Roam!";
				break;
			default:
				break;
			}
			GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.3f,Screen.height*0.2f),briefing,skin.customStyles[31]);
		}
		else if(isPause)
		{
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.2f,Screen.width*0.5f,Screen.height*0.7f),buttonsTexture);
			
			//page heading
			if(GUI.Button(new Rect(-1*Screen.width*0.1f,Screen.height*0.05f,Screen.width*0.5f,Screen.height*0.15f),string.Empty,skin.customStyles[4]))
			{	
				
			}
			if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.08f,Screen.width*0.2f,Screen.height*0.08f),string.Empty,skin.customStyles[40]))
			{	
				
			}
			// The counter is bumped once per pause screen, not once per OnGUI call, because
			// pauseAd stays true until Resume. The "Pause" flag is set only on every second pause.
			if(!pauseAd)
			{
				PlayerPrefs.SetInt("PauseCounter",PlayerPrefs.GetInt("PauseCounter")+1);
				if(PlayerPrefs.GetInt("PauseCounter")%2 == 0)
				{
					PlayerPrefs.SetInt("Pause",1);	
				}
				pauseAd = true;
			}
			// Buttons with empty bodies only draw a styled image; clicking them does nothing.
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.38f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[36]))
			{	
				
			}
			// Two overlapping rectangles, a large style-39 backing and a smaller icon, run the
			// same resume steps, so either click resumes. Clearing pauseAd lets the next pause
			// count again.
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.33f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				Time.timeScale=1;
				if(Buttons != null)
				{
					Buttons.SetActive(true);
				}
				if(canvasElements != null)
				{
					canvasElements.SetActive(true);
				}
				// Audio comes back only if sound is enabled, matching the check in Start.
				if(PlayerPrefs.GetInt("SoundStatus")==0)
				{
					AudioListener.volume=1;
				}
				isPause = false;
				isGamePlay=true;
				pauseAd = false;
			}
			if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.36f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[33]))
			{
				Time.timeScale=1;
				if(Buttons != null)
				{
					Buttons.SetActive(true);
				}
				if(canvasElements != null)
				{
					canvasElements.SetActive(true);
				}
				if(PlayerPrefs.GetInt("SoundStatus")==0)
				{
					AudioListener.volume=1;
				}
				isPause = false;
				isGamePlay=true;
				pauseAd = false;
			}
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.55f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[37]))
			{	
				
			}
			
			// Loads scene 0. isLoading makes the next OnGUI pass draw only the loading screen.
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.5f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				isGamePlay = false;
				isLoading = true;
				
				Application.LoadLevel(0);
			}
			if(GUI.Button(new Rect(Screen.width*0.5675f,Screen.height*0.535f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[34]))
			{
				isGamePlay = false;
				isLoading = true;
				
				Application.LoadLevel(0);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.73f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[38]))
			{	
				
			}
			// Reloads the current scene; Start there resets timeScale and the outcome flags.
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.68f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				isGamePlay = false;
				isLoading = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.5675f,Screen.height*0.71f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[35]))
			{
				isGamePlay = false;
				isLoading = true;
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		else if(isGameOver)
		{
			// Time and audio are forced off on every OnGUI pass while this screen shows.
			Time.timeScale=0;
			AudioListener.volume=0;
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.2f,Screen.width*0.5f,Screen.height*0.7f),buttonsTexture);
			if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.05f,Screen.width*0.6f,Screen.height*0.125f),string.Empty,skin.customStyles[45]))
			{
				
			}
			if(!gameOverAd)
			{
				PlayerPrefs.SetInt("GameOver",1);
				gameOverAd = true;
			}
			
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[37]))
			{	
				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.35f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				isGamePlay = false;
				isLoading = true;
				
				Application.LoadLevel(0);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.5675f,Screen.height*0.38f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[34]))
			{
				isGamePlay = false;
				isLoading = true;
				
				Application.LoadLevel(0);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.63f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[38]))
			{
				
			}
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.58f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				isGamePlay = false;
				isLoading = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.5675f,Screen.height*0.61f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[35]))
			{
				isGamePlay = false;
				isLoading = true;
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		else if(isLevelClear)
		{
			
			Time.timeScale=0;
			AudioListener.volume=0;
			if(Buttons != null)
			{
				Buttons.SetActive (false);
			}
			if(canvasElements!=null)
			{
				canvasElements.SetActive(false);
			}
			
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.2f,Screen.width*0.5f,Screen.height*0.7f),buttonsTexture);
			
			if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.05f,Screen.width*0.6f,Screen.height*0.125f),string.Empty,skin.customStyles[42]))
			{
				
			}
			
			if(!levelClearAd)
			{
				PlayerPrefs.SetInt("LevelClear",1);	
				levelClearAd = true;
			}
			
			//Level Management
			// The highest unlocked level is stored per mode and only ever raised, as the loaded
			// index plus 1. Clearing scene 3 stores 4 unless a higher value is already saved.
			if(PlayerPrefs.GetInt("Mode") == 0)
			{
				if(PlayerPrefs.GetInt("LevelsClearedInAm") < Application.loadedLevel+1)
				{
					PlayerPrefs.SetInt("LevelsClearedInAm",Application.loadedLevel+1);
				}
			}
			else if(PlayerPrefs.GetInt("LevelsClearedInPro") < Application.loadedLevel+1)
			{
				PlayerPrefs.SetInt("LevelsClearedInPro",Application.loadedLevel+1);
			}
			
			// The next-level buttons appear only for scenes 0 to 7; from scene 7 they load 8, and
			// scenes 8 and 9 show none.
			if(Application.loadedLevel<=7)
			{
				
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.38f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[44]))
				{	
					
				}
				if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.33f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
				{
					Application.LoadLevel(Application.loadedLevel+1);
					isLoading = true;
				}
				if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.36f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[33]))
				{
					Application.LoadLevel(Application.loadedLevel+1);
					isLoading = true;
				}
			}
			
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.55f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[37]))
			{	
				
			}
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.5f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				isGamePlay = false;
				isLoading = true;
				
				Application.LoadLevel(0);
			}
			if(GUI.Button(new Rect(Screen.width*0.5675f,Screen.height*0.535f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[34]))
			{
				isGamePlay = false;
				isLoading = true;
				
				Application.LoadLevel(0);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.73f,Screen.width*0.12f,Screen.height*0.05f),string.Empty,skin.customStyles[38]))
			{
				
			}
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.68f,Screen.width*0.08f,Screen.height*0.15f),string.Empty,skin.customStyles[39]))
			{
				isGamePlay = false;
				isLoading = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.5675f,Screen.height*0.71f,Screen.width*0.05f,Screen.height*0.08f),string.Empty,skin.customStyles[35]))
			{
				isGamePlay = false;
				isLoading = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			
		}
		else if(isLoading)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingBG);
			skin.customStyles[6].fontSize = Screen.height/10;
			GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.9f,0,0),"Loading",skin.customStyles[6]);
		}
		

	}
	/// <summary>
	/// Clears isPause and isLevelClear so OnGUI's chain reaches the game-over branch. isObjective
	/// and isLoading are left unchanged, and either still takes precedence if set.
	/// </summary>
	public void gameOver()
	{
		isGameOver=true;
		isGamePlay=false;
		isPause=false;
		isLevelClear=false;
	}
	/// <summary>
	/// Each call advances by one. The second call, after Awake's, sets level clear; any later call
	/// only logs.
	/// </summary>
	public void NextObjective()
	{
		nextObjective=nextObjective+1;
		switch (nextObjective)
		{
		case 0:
			break;
		case 1:
			isLevelClear=true;
			isGamePlay = false;
			break;
		default : 
			Debug.Log("Problem bro");
			break;
		}
	}
	/// <summary>
	/// Cycles 0 → 1 → 2 → 0, and an unknown value resets to 0. It applies the new state to the
	/// controller and stores it so the next level's Start uses the same control type.
	/// </summary>
	private void switchControls()
	{
		switch(PlayerPrefs.GetInt("ControlType"))
		{
		case 0:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=true;
			PlayerPrefs.SetInt("ControlType",1);
			break;
		case 1:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=true;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
			PlayerPrefs.SetInt("ControlType",2);
			
			break;
		case 2:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
			PlayerPrefs.SetInt("ControlType",0);
			break;
		default:
			HeavyMachinery.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			HeavyMachinery.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
			PlayerPrefs.SetInt("ControlType",0);
			break;
		}
	}
}
