/*
 * Drives a menu drawn with Unity's immediate-mode GUI, keeping its current screen in a group of
 * boolean flags: main menu, settings, mode selection, level selection and loading. Start seeds or
 * reads PlayerPrefs for level progress, sound state and control type, and sets the main menu flag.
 * OnGUI then draws the screen chosen by the first true flag and swaps flags when buttons are
 * clicked, while Update does the same for the Escape key. Settings clicks write ControlType and
 * SoundStatus to PlayerPrefs immediately. Choosing a mode stores Mode and loads that mode's
 * cleared-level count, which decides which of the nine level tiles respond; the play button loads
 * the chosen scene and shows the loading texture.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject, which every click sound looks up with GetComponent.
/// It also needs a GUISkin whose customStyles array has entries up to index 50, the highest index
/// the drawing code uses.
/// </summary>
public class MainMenu : MonoBehaviour
{    
    //this script provides functionality for the main menu
    // and many other functions like changing settings, navigating throughch

    private bool isLevelSelection = false;
    //states to check for various menu
    private bool isMainMenu = false;
    private bool isSettings = false;
    private bool isLoading = false;
    private bool isModeSelection = false;

    /// <summary>
    /// controlType holds 0, 1 or 2, matching the three settings choices, and Start defaults it to
    /// 1. SoundStatus is 0 for full volume and 1 for muted, and the settings screen also uses it to
    /// pick a style index.
    /// </summary>
    private int controlType, SoundStatus;
    /// <summary>
    /// Replaced by the chosen mode's PlayerPrefs count when a mode is picked. Level n responds to
    /// clicks only while levelsCleared &gt; n - 1.
    /// </summary>
    private int levelsCleared = 1; // by default keeping 1
    public GUISkin skin;
    public bool Settings = false;

    //UI textures
    public Texture SettingsBG, BG;

    public bool buttons = true, Sound = true, Music = true, tilt = false, exit = false;

    public Texture ExitT, ExitBG;

    // Loading Stuff
   
    public Texture loadingTex;
    
    /// <summary>
    /// Cleared on the first StartingAD call so its body runs at most once per instance of this
    /// component.
    /// </summary>
    private bool isLoadAd = true;

   
    //For updated UI
    float widthMul = 1f;
    float heightMul = 1f;

    /// <summary>
    /// Indices into skin.customStyles for the control-type icons. BA and BD are type 0 selected and
    /// unselected, TD and TA are type 2 selected and unselected, and SD is type 1 unselected.
    /// </summary>
    private const int BA = 8, BD = 9, TA = 6, TD = 7, SD = 49;

    //variable to store the clicked level 
    private int selectedLevel = 1;

    public AudioClip buttonClick;
    
    private void Start()
    {
        widthMul = 1;
        heightMul = 1;
        //Setting all states to default
        isMainMenu = true;
        isSettings = false;
        isLevelSelection = false;
        isLoading = false;
        isModeSelection = false;

        // Checking if game was played before or not

        if (!PlayerPrefs.HasKey("LevelsClearedInAm"))
        {
            // Each mode keeps its own cleared-level count and mode selection reads it back later;
            // a value of 1 unlocks only level 1.
            PlayerPrefs.SetInt("LevelsClearedInAm",1);
            PlayerPrefs.SetInt("LevelsClearedInPro",1);  // At start of the game section one is only open by default
        }

        

        //Setting the sound as per last preferences
        if (!PlayerPrefs.HasKey("SoundStatus"))
        {
            PlayerPrefs.SetInt("SoundStatus", 0); // storing ON by default
            SoundStatus = 0;
        }
        else
        {
            // The assignment inside the condition both stores the saved value in SoundStatus and
            // tests it. A value of 0 gives full volume, and any other value mutes everything
            // through the global AudioListener.
            if ((SoundStatus = PlayerPrefs.GetInt("SoundStatus")) == 0)
                AudioListener.volume = 1; // settings volume accordingly
            else
            {
                SoundStatus = PlayerPrefs.GetInt("SoundStatus"); // getting saved settings for sound on or off
                AudioListener.volume = 0;
            }
        }


        // Doing the same for control type , by default ControlType is 1
        if (!PlayerPrefs.HasKey("ControlType"))
        {
            // The default of 1 means the middle control option starts highlighted, because its
            // icon uses style 50 only while controlType is 1.
            PlayerPrefs.SetInt("ControlType", 1);
            controlType = 1;
        }
        else
        {
            controlType = PlayerPrefs.GetInt("ControlType"); // getting saved settings for control type
        }


        // Invoke finds StartingAD by its name as a string, so renaming that method also means
        // changing this string.
        Invoke("StartingAD", 0.5f); 
      
 


    }
    
    /// <summary>
    /// If PauseCounter is at least 1 it sets Load to 1. PlayerPrefs.GetInt returns 0 for a missing
    /// key, so an absent PauseCounter leaves Load unchanged.
    /// </summary>
    void StartingAD()
    {
        if (isLoadAd)
        {
            if (PlayerPrefs.GetInt("PauseCounter") >= 1)
            {
                PlayerPrefs.SetInt("Load", 1);
            }
            isLoadAd = false;
           
        }
    }
    
    //This function will switch the sound to either on or off
    // and store in the PlayerPrefs

    private void switchSound() //Toggling between ON or OFF
    {

        // Updates the field, PlayerPrefs and AudioListener.volume together, so the change is heard
        // at once and kept across runs. The next OnGUI pass reads SoundStatus to draw style 12
        // (on) or 13 (off).
        if (SoundStatus == 0)
        {
            Debug.Log("Switched to OFF");
            SoundStatus = 1;
            PlayerPrefs.SetInt("SoundStatus", 1); // previous state was on, so storing OFF
            AudioListener.volume = 0;
        }
        else
        {
            Debug.Log("Switched to ON");
            SoundStatus = 0; // previous state was off, so storing ON
            PlayerPrefs.SetInt("SoundStatus", 0);
            AudioListener.volume = 1;
        }
    }
    // Similar for control switching between tilt and accelerometer
    private void switchControls(int newType)
    {
        // Stores newType with no range check, so only the three settings buttons, which pass 0, 1
        // or 2, keep controlType within what the icon style checks expect.
        PlayerPrefs.SetInt("ControlType", newType);
        controlType = newType;
    }
    
    
    
    // Function in charge of escape and back navigation
    // through the  three types of menu
   
    private void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, so one press moves back one
        // screen. The else-if order means only the first true flag is acted on.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (isMainMenu)
            {
                Application.Quit();
                // directly leaves from the game in case of main menu
            }
            else if (isLevelSelection)
            {//if level selection , leaves to mode selection
                isLevelSelection = false;
                isModeSelection = true;
      
            }
            else if (isSettings)
            {//if settings , leaves to main menu
                isSettings = false;
                isMainMenu = true;

            }
             else if (isModeSelection)
            {//if mode selection , leaves to main menu
                isModeSelection = false;
                isMainMenu = true;

            }

            return;


        }


    }
    
    // GUI Control
    
    private void OnGUI()
    {
         
        //ading GUISkin to the current GUI
        GUI.skin = skin;
        
        // loading Texture
        if (isLoading)
        {
            // This check runs before any menu flag because the play button sets isLoading without
            // clearing isLevelSelection. The texture covers the whole screen until the new scene
            // replaces this one.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTex);
            return;
        }
 
        // Main Menu GUI
        if (isMainMenu == true)
        {
            
            //Main Background Image of the Main Menu
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG); // to clear the screen

            // Every rectangle is a fraction of Screen.width and Screen.height so the layout scales
            // with resolution. For example, at 1920x1080 this button sits at (768, 324) and
            // measures about 422x378.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.width * 0.22f, Screen.height * 0.35f), string.Empty, skin.customStyles[0]))

            {   
                // This will take to the advanced or professional mode selection interface
                
                GetComponent<AudioSource>().PlayOneShot(buttonClick);
                
                // Swapping the two flags is enough, because the next OnGUI call draws mode
                // selection through the else-if chain.
                isMainMenu = false;
                isModeSelection = true;

            }

            // Settings and Help interface button

            if (GUI.Button(new Rect(0, Screen.height * 0.75f, Screen.width * 0.15f, Screen.height * 0.25f), string.Empty, skin.customStyles[1]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);
                
                // This will take to the settings interface
                isSettings = true;
                isMainMenu = false;
            }

            if (GUI.Button(new Rect(Screen.width * 0.82f, Screen.height * 0.75f, Screen.width * 0.15f, Screen.height * 0.25f), string.Empty, skin.customStyles[2]))

            {
                // This will quit the game

                GetComponent<AudioSource>().PlayOneShot(buttonClick);
                // Application.Quit closes the player build but does nothing inside the editor.
                Application.Quit();
            }


            if (GUI.Button(new Rect(0, 0, Screen.width * 0.2f, Screen.height * 0.25f), string.Empty, skin.customStyles[3]))

            {
                // This will open the developer page in the store

                GetComponent<AudioSource>().PlayOneShot(buttonClick);
                Application.OpenURL("https://play.google.com/store/apps/developer?id=DrameDex+3D+Games");
            }






        }
        
        
        else if (isSettings == true)
        {
            // OnGUI can run several times per frame, once per GUI event, so this logs repeatedly
            // for as long as settings is open.
            Debug.Log(PlayerPrefs.GetInt("ControlType"));
            
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG); // to clear the screen

            //
            if (GUI.Button(new Rect(Screen.width * 0.35f, 0, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))

            {

                // Reuired by GUI code

            }


            // Like the button above it, this has an empty body and only shows its style image as a
            // heading.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.08f), string.Empty, skin.customStyles[5]))

            {
                // Reuired by GUI code

            }



            // Style 10 is the frame drawn behind each control option and behind each mode option
            // on the mode screen.
            GUIStyle box = skin.customStyles[10];

            int buttonStyle;



            // Each control option is a larger frame button followed by a smaller icon button
            // inside it. IMGUI draws in call order, so the icon appears on top, and clicking
            // either one stores the same type.
            if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.25f, Screen.width * 0.225f, Screen.height * 0.3f), string.Empty, box))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchControls(0);
            }
            // buttonStyle is recomputed before each icon. Here type 0 shows BA when it is the
            // current choice and BD otherwise.
            if (controlType == 0)
                buttonStyle = BA;
            else buttonStyle = BD;

            if (GUI.Button(new Rect(Screen.width * 0.12f, Screen.height * 0.27f, Screen.width * 0.185f, Screen.height * 0.26f), string.Empty, skin.customStyles[buttonStyle]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchControls(0);
            }



            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.25f, Screen.width * 0.225f, Screen.height * 0.3f), string.Empty, box))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchControls(1);
            }
            // For type 1 the selected style is the literal index 50 and the unselected style is
            // SD.
            if (controlType == 1)
                buttonStyle = 50;
            else buttonStyle = SD;

            if (GUI.Button(new Rect(Screen.width * 0.41f, Screen.height * 0.27f, Screen.width * 0.205f, Screen.height * 0.26f), string.Empty, skin.customStyles[buttonStyle]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchControls(1);
            }



            if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.25f, Screen.width * 0.225f, Screen.height * 0.3f), string.Empty, box))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchControls(2);
            }

            // For type 2 the selected style is TD and the unselected style is TA, the reverse of
            // the A/D order used for type 0.
            if (controlType == 2)
                buttonStyle = TD;
            else buttonStyle = TA;
            
            if (GUI.Button(new Rect(Screen.width * 0.71f, Screen.height * 0.27f, Screen.width * 0.2f, Screen.height * 0.26f), string.Empty, skin.customStyles[buttonStyle]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchControls(2);
            }



            // Both this button and the state icon to its right call switchSound, so either one
            // flips the setting.
            if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.08f), string.Empty, skin.customStyles[11]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                // Sound On part 

                switchSound();
            }





            // SoundStatus + 12 gives style 12 when SoundStatus is 0 and 13 when it is 1, so the
            // icon follows the saved state.
            if (GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.7f, Screen.width * 0.12f, Screen.height * 0.08f), string.Empty, skin.customStyles[SoundStatus + 12]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                switchSound();
            }


            // Two overlapping buttons in the bottom-left corner, a larger one with style 16 and a
            // smaller one with style 26 drawn on top, both lead back to the main menu.
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

            {
               

                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                // This will take back to the main menu


                isSettings = false;
                isMainMenu = true;
            }


             if (GUI.Button(new Rect(Screen.width * 0.0285f, Screen.height * 0.85f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skin.customStyles[26]))

             {
                
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                isSettings = false;
                isMainMenu = true;
             }




        }



        // Mode selection where either advanced(beginner) 
        // or professional mode is to be selected
        else if (isModeSelection)
        {
            
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG); // to clear the screen

            //
            if (GUI.Button(new Rect(- 1 * Screen.width * 0.1f, Screen.height * 0.05f, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty, skin.customStyles[14]))

            {

                // Reuired by GUI code

            }


            // The heading is two empty-body buttons. Style 14 above this one starts at x = -0.1 *
            // width, so at 1920 pixels wide it begins 192 pixels off the left edge.
            if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.09f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, skin.customStyles[46]))

            {

                // Required by GUI code

            }



                 // Each mode has a frame with style 10 and an icon on top, style 48 for Mode 0 and
                 // 47 for Mode 1, with identical actions. Choosing a mode stores Mode, copies that
                 // mode's count into levelsCleared and resets selectedLevel to 1, whose tile has
                 // no lock check.
                 if (GUI.Button  (new Rect(Screen.width *0.15f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.3f), string.Empty, skin.customStyles[10]))

                    {

                            PlayerPrefs.SetInt("Mode",0);
                            isModeSelection = false;
                            isLevelSelection = true;
                            levelsCleared = PlayerPrefs.GetInt("LevelsClearedInAm");
                            selectedLevel = 1;

                    }

            if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.38f, Screen.width * 0.2f, Screen.height * 0.24f), string.Empty, skin.customStyles[48]))

            {
                        PlayerPrefs.SetInt("Mode", 0);  
                        isModeSelection = false;
                        isLevelSelection = true;
                        levelsCleared = PlayerPrefs.GetInt("LevelsClearedInAm");
                        selectedLevel = 1;

            }


                       // Mode 1 reads LevelsClearedInPro, so progress in the two modes never
                       // affects each other's unlocks.
                       if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.3f), string.Empty, skin.customStyles[10]))

                            {
                                PlayerPrefs.SetInt("Mode", 1);    
                                isModeSelection = false;
                                isLevelSelection = true;
                                levelsCleared = PlayerPrefs.GetInt("LevelsClearedInPro");
                                selectedLevel = 1;



                            }


            if (GUI.Button(new Rect(Screen.width * 0.575f, Screen.height * 0.38f, Screen.width * 0.2f, Screen.height * 0.24f), string.Empty, skin.customStyles[47]))

            {
                        PlayerPrefs.SetInt("Mode", 1);
                        isModeSelection = false;
                        isLevelSelection = true;
                        levelsCleared = PlayerPrefs.GetInt("LevelsClearedInPro");
                        selectedLevel = 1;
              

            }


            
           

            // These back and home buttons reuse the settings screen's rectangles and styles and
            // return to the main menu.
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                // This will take back to the main menu


                isModeSelection = false;
                isMainMenu = true;
            }

                if (GUI.Button(new Rect(Screen.width * 0.0285f, Screen.height * 0.85f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skin.customStyles[26]))

                {

                    GetComponent<AudioSource>().PlayOneShot(buttonClick);

                    isModeSelection = false;
                    isMainMenu = true;
                }



        }

        // Level Selection based on advanced or professional mode
        else if (isLevelSelection == true)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG); // to clear the screen

            //
            if (GUI.Button(new Rect(-1 * Screen.width * 0.1f, Screen.height * 0.05f, Screen.width * 0.4f, Screen.height * 0.15f), string.Empty, skin.customStyles[14]))

            {

                // Required by GUI code

            }
            // Like the button above, this heading button has an empty body and exists only to show
            // its style.
            if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.08f, Screen.width * 0.2f, Screen.height * 0.08f), string.Empty, skin.customStyles[15]))

            {

                // Reuired by GUI code

            }



            // -----------------------LEVELS------------------------//
            int levelStyle;


            // Each of the nine tiles draws with style 30 when it equals selectedLevel and style 16
            // otherwise, and a numbered icon is drawn on top. levelStyle is recomputed before each
            // tile, so exactly one tile is highlighted.
            if (selectedLevel == 1)
                levelStyle = 30;
            else
                levelStyle = 16;

            if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))


            {
                selectedLevel = 1;
            }

            // The number icons use styles 18 to 25 for levels 1 to 8, and style 27 for level 9.
            if (GUI.Button(new Rect(Screen.width * 0.145f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[18]))

            {
                selectedLevel = 1;
            }


            if (selectedLevel == 2)
                levelStyle = 30;
            else
                levelStyle = 16;


            // For example, with levelsCleared = 3, levels 2 and 3 take this branch, while levels 4
            // to 8 draw the locked tile (16) and icon (29), whose clicks change nothing.
            if (levelsCleared > 1) //crossed level one
            {
                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))


                {
                    
                    selectedLevel = 2;
                }
           

                if (GUI.Button(new Rect(Screen.width * 0.345f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[19]))

                {
                    
                    selectedLevel = 2;
                }

            }
            else { // -< same button for locked and not locked levels

                // The locked branch draws at the same rectangles as the open branch, so the grid
                // layout does not change with progress.
                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))
                {
                }
          
                if (GUI.Button(new Rect(Screen.width * 0.345f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {
                    
                }

            }


            if (selectedLevel == 3)
                levelStyle = 30;
            else
                levelStyle = 16;
            
            if (levelsCleared > 2)
            {
                if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

                {
                    
                    selectedLevel = 3; // updating the number of clicked level
                }
              
                if (GUI.Button(new Rect(Screen.width * 0.545f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[20]))

                {
                    
                    selectedLevel = 3;
                }
            }
            else
            {


                if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

                {
                } 

              
                if (GUI.Button(new Rect(Screen.width * 0.545f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {

                }
            }
            


            if (selectedLevel == 4)
                levelStyle = 30;
            else
                levelStyle = 16;

            if (levelsCleared > 3)
            {
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

                {
                    
                    selectedLevel = 4; // updating the number of clicked level
                }
             

                if (GUI.Button(new Rect(Screen.width * 0.745f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[21]))

                {
                    
                    selectedLevel = 4;
                }
            }
            else { 
            

                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

                {
                    
                }
              
                if (GUI.Button(new Rect(Screen.width * 0.745f, Screen.height * 0.25f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {

                }

            }


            if (selectedLevel == 5)
                levelStyle = 30;
            else
                levelStyle = 16;


            if (levelsCleared > 4)
            {
                // The second row starts at 45% of the height and repeats the first row's x
                // positions of 0.1, 0.3, 0.5 and 0.7 for levels 5 to 8.
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

                {
                    
                    selectedLevel = 5;
                }

               
                if (GUI.Button(new Rect(Screen.width * 0.145f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[22]))

                {
                    
                    selectedLevel = 5;
                }
            }
            else {

                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

                {
                    
                }
              

                if (GUI.Button(new Rect(Screen.width * 0.145f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {

                }

            }

            



            if (selectedLevel == 6)
                levelStyle = 30;
            else
                levelStyle = 16;


            if (levelsCleared > 5)
            {
                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

                {
                    
                    selectedLevel = 6;
                }
                if (GUI.Button(new Rect(Screen.width * 0.345f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[23]))

                {
                   
                    selectedLevel = 6;
                }

            }
            else { 
            

                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

                {
                    
                }
            
                if (GUI.Button(new Rect(Screen.width * 0.345f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {

                }

            }



            if (selectedLevel == 7)
                levelStyle = 30;
            else
                levelStyle = 16;

            if (levelsCleared > 6)
            {
                if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

                {
                    
                    selectedLevel = 7;
                }
      
                if (GUI.Button(new Rect(Screen.width * 0.545f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[24]))

                {
                   
                    selectedLevel = 7;
                }

            }
            else { // Locked level

                if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

                {
                    
                }
              
                if (GUI.Button(new Rect(Screen.width * 0.545f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {

                }

            }
           

            if (selectedLevel == 8)
                levelStyle = 30;
            else
                levelStyle = 16;


            if (levelsCleared > 7)
            {
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

                {
                    
                    selectedLevel = 8;
                }
         
                if (GUI.Button(new Rect(Screen.width * 0.745f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[25]))

                {
                   
                    selectedLevel = 8;
                }
            }
            else {

                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

                {
                    
                }
               
                if (GUI.Button(new Rect(Screen.width * 0.745f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.1f), string.Empty, skin.customStyles[29]))

                {

                }

            }

            if (selectedLevel == 9)
                levelStyle = 30;
            else
                levelStyle = 16;


        

            // Level 9 sits alone in a third row at 65% of the height, and its icon is wider (0.07
            // of the width) than the other levels' icons.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.65f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[levelStyle]))

            {
                
                selectedLevel = 9;
            }
        
            if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.7f, Screen.width * 0.07f, Screen.height * 0.1f), string.Empty, skin.customStyles[27]))

            {
                
                selectedLevel = 9;
            }


            // Back and home buttons

            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, skin.customStyles[16]))

            {
                // Going back from level selection leads to mode selection rather than the main
                // menu. Mode stays stored in PlayerPrefs until another mode is chosen.
                GetComponent<AudioSource>().PlayOneShot(buttonClick);

                // This will take back to the mode selection


                isLevelSelection = false;
                isModeSelection = true;
            }

                if (GUI.Button(new Rect(Screen.width * 0.0285f, Screen.height * 0.85f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skin.customStyles[26]))

                {
                    GetComponent<AudioSource>().PlayOneShot(buttonClick);
                    isLevelSelection = false;
                    isModeSelection = true;
                }
            

                // Application.LoadLevel takes selectedLevel as a scene build index, so level 3
                // loads the scene at build index 3. The load takes place after the current frame,
                // which lets the line below still set isLoading.
                if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.66f, Screen.width * 0.2f, Screen.height * 0.34f), string.Empty, skin.customStyles[28]))

                {
                    GetComponent<AudioSource>().PlayOneShot(buttonClick); //Play button sound

                // Load the game canvas for further generation, depending on the level
                 
                    Application.LoadLevel(selectedLevel);

                    // Setting this makes every later OnGUI pass draw only loadingTex, which blocks
                    // further clicks on the level grid.
                    isLoading = true;
                 

                }
        }




    }
   

}
