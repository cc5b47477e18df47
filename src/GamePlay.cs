/*
 * Draws the in-game HUD, the pause dialog and the game-over panel from OnGUI, and holds static
 * state shared with the enemy scripts. Enemies set MarineTroopHitDownToRun.attack2 and
 * attackDamge. OnGUI turns each attack2 it sees into one more counttexture step, swaps the health
 * texture at fixed counts, and ends the game at 460. Pausing starts in DrawGamePlayGUI, which sets
 * isPause. Later OnGUI calls then draw DrawPauseDialog instead of the HUD until one of its buttons
 * clears the flag. Static fields such as playerHealth, score and isPause persist across scene
 * loads, so Start and the buttons reset them.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour {
	/// <summary>
	/// Grows by one for each OnGUI call that finds MarineTroopHitDownToRun.attack2 set. Its exact
	/// value picks the health texture and, at 460, ends the game.
	/// </summary>
	public int counttexture;
	public Texture commando;
	/// <summary>
	/// Set together with gamefals while the game-over panel shows, and cleared by both of that
	/// panel's buttons.
	/// </summary>
	public static bool gamestop;
	/// <summary>
	/// While true, every OnGUI call freezes Time.timeScale and draws the game-over panel. It is
	/// static, so it outlives Application.LoadLevel, which is why both panel buttons clear it
	/// before loading.
	/// </summary>
	public static bool gamefals;
	/// <summary>
	/// OnGUI replaces this with health1 to health20 as counttexture reaches its thresholds, so the
	/// inspector value only shows until the 30th counted hit.
	/// </summary>
	public Texture healthfull;
	public Texture health1;
	public Texture health2;
	public Texture health3;
	public Texture health4;
	public Texture health5;
	public Texture health6;
	public Texture health7;
	public Texture health8;
	public Texture health9;
	public Texture health10;
	public Texture health11;
	public Texture health12;
	public Texture health13;
	public Texture health14;
	public Texture health15;
	public Texture health16;
	public Texture health17;
	public Texture health18;
	public Texture health19;
	public Texture health20;
	public GameObject barrel;
	public Texture damage;
    public static bool isGamePaused;
 
    /// <summary>
    /// Reset to 0 in Start. status1 adds one per enemy death, and DrawGamePlayGUI shows it against
    /// a target of 25 or 100.
    /// </summary>
    public static int score = 0;
    public Texture gameLevel;
    private int bestScore = 0;
 
 
    public static bool isPause;
    public static bool isHideCrossOver;
 
    public GameObject heliActive;
   
    public bool isDeathAds = true;
    public GUISkin guiSkin;
    private Texture texPause;
 
    private Texture clockBG; 
    private Texture texScore; 
    private Texture texBest; 
    private Texture clockFG; 
    private Texture texBG;
 
 
    public Texture gameOver; 
    public Texture gamePause; 
 
    public Texture shootTex;
 
    public Texture zoomTex;
 
    public Texture texLevel1;
    public Texture levelCleared;
 
    public static bool isSnipper;
    private int timeReload = 0;
 
 
    public static bool isReadarShow;
    public Texture texSnipper; 
    public Texture snipper;
 
    public static bool isTextureFireZoom = false; 
 
    private float clockFGMaxWidth = 0;
 
    /// <summary>
    /// Read from the screen in Start and on every OnGUI call, so these follow later resolution
    /// changes. DrawGamePlayGUI positions the kill label and pause button from them.
    /// </summary>
    private float SW; 
    private float SH;
 
 
    /// <summary>
    /// Holds 100 and acts as a percentage while playerHealth is still exactly 10000. After
    /// playerHealth first changes, it holds the raw playerHealth value instead.
    /// </summary>
    private float currentHealth = 0.0f;
    private float btnHealthX;
    private float btnHealthY;
    private float btnHealthWidth;
    private float btnHealthHeight;
    private float newBarWidth;
 
    public static bool levelClearEscPressed = false;
    public static AndroidJavaClass pluginClassP = null;
    public static AndroidJavaObject jObjectP = null;
 
    public MSPFps fpsController;
    public static bool isRedarShowing;
    
	/// <summary>
	/// Starts at 10000, and MarineTroopHitDownToRun takes 13 from it on each attacking frame. The
	/// HUD and the pause dialog are drawn only while it stays above 0.
	/// </summary>
	public static float playerHealth = 10000.0f;
	public static bool isGameOver = true;

	// coroutine for damage texture delay
	IEnumerator dalaydamage()
	{
		yield return new WaitForSeconds(0.7f);
		MarineTroopHitDownToRun.attackDamge = false;
	}
	
	void Update()
	{
	}

	void Start()
	{
        // The health-bar sizes below come from screen height. For example, with SH 1080,
        // btnHealthWidth = 1080 × 0.332 ≈ 358.6 and btnHealthHeight ≈ 46.4.
        SW = Screen.width;
        SH = Screen.height;
        // These statics keep their values across scene loads, so each new scene resets them here.
        isRedarShowing = false;
        levelClearEscPressed = false;
        score = 0;
        
        loadResources();
		playerHealth = 10000.0f;
		loadResources();
		currentHealth = 100.0f;
		
        btnHealthWidth = SH * 0.332f;
        btnHealthHeight = SH* 0.043f;
        btnHealthX = SH * 0.120f;
        btnHealthY = SH* 0.048f;
        isPause = false;
    }
    
    private void loadResources()
    {
        // Resources.Load returns null for a name it cannot find, and the as-cast then leaves the
        // field null.
        texPause = Resources.Load("Pause") as Texture;
        clockBG = Resources.Load("clockBG") as Texture;
        clockFG = Resources.Load("clockFG") as Texture;
        texBG = Resources.Load("texBG") as Texture;
        // Overwrites any zoomTex assigned in the inspector.
        zoomTex = Resources.Load("texzoom") as Texture;
    }
    
    
    private void ShowAdds()
    {
        isDeathAds = false;
    }

    /// <summary>
    /// Unity calls OnGUI once per GUI event, which can be several times per frame, so the counting
    /// and flag checks below run per event.
    /// </summary>
    void OnGUI()
	{
        SW = Screen.width;
        SH = Screen.height;
		// Consumes the flag set by the enemies. Several sets between two OnGUI calls still count
		// as one step.
		if(MarineTroopHitDownToRun.attack2)
		{
		
			counttexture++;
			
			MarineTroopHitDownToRun.attack2 = false;
		}
		
		// Each threshold is tested by exact equality, and counttexture only grows by one per call,
		// so each switch happens once. The gaps shrink from 30 to about 10, so later textures come
		// faster; for example, 200 selects health7.
		if(counttexture == 30)
		{
			healthfull = health1;
		}
		if(counttexture == 60)
		{
			healthfull = health2;
		}
		if(counttexture == 90)
		{
			healthfull = health3;
		}
		if(counttexture == 120)
		{
			healthfull = health4;
		}
		if(counttexture == 150)
		{
			healthfull = health5;
		}
		if(counttexture == 180)
		{
			healthfull = health6;
		}
		if(counttexture == 200)
		{
			healthfull = health7;
		}
		if(counttexture == 220)
		{
			healthfull = health8;
		}
		if(counttexture == 248)
		{
			healthfull = health9;
		}
		if(counttexture == 265)
		{
			healthfull = health10;
		}
		if(counttexture == 280)
		{
			healthfull = health11;
		}
		if(counttexture == 290)
		{
			healthfull = health12;
		}
		if(counttexture == 310)
		{
			healthfull = health13;
		}
		if(counttexture == 330)
		{
			healthfull = health14;
		}
		if(counttexture == 340)
		{
			healthfull = health15;
		}
		if(counttexture == 350)
		{
			healthfull = health16;
		}
		if(counttexture == 370)
		{
			healthfull = health17;
		}
		if(counttexture == 390)
		{
			healthfull = health18;
		}
		if(counttexture == 400)
		{
			healthfull = health19;
		}
		if(counttexture == 410)
		{
			healthfull = health20;
		}
	
		if(counttexture == 460)
		{
        	gamefals = true;
			print("yu");
        }
		      
      // Drawn before the pause and health checks, so this texture shows in every state, including
      // paused and game over.
      GUI.DrawTexture(new Rect(Screen.width *0.72f, Screen.height *0.72f,Screen.width*0.25f,Screen.height*0.3f),healthfull);
        GUI.skin = guiSkin;
       
        // Font sizes follow screen width; for example, a width of 1920 gives 48 and 192.
        guiSkin.customStyles[2].fontSize = Screen.width/40;
        guiSkin.customStyles[3].fontSize = Screen.width/10;
 
		
  		// While the flag stays set, each call draws the full-screen damage texture and starts
  		// another dalaydamage. The earliest one clears the flag 0.7 s after it began.
  		if(MarineTroopHitDownToRun.attackDamge)
		{
			GUI.DrawTexture(new Rect(0.0f, 0.0f, Screen.width, Screen.height), damage);
			StartCoroutine(dalaydamage());
		}
		
		if(!isPause && playerHealth > 0.0f)
		{

             GUI.depth = 0;
            
			 DrawGamePlayGUI(); 
			if(!isTextureFireZoom)
			{
				 // A fixed 200-pixel square against the right edge at 64% of screen height.
				 GUI.DrawTexture(new Rect(new Rect(Screen.width - 200, Screen.height * 0.64f, 200, 200)), shootTex );
			}
		}
		
 		  

        if(isPause && playerHealth > 0.0f)
        { 
            DrawPauseDialog();
        }
        guiSkin.customStyles[1].fontSize = Screen.width/30;
         if(!isPause)
         {
         }
        // At the untouched 10000, the bar uses currentHealth as a percentage: 100/100 × 358.6 /
        // 1.23 ≈ 291.5 when SH is 1080. After that it scales playerHealth out of 10000, so 5000
        // gives 0.5 × 358.6 / 1.23 ≈ 145.8.
        if(playerHealth > 0.0f)
        {
            if(playerHealth == 10000.0f)
            {
                newBarWidth = (currentHealth/100)*btnHealthWidth/1.23f;
            }
            else
            {
                currentHealth = playerHealth;
                newBarWidth = (currentHealth/10000)*btnHealthWidth/1.23f;
            }
        }
 
        if(gamefals)
        {
			gamestop = true;
            // A time scale of 0 also stops WaitForSeconds coroutines and Invoke timers, so the
            // enemy scripts' timed resets wait until a button sets it back to 1.
            Time.timeScale = 0; 
            fpsController.enabled = false;
 			 if(isDeathAds)
            {
                isDeathAds = false;   
            }
			print("Player Health Down");
			GUI.DrawTexture(new Rect(Screen.width *0.25f, Screen.height *0.01f,Screen.width*0.5f,Screen.height*0.9f),gameOver);
			
			 // Restart clears the static flags and restores the time scale before reloading the
			 // current scene, because static values survive the reload.
			 if(GUI.Button(new Rect(0.45f * Screen.width, 0.29f * Screen.height, 0.1f * Screen.width, 0.2f * Screen.height), string.Empty,guiSkin.customStyles[4]))
            {
				AudioListener.volume = 1;
                Time.timeScale = 1;
                gamefals = false;
				gamestop = false;
                Application.LoadLevel(Application.loadedLevel);
                
                fpsController.enabled = true;
            }
 
			 // Loads scene index 0 after the same resets as restart.
			 if(GUI.Button(new Rect(0.45f * Screen.width, 0.58f* Screen.height, 0.1f * Screen.width, 0.2f * Screen.height), string.Empty,guiSkin.customStyles[6]))
            {
               
                Time.timeScale = 1;
                gamefals = false;
                Application.LoadLevel(0);
                fpsController.enabled = true;
				gamestop = false;
				AudioListener.volume = 1;
            }
        }
	}
	void DrawHealthBar()
	{
		if(isPause || playerHealth <= 0)
		
		return;
		Debug.Log("helth kam ho jai");
		
	}
	
	/// <summary>
	/// Runs on every GUI event while isPause is true and reasserts the pause flags and the zero
	/// time scale each time. A button therefore only has to clear isPause for the next call to stop
	/// drawing the dialog.
	/// </summary>
	void DrawPauseDialog()
    {
        isGamePaused = true;
        
        isRedarShowing = true;
        isHideCrossOver = false;
        isReadarShow = true;
        
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth; 
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        // The slider thumb is a tenth of the bar width; for example, 358.6 × 0.1 ≈ 35.9.
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight; 
        
		GUI.DrawTexture(new Rect(Screen.width *0.25f, Screen.height *0.01f,Screen.width*0.5f,Screen.height*0.9f),gamePause);
        
        if(isPause)
        {
           Time.timeScale = 0;
        }
        
        // Resume undoes what DrawGamePlayGUI did when pausing, including re-enabling
        // fpsController.
        if(GUI.Button(new Rect(0.45f * Screen.width, 0.21f * Screen.height, 0.1f * Screen.width, 0.2f * Screen.height),string.Empty,guiSkin.customStyles[5]))
        {
			AudioListener.volume = 1;
            isReadarShow = false;
            isGamePaused = false;
            isPause = false; 
            Time.timeScale = 1;  
            isRedarShowing = false;
          fpsController.enabled = true;
          isHideCrossOver = false;
       }
 

             
        if(GUI.Button(new Rect(0.45f * Screen.width, 0.42f * Screen.height, 0.1f * Screen.width, 0.2f * Screen.height), string.Empty,guiSkin.customStyles[4]))
        {
            Time.timeScale = 1;
			AudioListener.volume = 1;
            isGamePaused = false;
            isRedarShowing = false;          
            isReadarShow = false;
            // Shows the large activity indicator before the scene load is requested.
            StartCoroutine(Load());
            isPause = false;
			print("Restart");
            isHideCrossOver = false;
            Application.LoadLevel(Application.loadedLevel);
        }
        if(GUI.Button(new Rect(0.45f * Screen.width, 0.64f * Screen.height, 0.1f * Screen.width, 0.2f * Screen.height), string.Empty,guiSkin.customStyles[6]))
        {
            isReadarShow = false;
            Time.timeScale = 1;
            isRedarShowing = false;
             isGamePaused = false;
            StartCoroutine(Load());   
            isHideCrossOver = false;
            isPause = false;
            Application.LoadLevel(0);   
        }
    }
	
	/*DrawGamePlayGUI is for gamplay over gui */
    private void DrawGamePlayGUI()
    {
       
        GUI.DrawTexture(new Rect(new Rect(Screen.width * 0.44f, Screen.height * 0.01f, Screen.width * 0.17f, Screen.height* 0.08f)), gameLevel);
       
        
        // Only scene indices 2 and 3 show the kill count, with targets of 25 and 100. The label's
        // position comes from height alone; for example, SH 1080 puts it at x 540.
        if(Application.loadedLevel == 2)
        {
         GUI.Label(new Rect ( SH*0.5f , SH*0.01f, SH*0.2f, SH*0.2f)," : Commandos  " + score + "/25",guiSkin.customStyles[1]);
        }
        if(Application.loadedLevel == 3)
        {
         GUI.Label(new Rect ( SH*0.5f , SH*0.01f, SH*0.2f, SH*0.2f)," : Commandos  " + score + "/100",guiSkin.customStyles[1]);
        }
        // The Escape key pauses just as the button does. The dialog replaces this HUD from the
        // next OnGUI call, and fpsController stays disabled until Resume turns it back on.
        if(GUI.Button(new Rect(SW* 0.9f, SH* 0.02f, SW * 0.1f, SH*0.1f), texPause, guiSkin.customStyles[0]) || Input.GetKeyDown(KeyCode.Escape))
        {
            isPause = true;
            fpsController.enabled = false;
            isHideCrossOver = true;
            return;
        }
    }
	
	

	
   
    /// <summary>
    /// Starts the large activity indicator, then yields once with a zero-second wait and ends
    /// without stopping the indicator.
    /// </summary>
    IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }  
}
