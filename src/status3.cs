/*
 * When the static flag MSPFps.isdie3 is raised, Update plays the fall animation, disables the
 * patrol and hit components, scores one point with a sound, and starts stops, which destroys this
 * object after about 1.209 seconds and then updates the shared counter and ischeck3. Separately,
 * delayss clears MarineTroopHitDownToRun.ismuzzle after a delay.
 */
using UnityEngine;
using System.Collections;

public class status3 : MonoBehaviour {
	
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public GameObject muzzleflash;
	public AudioClip zombieAttack1;
	public bool checkaudio = true;
public static bool ischeck3=false;
	public static int counter = 0;
	void Start () {
		
	}
	
	void Update () {
	  
		// While the flag stays set, each frame starts another delayss, so several can be waiting;
		// the first one clears the flag 0.9 seconds after the flag was first seen.
		if(MarineTroopHitDownToRun.ismuzzle==true)
		{
			StartCoroutine(delayss());
		}
		
		if (MSPFps.isdie3==true)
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
			MSPFps.isdie3=false;
			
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
		// Destroy takes effect at the end of the frame, so these lines still run; counter is
		// static and is shared by every status3 instance.
		counter++;
		ischeck3=true;
    }
	
		IEnumerator delayss(){
		yield return new WaitForSeconds(0.9f);		
	    MarineTroopHitDownToRun.ismuzzle=false;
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
