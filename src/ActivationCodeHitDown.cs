using UnityEngine;

/// <summary>
/// Switches the enemy from patrolling to attacking. This happens within 80 units while the player
/// is firing, or within 20 units in any case.
/// </summary>
public class ActivationCodeHitDown : MonoBehaviour {
	
	public PatrolBehavior PatrolBehaviorVar;
	public MarineTroopHitDownToRun TestingAI_stand_var;
	public Transform enemy, Player;
	public float dis;
	private float ZombiActivation = 80;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//Get the distance between player and enemy
		dis = Vector3.Distance (Player.position, enemy.position);

		//Adding the print method for check
		print (dis);
		if (dis <= ZombiActivation && MSPFps.isfire) {
						//Deactivate the innocents and activate the ground trooper
						PatrolBehaviorVar.enabled = false;
						TestingAI_stand_var.enabled = true;
						// Clears the shared firing flag one second later. A call is queued on
						// every frame the condition holds.
						Invoke ("showme", 1f);
				}
		if (dis <= 20) {
			//Deactivate the innocents and activate the ground trooper
			PatrolBehaviorVar.enabled = false;
			TestingAI_stand_var.enabled = true;
		}
		
	}

	void showme(){
		MSPFps.isfire = false;
	}

}
