using UnityEngine;

// Example script showing how to invoke the Unity Ads app inside Game code.
public class UnityAdsExample : MonoBehaviour {
	/// <summary>
	/// Initializes Unity Ads through the helper once, when this object starts.
	/// </summary>
	void Start () {
		UnityAdsHelper.Initialize ();
	}
}
