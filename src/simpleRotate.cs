using UnityEngine;

public class simpleRotate : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime: 50 degrees per second whatever the frame rate.
		transform.Rotate (Vector3.up * Time.deltaTime * 50);
	}
}
