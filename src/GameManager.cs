/*
 * Runs the game's screen flow as one object that persists across scene loads. Awake keeps the
 * first instance and destroys later ones, and Start restores saved flags from PlayerPrefs. Start
 * then registers a drawing handler for each GAME_STATE with GameStates and enters MAIN_MENU. Each
 * handler draws its screen through gui and reacts to its buttons by switching state, loading
 * scenes, requesting interstitials and playing click sounds. The handlers share the callonce flag:
 * a handler runs its one-time setup when it finds the flag false, and most exits clear it again.
 * GameDecision keeps its own flag, calloncead.
 */
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{  
    /// <summary>
    /// Cached in Awake by the instance that becomes current; Awake then adds a GUIManager to that
    /// GameObject when none is present.
    /// </summary>
    public Transform myTransform;
    public float xPos,yPos,xPos1,yPos1;
    float musicSliderValue;
    float musicThumbValue;
    float soundSliderValue;
    float soundThumbValue;
	/// <summary>
	/// callonce is the one-shot flag shared by the state handlers. A handler does its setup
	/// (tweens, music, ads) only when it finds the flag false, then sets it; most buttons that
	/// leave a screen clear it so the next screen sets itself up too.
	/// </summary>
	public	bool isYouWin,isBackKeyPressed,callonce;
	bool isGameExitFlag;
    float musicVol=1f,soundVol=1f;
    /// <summary>
    /// Start sets noOfCards to 16; GameDecision compares score against the saved highscore.
    /// </summary>
    public int noOfCards,score,fontsize;
	public GameObject tossObject;
	/// <summary>
	/// Set to 1 to 4 when LevelSelection starts a level, and advanced by one by GameDecision's Next
	/// Level button.
	/// </summary>
	public int selectedLevelNo=0;
	public	bool isGamePaused;
	public bool istutorial;
	public bool istutorialDone;
	/// <summary>
	/// Pixel offsets for the tutorial hand animations in InGame; Start sets all three to 0, each
	/// grows by 2 per InGame call and wraps back to 0 at 120.
	/// </summary>
	float xposmove=0.268f,yposmove=0.39f,yposmove1=0.39f;
	public float yPosCredits=400f;
	bool calloncevideo;
	public int tutorialNo;
	public bool isPurchaseSuccess;
	public bool isProductNotAvailable;
	public int purchaseID;
	public bool isPurchaseNotSuccess;
	public bool level2unlocked;
	public bool level3unlocked;
	public bool level4unlocked;
	public int totalpowerups;
	public bool removeAds;
	public bool isvideoadclicked;
	public bool calloncepurchase;
	bool helponce;
	bool calloncead;
	int loadingTime1;

	/// <summary>
	/// Set by the first instance to reach Awake; later instances compare themselves with it and
	/// destroy their GameObject.
	/// </summary>
	public static GameManager current = null;
	/// <summary>
	/// Time.time captured in Start; SetGameStateAfter measures elapsed time from it.
	/// </summary>
	[HideInInspector]
	public float StartTime;	
	
	private static GameManager _instance;
	/// <summary>
	/// Resolved on first access with FindObjectOfType and cached in _instance; it is kept apart
	/// from current, which Awake maintains.
	/// </summary>
	public static GameManager SharedInstance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			
			return _instance;
		}
	}
	#region monobehaviour
	public void Awake()
	{
		// Only the presence of the key is checked, so any stored value turns ads off.
		if (PlayerPrefs.HasKey ("removeAds")) {
			removeAds = true;
		}
		// A second GameManager destroys its own GameObject, so only the first one is kept through
		// scene loads by DontDestroyOnLoad.
		if (current != null && current != this) {
			Destroy(gameObject);
		} else {
			DontDestroyOnLoad(gameObject);
			current = this;
			myTransform = transform;  
		}
		// Ensures a GUIManager component sits on the same GameObject as this manager.
		if (myTransform.gameObject.GetComponent<GUIManager> () == null) {
			myTransform.gameObject.AddComponent<GUIManager>();
		}
	}
	private void Start () 
    {
        

		SetGameData();      
        StartTime =Time.time;
		// The handlers have to be registered before the SetCurrent_State_TO call at the end of
		// Start, which selects MAIN_MENU.
		RegisterGameStates();
        yPosCredits=470f;
        noOfCards=16;

        // Seeds highscore with 0 on first run, so GameDecision's comparison has a stored value to
        // read.
        if (!PlayerPrefs.HasKey("highscore"))
        {
            PlayerPrefs.SetInt("highscore",0);
        }
        // Replaces the field initialisers (0.268, 0.39, 0.39) with 0, so each hand animation
        // starts at its base position.
        xposmove=0f;
        yposmove=0f;
        yposmove1=0f;
        isGamePaused=false;
        // The AudioSource on this object is muted or unmuted to match MySound's sound setting;
        // nothing changes when there is no AudioSource.
        if (MySound.SharedInstance.soundON) 
        {
            if(GetComponent<AudioSource>())
            {
                GetComponent<AudioSource>().volume=1;
            }

        }
        else
        {
            if(GetComponent<AudioSource>())
            {
                GetComponent<AudioSource>().volume=0;
            }
        }
		// Each unlock is restored from the presence of its key alone; the stored value is never
		// read.
		if (PlayerPrefs.HasKey("level2unlocked"))
		{
			level2unlocked=true;

		}
		if (PlayerPrefs.HasKey("level3unlocked"))
		{
			level3unlocked=true;
			
		}
		if (PlayerPrefs.HasKey("level4unlocked"))
		{
			level4unlocked=true;
			
		}
		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
    }
	public void purchasePopup()
	{
		// The time scale is set to 0 on every call, which stalls scaled time and WaitForSeconds
		// while the store is shown; within this method only the back path sets it back to 1.
		Time.timeScale=0f;
		gui.DrawTexture(0, 0, BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture (83 , 101, 748 , 63 , IMAGE_TYPE.TEXT_STORE);
		gui.DrawTexture(178, 264, 274, 31, IMAGE_TYPE.TEXT_05_POWERUPS);
		gui.DrawTexture (178 , 379, 274, 31, IMAGE_TYPE.TEXT_10_POWERUPS);
		gui.DrawTexture (175 , 486, 274, 31, IMAGE_TYPE.TEXT_20_POWERUPS);

		// The back key closes the store the same way as the button, returning to whichever state
		// was active before STORE.
		if(gui.Button(11,554, 102 , 80, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false,null,"",true) || isBackKeyPressed)
		{
			Time.timeScale=1f;
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);

		}
	}

    #endregion
    #region Logic

    /// <summary>
    /// Waits 2 s of scaled time and shows SPLASH, then waitTimeOfSplash3 reaches MAIN_MENU 3 s
    /// later, 5 s in total. The chain is started by name, so each string has to match its method
    /// name.
    /// </summary>
    IEnumerator waitTimeOfSplash()
    {
        yield return new WaitForSeconds(2f);
        GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH);
        StartCoroutine ("waitTimeOfSplash3");
    }
    /// <summary>
    /// The alternate chain runs 0.1 s, then waitTimeOfSplash2 shows LOGO 3 s later, then
    /// waitTimeOfSplash3 reaches MAIN_MENU after 3 s more, about 6.1 s overall.
    /// </summary>
    IEnumerator waitTimeOfSplash1()
	{
		yield return new WaitForSeconds(0.1f);
        StartCoroutine ("waitTimeOfSplash2");
    }
    IEnumerator waitTimeOfSplash2()
	{
		yield return new WaitForSeconds(3f);
        GameStates.SetCurrent_State_TO(GAME_STATE.LOGO);
        StartCoroutine ("waitTimeOfSplash3");
	}
    IEnumerator waitTimeOfSplash3()
    {
        yield return new WaitForSeconds(3f);
        GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
    }
    /// <summary>
    /// Must be polled; it switches on the first call where Time.time is at least sec past
    /// StartTime. For example, with StartTime 1.5 and sec 3 it switches on the first call at or
    /// after 4.5.
    /// </summary>
    void SetGameStateAfter(GAME_STATE state, float sec) 
	{
		if (Time.time - StartTime >= sec) 
		{  
			GameStates.SetCurrent_State_TO(state);
		}
	}
    public void SetGameData()
    {
    }
	/// <summary>
	/// Clears callonce before loadLevel, so the LOADING handler that loadLevel selects starts with
	/// the flag clear.
	/// </summary>
	public void setTheLoadingScreen()
	{
		callonce=false;
		loadLevel("InGame");
	}
    #endregion
    #region Method

  

	/// <summary>
	/// Binds each GAME_STATE to the method GameStates runs for it. STORE is served by
	/// purchasePopup, and LOGO1 maps to a method that draws nothing.
	/// </summary>
	public void RegisterGameStates()
	{
		GameStates.RegisterStates(GAME_STATE.SPLASH1, Splash1);

		GameStates.RegisterStates(GAME_STATE.SPLASH, Splash);
		

		GameStates.RegisterStates(GAME_STATE.STORE, purchasePopup);


		GameStates.RegisterStates(GAME_STATE.LOGO1, Logo1);
		GameStates.RegisterStates(GAME_STATE.LOGO, Logo);
		GameStates.RegisterStates(GAME_STATE.MAIN_MENU, MainMenu);
		GameStates.RegisterStates(GAME_STATE.STORYBOARD, StoryBoard);
		GameStates.RegisterStates(GAME_STATE.AFTERSPLASH, AfterSplash);
		GameStates.RegisterStates(GAME_STATE.HELP, Help);

		GameStates.RegisterStates(GAME_STATE.TOSS, Toss);
		GameStates.RegisterStates(GAME_STATE.INGAME, InGame);
		GameStates.RegisterStates(GAME_STATE.LOADING, Loading);
		GameStates.RegisterStates(GAME_STATE.LEVELSELECTION, LevelSelection);

		GameStates.RegisterStates(GAME_STATE.CREDITS, Credits);
		GameStates.RegisterStates(GAME_STATE.SETTINGS, Settings);
		
		GameStates.RegisterStates(GAME_STATE.PAUSEMENU, PauseMenu);
		GameStates.RegisterStates(GAME_STATE.GAMEDECISION, GameDecision);
		
		GameStates.RegisterStates(GAME_STATE.EXIT, Exit);
    }


    void Logo()
	{
		// The LOGO tween starts once per entry. The logo is then drawn on each call at the
		// animated position in btnRect[22], and setallobjactive runs on every call, not just the
		// first.
		if (!callonce) 
		{
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("LOGO");
		}
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[22].rect.x , LeanTweenManager.SharedInstance.btnRect[22].rect.y , 463 , 640 , IMAGE_TYPE.TEXT_SELTAVEX1);
        MovingManager.SharedInstance.setallobjactive ();

	}
	void Splash()
	{
        gui.DrawTexture(0, 0, BasicResolution.customWidth, BasicResolution.customHeight, IMAGE_TYPE.TEXT_SPLASH2);
    }
	void Splash1()
	{
		gui.DrawTexture(0, 0, BasicResolution.customWidth, BasicResolution.customHeight, IMAGE_TYPE.TEXT_SPLASH);
	}
    void Logo1()
    {
    }
    void StoryBoard()
	{
        gui.DrawTexture(0, 0, BasicResolution.customWidth, BasicResolution.customHeight, IMAGE_TYPE.TEXT_STORY);          
    }
    void AfterSplash()
    {
        gui.DrawTexture(0, 0, BasicResolution.customWidth, BasicResolution.customHeight, IMAGE_TYPE.TEXT_HELP);

        if (gui.Button(870,574, 64 , 64, IMAGE_TYPE.BTN_RESUME_NORMAL, IMAGE_TYPE.BTN_RESUME_ACTIVE, false,null,"",true))
        {
            MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);

        }
    }
	void Toss()
	{
        
        gui.DrawTexture(0 , 0, BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);
        gui.DrawTexture(239 , 230 , 468 , 145 , IMAGE_TYPE.TEXT_TITLE);
        
        // The activeSelf check means tossObject is switched on once and later calls leave it as it
        // is.
        if (!tossObject.activeSelf) 
        {
            tossObject.SetActive(true);
        }

	}
	void InGame()
	{
        if (!callonce)
        {
            callonce=true;
            // Coming back from the pause menu skips the intro tween, so resuming does not replay
            // it.
            if (GameStates.previousState!= GAME_STATE.PAUSEMENU) 
            {
                LeanTweenManager.SharedInstance.LeanTweens("INGAME");
            }
            // The help1 key records that the first-play help overlay has been shown, so it appears
            // once per saved data. isGamePaused stays true until the overlay is closed.
            if(!PlayerPrefs.HasKey("help1"))
            {
                helponce=true;
                isGamePaused=true;
                PlayerPrefs.SetInt("help1",2);
            }

        }
        // While the help overlay is up, the tutorial hints and the pause button are not drawn, so
        // the close button or the back key is the way onward.
        if (helponce)
        {
            gui.DrawTexture(0, 0, BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
            gui.DrawTexture(120 , 127 , 700 , 496 ,  IMAGE_TYPE.TEXT_HELP1);
            if(gui.Button(766,120, 67 , 67, IMAGE_TYPE.BTN_CLOSE_NORMAL, IMAGE_TYPE.BTN_CLOSE_ACTIVE, false,null,"",true) || SharedInstance.isBackKeyPressed)
            {
                isGamePaused=false;
                helponce=false;
            }
        }
        else
        {
            // tutorialNo picks a swipe hint; any value other than 1, 2 or 3 draws none. Hint 1
            // moves the hand left from x 284 by 2 per call. The last frame is at x 166 (xposmove
            // 118); the call at 120 resets without drawing, so one cycle takes 61 calls.
            if (tutorialNo==1) 
            {
                if (xposmove<120f)
                {
                    gui.DrawTexture(284-xposmove , 285 , 116 , 238 ,  IMAGE_TYPE.TEXT_SWIPERIGHTHAND);
                    xposmove=xposmove+2f;
                    
                }
                else
                {
                    xposmove=0;
                }
                gui.DrawTexture(265 , 555 , 210 , 27 ,  IMAGE_TYPE.TEXT_SWIPELEFT);


            }
            // Hint 3 moves the hand image down from y 214 to 332 using yposmove. Hint 2 uses its
            // own yposmove1 and moves it up from y 402 to 284. Both wrap at 120.
            if (tutorialNo==3) 
            {
                if (yposmove<120f)
                {
                    gui.DrawTexture(592 , 214+yposmove, 240 , 126,  IMAGE_TYPE.TEXT_SWIPEUPHAND);
                    yposmove=yposmove+2f;
                    
                }
                else
                {
                    yposmove=0;
                }
                gui.DrawTexture(637 , 519 , 210 , 27 ,  IMAGE_TYPE.TEXT_SWIPEDOWN);

            }
            if (tutorialNo==2) 
            {
                if (yposmove1<120f)
                {
                    gui.DrawTexture(592 , 402-yposmove1, 240 , 126,  IMAGE_TYPE.TEXT_SWIPEUPHAND);
                    yposmove1=yposmove1+2f;
                    
                }
                else
                {
                    yposmove1=0;
                }
                gui.DrawTexture(637 , 519 , 210 , 27 ,  IMAGE_TYPE.TEXT_SWIPEUP);

            }

            // The back key pauses too. An interstitial is requested, and callonce is cleared so
            // PauseMenu runs its setup; when play resumes, InGame finds PAUSEMENU as the previous
            // state.
            if(gui.Button(892,68, 59 , 53, IMAGE_TYPE.BTN_PAUSE_NORMAL, IMAGE_TYPE.BTN_PAUSE_ACTIVE, false,null,"",true) || SharedInstance.isBackKeyPressed)
            {
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
                IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
                GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
                callonce=false;
					
            }

        }

	}
	void MainMenu()
	{
        // The first call after entry starts the background music and the menu tween; later calls
        // only draw and check buttons.
        if (!callonce) 
		{
			callonce=true;
			BGSound.SharedInstance.PlayBgSound();
			LeanTweenManager.SharedInstance.LeanTweens("MAINMENU");
		}
      
        gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);
        gui.DrawTexture(116 , 87 , 796 , 529 , IMAGE_TYPE.TEXT_CHARACTERS);
        // Logo, title and buttons take their positions from btnRect entries driven by the MAINMENU
        // tween, so they move while it plays.
        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[6].rect.x , LeanTweenManager.SharedInstance.btnRect[6].rect.y, 490 , 583 , IMAGE_TYPE.TEXT_SELTAVEX2);
        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[4].rect.x, LeanTweenManager.SharedInstance.btnRect[4].rect.y , 462 , 285 , IMAGE_TYPE.TEXT_TITLE);
        // Each button clears callonce as it leaves, so the target screen runs its own first-call
        // setup.
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[0].rect.x, LeanTweenManager.SharedInstance.btnRect[0].rect.y, 367 , 59, IMAGE_TYPE.BTN_PLAY_NORMAL, IMAGE_TYPE.BTN_PLAY_ACTIVE, false,null,"",true))
		{
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			LeanTweenManager.SharedInstance.LeanTweens("LEVELSELECTION");
			GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
			callonce=false;
		}
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[1].rect.x, LeanTweenManager.SharedInstance.btnRect[1].rect.y, 367, 59, IMAGE_TYPE.BTN_HELP_NORMAL, IMAGE_TYPE.BTN_HELP_ACTIVE, false,null,"",true))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			callonce=false;
		}
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[2].rect.x, LeanTweenManager.SharedInstance.btnRect[2].rect.y, 367, 59, IMAGE_TYPE.BTN_SETTINGS_NORMAL, IMAGE_TYPE.BTN_SETTINGS_ACTIVE, false,null,"",true))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			callonce=false;
		}
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[3].rect.x, LeanTweenManager.SharedInstance.btnRect[3].rect.y, 367, 59, IMAGE_TYPE.BTN_CREDITS_NORMAL, IMAGE_TYPE.BTN_CREDITS_ACTIVE, false,null,"",true))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.CREDITS);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			callonce=false;
		}

	}
	void Help()
	{
		if (!callonce) 
		{
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("HELP");
		}
        gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);

        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[24].rect.x , LeanTweenManager.SharedInstance.btnRect[24].rect.y, 159 , 96, IMAGE_TYPE.TEXT_SMALLLOGO);
        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[10].rect.x , LeanTweenManager.SharedInstance.btnRect[10].rect.y, 474 , 57,  IMAGE_TYPE.TEXT_HELP);
        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[36].rect.x , LeanTweenManager.SharedInstance.btnRect[36].rect.y, 504 , 357,  IMAGE_TYPE.TEXT_HELP1);
        
        // Back returns to previousState, so this one screen serves both the main menu and the
        // pause menu.
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[27].rect.x , LeanTweenManager.SharedInstance.btnRect[27].rect.y, 267 , 54, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false,null,"",true) || isBackKeyPressed)
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);

		}
	}
	void Loading()
	{
		if (!callonce) 
		{
			callonce=true;
		}
		// The time scale is forced to 0 on every call. The wait is counted in calls rather than
		// seconds, so it still ends.
		Time.timeScale=0f;
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_LOADING);


		// loadingTime rises by 0.5 per call and resolves at 60, which is after 120 calls. It then
		// resets to 0 for the next load and the time scale returns to 1.
		if (loadingTime<60) 
		{
			loadingTime=loadingTime+0.5f;
		}
		else
		{
			loadingTime=0;
			// The destination follows the scene loaded by then: MainMenu leads to MAIN_MENU, and
			// any other scene leads to INGAME.
			if (Application.loadedLevelName!= "MainMenu") 
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			}
			callonce=false; 
			Time.timeScale=1f;
		}
	}
	
	/// <summary>
	/// Enters LOADING before requesting the scene, so the loading art covers the switch.
	/// </summary>
	public void loadLevel(string levelName)
	{
		GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		Application.LoadLevel(levelName);
	}
	/// <summary>
	/// Loads the scene after waitSec of scaled time without changing state; while the time scale is
	/// 0 the wait does not end.
	/// </summary>
	IEnumerator loadingDelay(float waitSec, string levelName)
	{
		yield return new WaitForSeconds(waitSec);
		Application.LoadLevel(levelName);

	}
	/// <summary>
	/// Call counter for the Loading screen, advanced in steps of 0.5.
	/// </summary>
	float loadingTime;
	void LevelSelection()
	{
		// Entering requests an interstitial and starts the LEVELSELECTION tween once.
		if (!callonce) 
		{
			
			callonce=true;
			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
			LeanTweenManager.SharedInstance.LeanTweens("LEVELSELECTION");
		}
        gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);
        gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_PAUSE_POPUP);
        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[15].rect.x, LeanTweenManager.SharedInstance.btnRect[15].rect.y, 474 , 57 , IMAGE_TYPE.TEXT_LEVELSELECTION_TITLE);
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[13].rect.x , LeanTweenManager.SharedInstance.btnRect[13].rect.y, 192 , 346 , IMAGE_TYPE.BTN_16CARDS_NORMAL, IMAGE_TYPE.BTN_16CARDS_ACTIVE, false,null,"",true))
		{
		    // Level 1 is always playable. selectedLevelNo is read later by GameDecision to pick
		    // the win art and the next scene.
		    selectedLevelNo = 1;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			// Application.LoadLevel completes at the end of the frame, after the switch to LOADING
			// below. The LOADING handler then picks INGAME from the new scene's name.
			Application.LoadLevel("Level1");
			callonce=false;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
               
        }
		// A locked level is drawn as a plain texture with a lock icon at a fixed position, so it
		// does not react to taps. Start's PlayerPrefs check sets the unlock flags, and other code
		// may also set these public fields.
		if(level2unlocked)
		{

			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[11].rect.x , LeanTweenManager.SharedInstance.btnRect[11].rect.y, 192 , 346 , IMAGE_TYPE.BTN_30CARDS_NORMAL, IMAGE_TYPE.BTN_30CARDS_ACTIVE, false,null,"",true))
			{
				selectedLevelNo = 2;
				callonce=false;
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
				Application.LoadLevel("Level2");
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
			}

		}
		else
		{

			gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[11].rect.x , LeanTweenManager.SharedInstance.btnRect[11].rect.y, 192 , 346 , IMAGE_TYPE.BTN_30CARDS_NORMAL);
			gui.DrawTexture(387 , 380, 66 , 91, IMAGE_TYPE.TEXT_LOCK);
		}
        if(level3unlocked)
        {
            if(gui.Button(LeanTweenManager.SharedInstance.btnRect[12].rect.x , LeanTweenManager.SharedInstance.btnRect[12].rect.y, 192 , 346 , IMAGE_TYPE.BTN_52CARDS_NORMAL, IMAGE_TYPE.BTN_52CARDS_ACTIVE, false,null,"",true))
            {


                Application.LoadLevel("Level3");
                callonce=false;
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
				selectedLevelNo = 3;
            }

        }
		else
		{
			
			gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[12].rect.x , LeanTweenManager.SharedInstance.btnRect[12].rect.y, 192 , 346 , IMAGE_TYPE.BTN_52CARDS_NORMAL);
			gui.DrawTexture(575 , 380, 66 , 91, IMAGE_TYPE.TEXT_LOCK);
		}

        if(level4unlocked)
        {
            if(gui.Button(LeanTweenManager.SharedInstance.btnRect[14].rect.x , LeanTweenManager.SharedInstance.btnRect[14].rect.y, 192 , 346 , IMAGE_TYPE.BTN_100CARDS_NORMAL, IMAGE_TYPE.BTN_100CARDS_ACTIVE, false,null,"",true))
            {
                Application.LoadLevel("Level4");
                callonce=false;
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
				selectedLevelNo = 4;
            }

        }
		else
		{
			gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[14].rect.x , LeanTweenManager.SharedInstance.btnRect[14].rect.y, 192 , 346 , IMAGE_TYPE.BTN_100CARDS_NORMAL);
			gui.DrawTexture(773 , 380, 66 , 91, IMAGE_TYPE.TEXT_LOCK);
		}

		// Back always goes to MAIN_MENU, unlike Help and Settings, which use previousState.
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[25].rect.x , LeanTweenManager.SharedInstance.btnRect[25].rect.y, 267 , 54, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false,null,"",true) || isBackKeyPressed) 
		{
            
            callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);

            
		}
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[24].rect.x , LeanTweenManager.SharedInstance.btnRect[24].rect.y, 159 , 96, IMAGE_TYPE.TEXT_SMALLLOGO);

	}
	void Settings()
	{
		
		if (!callonce) 
		{
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("SETTINGS");
		}
        gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_PAUSE_POPUP);
		gui.DrawTexture(220 , 153 , 504 , 337 , IMAGE_TYPE.TEXT_POPUP1);
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[28].rect.x, LeanTweenManager.SharedInstance.btnRect[28].rect.y , 474 , 57 , IMAGE_TYPE.TEXT_TITLE_SETTING);
		gui.DrawTexture(416 , 322, 104 , 44,  IMAGE_TYPE.TEXT_MUSICTEXT);
		gui.DrawTexture(416 , 201, 104 , 44,  IMAGE_TYPE.TEXT_SOUND_TEXT);

		// Each toggle shows the current mode and flips it through MySound on a tap. Both toggles
		// use the same on/off textures and differ only by btnRect[18] and [19].
		if(MySound.SharedInstance.soundON)
		{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[18].rect.x, LeanTweenManager.SharedInstance.btnRect[18].rect.y, 191 , 59, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_ON, false,null,"",true))
			{
				MySound.SharedInstance.setSoundMode(false);
			}
		}
		else
		{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[18].rect.x, LeanTweenManager.SharedInstance.btnRect[18].rect.y, 191 , 59, IMAGE_TYPE.BTN_SOUND_OFF, IMAGE_TYPE.BTN_SOUND_OFF, false,null,"",true))
			{

				MySound.SharedInstance.setSoundMode(true);
			}
		}

		if(MySound.SharedInstance.musicON)
		{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[19].rect.x, LeanTweenManager.SharedInstance.btnRect[19].rect.y, 191 , 59, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_ON, false,null,"",true))
			{
				MySound.SharedInstance.setMusicMode(false);
			}
		}
		else
		{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[19].rect.x, LeanTweenManager.SharedInstance.btnRect[19].rect.y, 191 , 59, IMAGE_TYPE.BTN_SOUND_OFF, IMAGE_TYPE.BTN_SOUND_OFF, false,null,"",true))
			{
				MySound.SharedInstance.setMusicMode(true);
			}
		}

        // Back uses previousState, so Settings returns to whichever of the main menu or the pause
        // menu opened it.
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[26].rect.x , LeanTweenManager.SharedInstance.btnRect[26].rect.y, 267 , 54, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false,null,"",true) || isBackKeyPressed)
		{
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;

		}
		// Opens the privacy policy document outside the game; the state does not change.
		if(gui.Button(346 , 446 , 267, 54, IMAGE_TYPE.BTN_PRIVACY_NORMAL, IMAGE_TYPE.BTN_PRIVACY_ACTIVE, false,null,"",true))
		{
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			Application.OpenURL("http://www.gamestudio.example/PrivacyPolicy.pdf");
		}
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[24].rect.x , LeanTweenManager.SharedInstance.btnRect[24].rect.y, 159 , 96, IMAGE_TYPE.TEXT_SMALLLOGO);
	}
	void PauseMenu()
	{
		// Entering sets isGamePaused, which other code reads. This method never sets the time
		// scale to 0, and every exit button here sets it to 1.
		if (!callonce) 
		{
			callonce=true;
            isGamePaused=true;
			
			LeanTweenManager.SharedInstance.LeanTweens("PAUSEMENU");
		}
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_PAUSE_POPUP);
		gui.DrawTexture(220 , 153 , 504 , 337 , IMAGE_TYPE.TEXT_POPUP1);
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[28].rect.x , LeanTweenManager.SharedInstance.btnRect[28].rect.y, 474 , 57 , IMAGE_TYPE.TEXT_PAUSEPOPUP);
		
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[29].rect.x , LeanTweenManager.SharedInstance.btnRect[29].rect.y, 367 , 59, IMAGE_TYPE.BTN_RESUME_NORMAL, IMAGE_TYPE.BTN_RESUME_ACTIVE, false,null,"",true) || isBackKeyPressed)
		{
				Time.timeScale=1f;
                isGamePaused=false;
			    MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				callonce=false;
			
		}
		// Main Menu loads the MainMenu scene and switches straight to MAIN_MENU, without the
		// LOADING step used elsewhere.
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[30].rect.x , LeanTweenManager.SharedInstance.btnRect[30].rect.y, 367 , 54, IMAGE_TYPE.BTN_MAINMENU_NORMAL, IMAGE_TYPE.BTN_MAINMENU_ACTIVE, false,null,"",true))
		{
			Time.timeScale=1f;
            isGamePaused=false;
			Application.LoadLevel("MainMenu");
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			callonce=false;
		}
		// Settings and Help leave isGamePaused true; their back buttons return here through
		// previousState.
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[31].rect.x , LeanTweenManager.SharedInstance.btnRect[31].rect.y, 367 , 54, IMAGE_TYPE.BTN_SETTINGS_NORMAL, IMAGE_TYPE.BTN_SETTINGS_ACTIVE, false,null,"",true))
		{
			Time.timeScale=1f;
			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
			callonce=false;
		}
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[32].rect.x , LeanTweenManager.SharedInstance.btnRect[32].rect.y, 367 , 59, IMAGE_TYPE.BTN_HELP_NORMAL, IMAGE_TYPE.BTN_HELP_ACTIVE, false,null,"",true))
		{
			Time.timeScale=1f;
			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
			callonce=false;
		}
		
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[24].rect.x , LeanTweenManager.SharedInstance.btnRect[24].rect.y, 159 , 96, IMAGE_TYPE.TEXT_SMALLLOGO);
	}
	/// <summary>
	/// Quit confirmation. "No" returns to the previous screen.
	/// </summary>
	void Exit()
	{
		
		if (!callonce) 
		{
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("EXIT");
		}
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_PAUSE_POPUP);
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[33].rect.x , LeanTweenManager.SharedInstance.btnRect[33].rect.y, 474 , 57 , IMAGE_TYPE.TEXT_EXT_TITLE);
		gui.DrawTexture(225 , 197 , 501 , 188 , IMAGE_TYPE.TEXT_EXITPOPUP);

		// Application.Quit ends the player but has no effect inside the editor.
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[34].rect.x , LeanTweenManager.SharedInstance.btnRect[34].rect.y, 152 , 59, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE, false,null,"",true))
		{
			Application.Quit();
		}
		// Neither choice on this screen reacts to isBackKeyPressed.
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[35].rect.x , LeanTweenManager.SharedInstance.btnRect[35].rect.y, 152 , 59, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false,null,"",true))
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
		}
	}
	void Credits()
	{
		if (!callonce) 
		{
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("CREDITS");
		}
        gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_MAINMENU);
        gui.DrawTexture(171 , 39 , 646 , 63 , IMAGE_TYPE.TEXT_CREDITSTEXT);

        gui.DrawTexture(350 , 143 , 266 , 475 , IMAGE_TYPE.TEXT_QUADAREX);

        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[24].rect.x , LeanTweenManager.SharedInstance.btnRect[24].rect.y, 159 , 96, IMAGE_TYPE.TEXT_SMALLLOGO);
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[27].rect.x , LeanTweenManager.SharedInstance.btnRect[27].rect.y, 267 , 54, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false,null,"",true)|| isBackKeyPressed)
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			
		}
	}
	void GameDecision()
	{
		
		// Uses calloncead rather than callonce, so its setup (pause flag, tween, interstitial)
		// runs whatever value InGame left in callonce. Each button below clears calloncead for the
		// next result screen.
		if (!calloncead) 
		{
           
            
			calloncead=true;
			SharedInstance.isGamePaused=true;
			LeanTweenManager.SharedInstance.LeanTweens("GAMEDECISION");

			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();

		}
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0 , 0 , BasicResolution.customWidth , BasicResolution.customHeight , IMAGE_TYPE.TEXT_PAUSE_POPUP);
		// isYouWin, set by other code, selects win or lose art. On a win, selectedLevelNo 1 to 4
		// picks the level picture, and any other value shows none.
		if (isYouWin)
        {
            gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[40].rect.x , LeanTweenManager.SharedInstance.btnRect[40].rect.y, 903 , 255, IMAGE_TYPE.TEXT_YOUWIN);
            if (selectedLevelNo == 1)
            {
                gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[41].rect.x , LeanTweenManager.SharedInstance.btnRect[41].rect.y, 260 , 381, IMAGE_TYPE.TEXT_WIN1);
            }
            else
            if (selectedLevelNo == 2)
            {
                gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[41].rect.x , LeanTweenManager.SharedInstance.btnRect[41].rect.y, 260 , 381, IMAGE_TYPE.TEXT_WIN2);
            }
            else
            if (selectedLevelNo == 3)
            {
                gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[41].rect.x , LeanTweenManager.SharedInstance.btnRect[41].rect.y, 260 , 381, IMAGE_TYPE.TEXT_WIN3);
            }
            else
            if (selectedLevelNo == 4)
            {
                gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[41].rect.x , LeanTweenManager.SharedInstance.btnRect[41].rect.y, 260 , 381, IMAGE_TYPE.TEXT_WIN4);
            }

            if (gui.Button(LeanTweenManager.SharedInstance.btnRect[38].rect.x , LeanTweenManager.SharedInstance.btnRect[38].rect.y, 242 , 59, IMAGE_TYPE.BTN_NEXTLEVEL_NORMAL, IMAGE_TYPE.BTN_NEXTLEVEL_ACTIVE, false,null,"",true))
            {
                Time.timeScale=1f;
                calloncead=false;
                SharedInstance.isGamePaused=false;
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
                // Next Level loads the scene after the current level, and level 4 leads back to
                // MainMenu. The counter then advances: for example, 2 loads Level3 and becomes 3,
                // while 4 becomes 5.
                if (selectedLevelNo == 1)
                {
                    Application.LoadLevel("Level2");
                }
                else if (selectedLevelNo == 2)
                {
                    Application.LoadLevel("Level3");
                }
                else if (selectedLevelNo == 3)
                {
                    Application.LoadLevel("Level4");
                }
                else if (selectedLevelNo == 4)
                {
                    Application.LoadLevel("MainMenu");
                }
                selectedLevelNo = selectedLevelNo + 1;
                GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);

            }
		}
		else
		{
            gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[39].rect.x , LeanTweenManager.SharedInstance.btnRect[39].rect.y, 903 , 255, IMAGE_TYPE.TEXT_YOULOSE);
            if(gui.Button(LeanTweenManager.SharedInstance.btnRect[38].rect.x , LeanTweenManager.SharedInstance.btnRect[38].rect.y, 242 , 59, IMAGE_TYPE.BTN_RS_NORMAL, IMAGE_TYPE.BTN_RS_ACTIVE, false,null,"",true))
            {
				Time.timeScale=1f;
				calloncead=false;
				SharedInstance.isGamePaused=false;
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
				// Restart reloads the current scene by its name and goes through LOADING, which
				// then picks INGAME.
				Application.LoadLevel(Application.loadedLevelName);
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);

            }
		}
        gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[24].rect.x , LeanTweenManager.SharedInstance.btnRect[24].rect.y, 159 , 96, IMAGE_TYPE.TEXT_SMALLLOGO);
        
        // Main Menu goes through LOADING, which switches to MAIN_MENU once the loaded scene is
        // MainMenu.
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[37].rect.x , LeanTweenManager.SharedInstance.btnRect[37].rect.y, 242 , 59, IMAGE_TYPE.BTN_MM_NORMAL, IMAGE_TYPE.BTN_MM_ACTIVE, false,null,"",true))
		{
			Time.timeScale=1f;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, transform,   false);
			calloncead=false;
			SharedInstance.isGamePaused=false;
			Application.LoadLevel("MainMenu");
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		
		}
		// Checked on every call while a result is shown, so a better score is saved even if no
		// button is pressed. For example, stored 40 and score 55 writes 55, and later calls find
		// nothing to change.
		int highscore=PlayerPrefs.GetInt("highscore");
		if (highscore<score) 
		{
			PlayerPrefs.SetInt("highscore",score);
		}
	}
	#endregion
}
