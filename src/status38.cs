/*
 * Runs the death sequence for one enemy when the static flag MSPFps.isdie38 is raised: it plays
 * the fall animation, turns off the patrol and hit components, adds one to GamePlay.score, plays
 * the attack clip and destroys this object about 1.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class status38 : MonoBehaviour {

	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public AudioClip zombieAttack1;
	public bool checkaudio = true;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
		if (MSPFps.isdie38) 
		{		
						gameObject.animation.Stop("Fire_standing");
						gameObject.animation.Stop("IDLE");
			animation.Play ("Daying_on_back",PlayMode.StopAll);		
						patrolBehaviour.enabled = false;
						marine.enabled = false;
						activHit.enabled = false;
						StartCoroutine (stops ());
			// Clearing the shared flag makes this block run once per raise; if it stayed set,
			// every frame would start another stops coroutine.
			MSPFps.isdie38 = false;
				
						if (checkaudio) {
								PlayAudioClip (zombieAttack1, transform.position, 1.0f);
				GamePlay.score++;
								checkaudio = false;
								Invoke ("SoliderHitPlayer", 2.0f);
						}


				}


		}

	IEnumerator stops()
	{		
		yield return new WaitForSeconds (1.2f);
		gameObject.animation.Stop("Daying_on_back");
		yield return new WaitForSeconds (0.009f);		
		Destroy (gameObject);
		
		
		
		
		
	}
	void SoliderHitPlayer(){
		checkaudio = true;
		print ("invoke called");
	}

	/// <summary>
	/// The clip plays twice: once from a temporary object at position, which is destroyed after
	/// clip.length seconds, and once through this object's own AudioSource at volume scale 2.
	/// </summary>
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{ 
		GameObject go = new GameObject("One shot audio"); 
		go.transform.position = position; 
		AudioSource source = go.AddComponent<AudioSource>(); 
		source.clip = clip; 
		source.volume = volume;
		source.minDistance = 20;     
		source.Play();
		Destroy (go, clip.length);
		audio.PlayOneShot (clip, 2.0f);
	} 

}
