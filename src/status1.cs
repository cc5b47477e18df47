/*
 * Handles the death of one enemy. When the shared MSPFps.isdie1 flag is set, it plays the death
 * animation, disables the enemy's AI components, adds a point to GamePlay.score and destroys the
 * object about 1.2 s later. isdie1 is static, and the first instance whose Update sees it handles
 * it and clears it for the rest.
 */
using UnityEngine;
using System.Collections;


public class status1 : MonoBehaviour {
	
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
		public GameObject model;
	public AudioClip zombieAttack1;
	
	public bool checkaudio = true;
	public static int counter=0;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(MarineTroopHitDownToRun.ismuzzle)
			{
				// Starts another delayss on each frame the flag stays set; the earliest one clears
				// it 0.9 s later.
				StartCoroutine(delayss());
			}
		if(MSPFps.isdie1)
		{
			
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			
			gameObject.animation.Play("Daying_on_back",PlayMode.StopAll);
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			activHit.enabled = false;
			StartCoroutine(stops());
			MSPFps.isdie1 = false;
			
			
			// checkaudio gates both the sound and the score increment, so another isdie1 within 2
			// s on this instance adds no second point.
			if(checkaudio)
          {
            PlayAudioClip(zombieAttack1, transform.position, 1.0f);
          GamePlay.score++;
			
			checkaudio = false;
			Invoke("SoliderHitPlayer",2.0f);
          }
		}
		
		
	}
	
		/// <summary>
		/// Stops the death animation after 1.2 s of scaled time, then destroys the object 0.009 s
		/// later.
		/// </summary>
		IEnumerator stops()
	{
		yield return new WaitForSeconds(1.2f);
		gameObject.animation.Stop("Daying_on_back");
		yield return new WaitForSeconds(0.009f);
		Destroy(gameObject);
	}
	
	
	IEnumerator delayss()
	{
		yield return new WaitForSeconds(0.9f);
			MarineTroopHitDownToRun.ismuzzle = false;
	}
	
	void SoliderHitPlayer()
	{
		checkaudio = true;
		print("invoke called");
	}
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject go = new GameObject("One shot audio"); // create the temp object
		go.transform.position = position; // set its position
		AudioSource source = go.AddComponent<AudioSource>(); // add an audio source
		source.clip = clip; // define the clip
		source.volume = volume ;
		source.minDistance =20.0f;
		source.Play(); // start the sound
		Destroy(go, clip.length); // remove it once the clip has played
		audio.PlayOneShot(clip,2);
	}
}
