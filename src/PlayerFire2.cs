/*
 * Once no CapsuleCollider remains under zombieCollection, each GUI pass sets the static goToNext
 * and draws a cleared screen with buttons that load scene 0, reload the current scene or load
 * scene 3.
 */
using UnityEngine;

public class PlayerFire2 : MonoBehaviour {

	public GameObject zombieCollection;
	public Texture nextLevel;
	public Texture LevelBreak;
	public int zombieCollectionActive;
	public static bool goToNext;
	public static  bool isLevel3Cleared = false;
	private float SW;
	private float SH;
	public GUISkin gameCleardSkin;
	// Use this for initialization
	void Start () {
		// Static fields survive scene loads, so the flag is reset here.
		goToNext = false; 
	}
	
	// Update is called once per frame
	void Update () {
  	}


	void OnGUI(){
		GUI.skin = gameCleardSkin;
		SW = Screen.width;
		SH = Screen.height;
		
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
			print ("Equal Zero");
			goToNext = true;
			// Both sides scale with screen height, keeping it square: at 1920x1080 it is 864
			// pixels wide at x 614.
			GUI.DrawTexture(new Rect(SW*0.32f,SH*0.1f, SH*0.8f, SH*0.8f), nextLevel);
			if (GUI.Button (new Rect (SW*0.44f, SH * 0.32f, SH * 0.36f, SH * 0.16f), "", gameCleardSkin.customStyles[8])) {
				AudioListener.volume = 1;
				Application.LoadLevel (0);
			}
			if (GUI.Button (new Rect (SW*0.44f, SH * 0.5f, SH * 0.36f, SH * 0.16f),"", gameCleardSkin.customStyles[7])) {
				AudioListener.volume = 1;
				Application.LoadLevel (Application.loadedLevel);
			}
				if (GUI.Button (new Rect (SW*0.44f, SH * 0.7f, SH * 0.36f, SH * 0.16f), "", gameCleardSkin.customStyles[9])) {
				Application.LoadLevel (3);
				}
				
			// OnGUI can run several times per frame, so this is not a frame count.
			zombieCollectionActive++;
		}
	}

}
