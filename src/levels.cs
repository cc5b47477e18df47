/*
 * Draws a full-screen image with three buttons labelled "1" that load scenes 2, 3 and 4. No unlock
 * state is checked here.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	public Texture img;

	public GUISkin gamelevelsSkins;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if ( Application.loadedLevel == 3 )
		{
			
		}
	}
	
	void OnGUI( )
	{
		#region NEW
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), img);

		// Each button is 0.35 of the width and 0.6 of the height, starting at y = 0.28. The three
		// start at x = 0.01, 0.34 and 0.64 of the width.
		if (GUI.Button (new Rect (0.01f*Screen.width,0.28f*Screen.height,0.35f*Screen.width,0.6f*Screen.height),"1",gamelevelsSkins.customStyles[1])) {
			
			Application.LoadLevel(2);
		}
		
		if (GUI.Button (new Rect (0.34f*Screen.width,0.28f*Screen.height,0.35f*Screen.width,0.6f*Screen.height),"1",gamelevelsSkins.customStyles[2])) {
			Application.LoadLevel(3);
		}
		
		if (GUI.Button (new Rect (0.64f*Screen.width,0.28f*Screen.height,0.35f*Screen.width,0.6f*Screen.height),"1",gamelevelsSkins.customStyles[3])) {
			Application.LoadLevel(4);
		}
		#endregion
	
	}
}
