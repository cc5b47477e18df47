using UnityEngine;

/// <summary>
/// Walks a soldier along its waypoints in turn, facing the way it walks, and starts again at the
/// first after the last. ActivationCodeHitDown disables it when the soldier switches to attacking.
/// </summary>
public class PatrolBehavior : MonoBehaviour {

	public Transform[] waypoints;
	public float speed = 2;
	int current;

	// Update is called once per frame
	void Update () {
		Transform waypoint = waypoints[current];
		transform.LookAt(waypoint);
		transform.position = Vector3.MoveTowards(transform.position, waypoint.position, speed * Time.deltaTime);
		if (transform.position == waypoint.position)
			current = (current + 1) % waypoints.Length;
	}
}
