using UnityEngine;

public class newadd : MonoBehaviour {

	public string zoneId;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// Each press asks the helper to show an ad for the zone set in the Inspector.
		if (GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.2f,Screen.height*0.2f),"Show ad")) {

			UnityAdsHelper.ShowAd(zoneId);
		}
	}
}
