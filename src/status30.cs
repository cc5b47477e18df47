/*
 * When the static flag MSPFps.isdie30 is raised, Update plays the fall animation, disables the
 * patrol and hit components, scores one point with a sound, and starts stops, which destroys this
 * object after 1.2 plus 0.009 seconds.
 */
using UnityEngine;
using System.Collections;

public class status30 : MonoBehaviour {
	
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public AudioClip zombieAttack1;
	public bool checkaudio = true;
	
	void Start () {
		
	}
	
	void Update () {
	
		if (MSPFps.isdie30==true)
		{
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play ("Daying_on_back",PlayMode.StopAll);		
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			StartCoroutine(stops());
			// The flag is cleared in the same frame, so each time it is raised this block runs
			// only once.
			MSPFps.isdie30=false;
			
			// checkaudio lets score and sound happen once, until SoliderHitPlayer sets it back 2
			// seconds later.
			if (checkaudio==true)
		{	
		PlayAudioClip(zombieAttack1,transform.position,1);
			GamePlay.score=GamePlay.score+1;
			checkaudio=false;
			Invoke("SoliderHitPlayer",2f);
		}	
			
		}
	}
    IEnumerator stops(){
		yield return new WaitForSeconds(1.2f);		
		gameObject.animation.Stop("Daying_on_back");
		yield return new WaitForSeconds(0.009f);		
	    Destroy(gameObject);
    }	
		void SoliderHitPlayer(){
		
		checkaudio=true;
		print("invoke called");
	}
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume) {
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance=20;
		source.Play();
		Destroy(go, clip.length);
		// This also plays the clip on this object's own AudioSource at volume scale 2, so this
		// object must have an AudioSource.
		audio.PlayOneShot(clip,2f);
	}
}
