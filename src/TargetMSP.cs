/*
 * Raises a target upright while TargetSocle.target is within 10 units, and lays it to -90 degrees
 * on X once it is farther or has taken more than five hits; going out of range clears the hits.
 */
using UnityEngine;

public class TargetMSP : MonoBehaviour {

	public int hit;

	void Update () {


	float dis = Vector3.Distance (this.transform.position, TargetSocle.target.transform.position);

			if (dis < 10 && hit <= 5){
				transform.localRotation = Quaternion.Slerp (transform.localRotation, Quaternion.Euler (0, 0, 0), 0.3f);
			}
			else if (dis >= 10 ){
				transform.localRotation = Quaternion.Slerp (transform.localRotation, Quaternion.Euler (-90, 0, 0), 0.5f);
				hit = 0;
			}
			else if (hit > 5 && dis < 10){
				transform.localRotation = Quaternion.Slerp (transform.localRotation, Quaternion.Euler (-90, 0, 0), 0.5f);
			}

	}
	
	public void Hit (int PowerofWeapon) {
		hit++;
	}
}
