using UnityEngine;

/// <summary>
/// The player's controller, on the object named and tagged "Player". The Vertical and Horizontal
/// axes move the player, Mouse X turns it, and Fire1 shoots straight ahead. A shot raises isfire,
/// which wakes the soldiers in range, and the isdie flag of the soldier it hits: status1 raises
/// isdie1, and so on up to status38.
/// </summary>
public class MSPFps : MonoBehaviour {

	public static bool isfire;
	public static bool isdie1, isdie2, isdie3, isdie4, isdie5, isdie6, isdie7, isdie8, isdie9, isdie10;
	public static bool isdie11, isdie12, isdie13, isdie14, isdie15, isdie16, isdie17, isdie18, isdie19, isdie20;
	public static bool isdie21, isdie22, isdie23, isdie24, isdie25, isdie26, isdie27, isdie28, isdie29, isdie30;
	public static bool isdie31, isdie32, isdie33, isdie34, isdie35, isdie36, isdie37, isdie38;

	public float moveSpeed = 5;
	public float turnSpeed = 90;
	public int weaponPower = 1;

	// Update is called once per frame
	void Update () {
		transform.position += transform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"))) * moveSpeed * Time.deltaTime;
		transform.Rotate(Vector3.up * Input.GetAxis("Mouse X") * turnSpeed * Time.deltaTime);

		if (Input.GetButtonDown("Fire1")) {
			isfire = true;
			RaycastHit hit;
			if (Physics.Raycast(transform.position, transform.forward, out hit)) {
				// Each soldier class has its own flag: the one named after the class it carries.
				for (int i = 1; i <= 38; i++) {
					if (hit.collider.GetComponent("status" + i))
						typeof(MSPFps).GetField("isdie" + i).SetValue(null, true);
				}
				TargetMSP target = hit.collider.GetComponent<TargetMSP>();
				if (target)
					target.Hit(weaponPower);
			}
		}
	}
}
