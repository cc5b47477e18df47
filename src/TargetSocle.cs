/*
 * Stores the Player-tagged object in a static field that TargetMSP reads, and turns to face it
 * each frame on yaw only.
 */
using UnityEngine;

public class TargetSocle : MonoBehaviour {

	public static GameObject target;
	

	private int hit;

	// Use this for initialization
	void Start () {
	target = GameObject.FindWithTag ("Player");
	}

	void Update(){
		transform.LookAt (target.transform);
		transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);
	
	}
};
