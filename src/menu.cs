/*
 * Draws an image panel in the top-left corner with two buttons over it. The upper button loads
 * scene 1 and the lower one calls Application.OpenURL.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public GUISkin gameCleardSkin;
	public Texture img;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.01f,Screen.width*0.4f,Screen.height*0.7f),img);

		// The upper button uses customStyles[3] and the lower one uses customStyles[2] of the
		// assigned skin.
		if(GUI.Button(new Rect(0.15f*Screen.width,0.2f*Screen.height,0.1f*Screen.width,0.2f*Screen.height),"",gameCleardSkin.customStyles[3])){

			Application.LoadLevel(1);
		}

		if(GUI.Button(new Rect(0.15f*Screen.width,0.45f*Screen.height,0.1f*Screen.width,0.2f*Screen.height),"",gameCleardSkin.customStyles[2])){
			
			Application.OpenURL("");
		}
	}
}
