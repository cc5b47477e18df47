/*
 * Shows a level-cleared panel once the shared GamePlay.score reaches exactly 25. It pauses time,
 * records "level1cleared" for the level-select screen, and offers a replay button and an exit
 * button.
 */
using UnityEngine;

public class gameend : MonoBehaviour {

	public GUISkin guiSkin;
	public Texture levelcleared;

	float SW;
	float SH;
	public bool islevel=true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		SW = Screen.width;
		SH = Screen.height;
		// Exact equality means the panel never appears if the score jumps past 25. The pause, the
		// prefs write and the save repeat on every OnGUI call while the panel is shown.
		if (GamePlay.score == 25 && islevel) {

			Time.timeScale = 0;

			PlayerPrefs.SetString("level1cleared","true");
			PlayerPrefs.Save();

			GUI.DrawTexture( new Rect(Screen.width*0.25f,Screen.height*0.01f,Screen.width*0.5f,Screen.height*0.9f),levelcleared);


			#region button
			if(GUI.Button(new Rect(0.45f*Screen.width,0.29f*Screen.height,0.1f*Screen.width,0.2f*Screen.height),"",guiSkin.customStyles[4]))
			{
				// Time.timeScale is global and survives scene loads, so it is set back to 1 first.
				// The static score is also reset so that the reloaded scene does not reopen this
				// panel.
				Time.timeScale = 1f;

				islevel=false;

				GamePlay.score = 0;
				
				Application.LoadLevel(Application.loadedLevel);
			}

			if(GUI.Button(new Rect(0.45f*Screen.width,0.58f*Screen.height,0.1f*Screen.width,0.2f*Screen.height),"",guiSkin.customStyles[9]))
			{//exit button
				
				Time.timeScale = 1f;

				Application.LoadLevel(3);

				islevel=false;

				GamePlay.score = 0;
			}
			#endregion


		}
		
	}
}
