/*
 * Draws a level-select screen with ten tiles in two rows of five on a full-screen background.
 * Level 1 is always a button. Each later level N becomes a button only once the PlayerPrefs key
 * "level{N-1}cleared" holds "true"; until then a locked texture is drawn in its place. A pressed
 * tile starts the Load coroutine and then loads the scene at build index N+1, so level 1 opens
 * scene 2 and level 10 opens scene 11.
 */
using UnityEngine;
using System.Collections;

public class SelectLevel : MonoBehaviour {

	public Texture BG;
	public Texture level1;
	public Texture level2,level2Locked;
	public Texture level3,level3Locked;
	public Texture level4,level4Locked;
	public Texture level5,level5Locked;
	public Texture level6,level6Locked;
	public Texture level7,level7Locked;
	public Texture level8Locked;
	public Texture level9Locked;
	public Texture level10Locked;

	
	public GUISkin gamelevelsSkins;

	/// <summary>
	/// Refreshed on every OnGUI call but read only by the background; the tiles take Screen.width
	/// and Screen.height directly.
	/// </summary>
	float SW;
	float SH;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
		
	
	void OnGUI( )
	{
	
		// Tiles use customStyles[k] for level k, so the skin needs at least eleven custom styles
		// or the level-10 tile throws an index error.
		GUI.skin = gamelevelsSkins;

		// BG and the buttons both follow the live Screen size every frame.
		SW = Screen.width;
		SH = Screen.height;
		GUI.DrawTexture( new Rect(0,0,SW,SH), BG );
	
		// Each tile is 0.15 of the screen wide and 0.3 high, and row one sits at y = 0.37. On a
		// 1920x1080 screen this tile spans x 192 to 480 and y 399.6 to 723.6. The other columns
		// start at 0.27, 0.44, 0.61 and 0.78 of the width.
		if(GUI.Button(new Rect(0.1f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[1]))//with button
		{
			// The coroutine is started in the same call as the scene load, so only its first step
			// runs before the load is requested.
			StartCoroutine(Load());

			Application.LoadLevel(2);
		}

		// Only the exact string "true" unlocks a tile. A missing key or any other stored value
		// leaves the locked texture drawn instead of a button.
		if(PlayerPrefs.GetString("level1cleared")=="true"){
			print("Level1 cleared");

			if(GUI.Button(new Rect(0.27f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[2])){//with button

				StartCoroutine(Load());

				Application.LoadLevel(3);
			}

		}else{

			GUI.DrawTexture( new Rect(0.27f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level2Locked);
		
		}

		if(PlayerPrefs.GetString("level2cleared")=="true"){
			if(GUI.Button(new Rect(0.44f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[3])){//with button

				StartCoroutine(Load());

				Application.LoadLevel(4);
			}
		}else{
			
			GUI.DrawTexture( new Rect(0.44f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level3Locked);
			
		}
			
		if(PlayerPrefs.GetString("level3cleared")=="true")
		{
			if(GUI.Button(new Rect(0.61f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[4])){//with button
			
				StartCoroutine(Load());

				Application.LoadLevel(5);
			}
			
		}else{
			
			GUI.DrawTexture( new Rect(0.61f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level4Locked);
			
		}
	
		if(PlayerPrefs.GetString("level4cleared")=="true")
		{
			if(GUI.Button(new Rect(0.78f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[5])){//with button
			
				StartCoroutine(Load());

				Application.LoadLevel(6);
			}
			
		}else{
			
			GUI.DrawTexture( new Rect(0.78f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level5Locked);
			
		}

		if(PlayerPrefs.GetString("level5cleared")=="true"){
			
			// Row two starts at y = 0.67 and ends at 0.97 of the height. It reuses the same five x
			// positions as row one.
			if(GUI.Button(new Rect(0.1f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[6])){//with button

				StartCoroutine(Load());

				Application.LoadLevel(7);
			}
			
		}else{

			GUI.DrawTexture( new Rect(0.1f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level6Locked);
			
		}
		
		if(PlayerPrefs.GetString("level6cleared")=="true")
		{
			// This tile alone passes the level7 texture as button content, where the other tiles
			// pass an empty string.
			if(GUI.Button(new Rect(0.27f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level7,gamelevelsSkins.customStyles[7])){//with button
			
				StartCoroutine(Load());

				Application.LoadLevel(8);
			}
			
		}else{
			
			GUI.DrawTexture( new Rect(0.27f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level7Locked);
			
		}

		if(PlayerPrefs.GetString("level7cleared")=="true")
		{
			if(GUI.Button(new Rect(0.44f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[8])){//with button
			
				StartCoroutine(Load());

				Application.LoadLevel(9);
			}
			
		}else{
			
			GUI.DrawTexture( new Rect(0.44f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level8Locked);
			
		}
		
		if(PlayerPrefs.GetString("level8cleared")=="true")
		{
			if(GUI.Button(new Rect(0.61f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[9])){//with button
			
				StartCoroutine(Load());

				Application.LoadLevel(10);
			}
			
		}else{
			
			GUI.DrawTexture( new Rect(0.61f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level9Locked);
			
		}
		
		if(PlayerPrefs.GetString("level9cleared")=="true")
		{
			if(GUI.Button(new Rect(0.78f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),"",gamelevelsSkins.customStyles[10])){//with button
			
				StartCoroutine(Load());

				Application.LoadLevel(11);
			}
			
		}else{
			
			GUI.DrawTexture( new Rect(0.78f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level10Locked);
			
		}


		

	}

	/// <summary>
	/// Sets the large activity indicator style and starts the handheld indicator. It then yields a
	/// zero-second wait, which resumes the coroutine on a later frame with nothing left to do.
	/// </summary>
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds(0);
	}


}
