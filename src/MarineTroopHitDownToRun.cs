/*
 * Moves one enemy toward the object named Player and attacks once it is within attackDist,
 * draining GamePlay.playerHealth. Update first picks the move or attack animation by distance
 * alone. Then, if the two distance markers are within zombieActivationDistance, it takes one of
 * three branches: a one-time hit-down freeze, a chase, or an attack that calls Attack. The static
 * flags written here are shared by every instance and read by GamePlay and status1, so any enemy
 * in range sets them for all. Timed resets rely on Invoke and coroutines, which follow
 * Time.timeScale.
 */
using UnityEngine;
using System.Collections;


public class MarineTroopHitDownToRun : MonoBehaviour {
	
	
	public static bool isAttacked;
	public  Transform player;
	
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip reloads;
	public AnimationClip idleAnim;
	
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	
	public  Transform model;
	Transform _me;
	
	
	public Transform zombieForDist;
	public Transform playerForDist;
 /// <summary>
 /// Set on each frame an enemy is within attackDist. GamePlay.OnGUI clears it after counting it as
 /// one hit.
 /// </summary>
 public static bool attack2;
 
	
	void Start () {
		// GameObject.Find returns null if no object is named exactly Player, and reading
		// .transform then throws.
		player = GameObject.Find("Player").transform;
		// Keeps the inspector speed so it can be restored after the attack branch sets localSpeed
		// to 0.
		tempspeed = localSpeed;
		if (!_me) _me = transform;
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;
	}
	
	public  bool sound = true;
	public float attackDist = 5.0f;
	public int zombieActivationDistance = 60;
	public float localSpeed = 5;
	public static bool attackDamge;
	float tempspeed;
	float damage = 0.5f;
	
	public static  bool ismuzzle = false;
	
	
	bool checkAudio = true;
	 
	IEnumerator audioplay()
	{
		yield return new WaitForSeconds(0.7f);
		checkAudio = false;
	}
	
	public bool soldierattack = true;
	void Delay()
	{
		soldierattack = true;
		
	}
	
	void Update () {
	
	
	// Update still runs while the time scale is 0, but Time.deltaTime is then 0, so the movement
	// below adds nothing.
	if(GamePlay.isPause)
		{
			Time.timeScale  = 0.0f;
			
		}
		
	if( Vector3.Distance(_me.position, player.position) >= attackDist)
	{
			
			
			model.animation.Play(moveAnim.name);
			attack = false;
			isAttck = false;
			
		// Turns toward the player at 9 × deltaTime per frame, then zeroes pitch and roll so the
		// body stays upright.
		_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime*9);
		_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
		
		// Snaps y to the active terrain's sampled height, then steps localSpeed units per second
		// forward. For example, 5 at 60 fps moves about 0.083 units per frame.
		rigidbody.MovePosition(new Vector3(rigidbody.position.x,
	                                                  Terrain.activeTerrain.SampleHeight(rigidbody.position),rigidbody.position.z)
	                                                  + forward * Time.deltaTime);
			
			
			model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
	}
	else
	{
			
			model.animation.Play(attackAnim.name);
			model.animation.Stop(moveAnim.name);
			model.animation.Stop(reloads.name);

			
			attack = true;
			 attack2 = true;
			ismuzzle = true;
			isAttck = true;
	}
	
	if (Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
	{
		
		// isEnemyReloadComplete is set here and never cleared, so each instance takes this branch
		// at most once. isEnemyHitDown is static, and ReloadAnimStop clears it 2 s later; until
		// then no instance takes the chase branch.
		if(Vector3.Distance(_me.position, player.position) <= attackDist && isEnemyHitDown == false && isEnemyReloadComplete == false)
		{
			isEnemyHitDown = true;
				model.animation.Stop(attackAnim.name);
				  Invoke("ReloadAnimStop",2.0f);
					rigidbody.constraints = RigidbodyConstraints.FreezeAll;
					rigidbody.useGravity = false;
					
				isEnemyReloadComplete = true;
		}
		else if(Vector3.Distance(_me.position, player.position) > attackDist && isEnemyHitDown == false)
		{
					rigidbody.useGravity = false;
		
				// Chases only while none of the animations named hit1, fallBack or fallToFace is
				// playing. It restores the saved speed and unfreezes the body, but keeps the
				// current y instead of sampling the terrain.
				if(!model.transform.animation.IsPlaying("hit1") && !model.transform.animation.IsPlaying("fallBack") && !model.transform.animation.IsPlaying("fallToFace"))
				{
					model.animation.Stop(attackAnim.name);
					localSpeed = tempspeed;
				
				rigidbody.constraints = RigidbodyConstraints.None;
				isZombieHitPlayer = false;
				_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime*9);
				_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
				Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
				
				rigidbody.MovePosition(new Vector3(rigidbody.position.x,
		                                                  rigidbody.position.y,rigidbody.position.z)
		                                                  + forward * Time.deltaTime);
				
					model.animation.Play(moveAnim.name);
					
							
				// Allows only one pending ZombieRun invoke; Attack clears the flag.
				if(isZombieRun == false)
				{
					isZombieRun = true;
					Invoke("ZombieRun",2);//start the run only
				}
				}
				
		}
		else if( Vector3.Distance(_me.position, player.position) <= attackDist && !GamePlay.isPause)
		{
			// Runs on every in-range frame while not paused. Each frame subtracts 13, so the full
			// 10000 lasts about 770 frames, roughly 13 s at 60 fps.
			attack2 = true;
			
			attackDamge = true;
			localSpeed = 0;
			isAttck = true;
			StartCoroutine(AttackAnimation());
			print("Really attack");
			isAttacked = true;
			isEnemyAttack = true;
			
			print("enemy attack");
			GamePlay.playerHealth -= 13;
			
			// delaySound turns soldierattack off 0.03 s after a sound, and Delay turns it on again
			// 2 s later, so attack sounds repeat about every 2 s.
			if(soldierattack)
          {
            PlayAudioClip(zombieAttack1, transform.position, 1.0f);
           StartCoroutine(delaySound());
			Invoke("Delay",2.0f);
          }
            
          
			Attack();
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
			
		}
		else
		{
		
			
			// Reached when beyond attackDist while isEnemyHitDown is set, or within it while
			// paused.
			model.animation[attackAnim.name].layer = -1;
			localSpeed = tempspeed;
		}
	}
	else 
	{
		rigidbody.constraints = RigidbodyConstraints.FreezeAll;
	}
	
	
	}
	
	/// <summary>
	/// Steps like the chase, which adds nothing while the caller has localSpeed at 0. Only while
	/// the attack animation plays, it raycasts at the player. Random.Range(0,5) on ints yields 0 to
	/// 4, so a hit registers with a 1-in-5 chance.
	/// </summary>
	void Attack()
	{
		
		_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime*9);
		_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
		
		rigidbody.MovePosition(new Vector3(rigidbody.position.x,
		                                                  rigidbody.position.y,rigidbody.position.z)
		                                                  + forward * Time.deltaTime);
			isZombieRun = false;
		if(model.animation.IsPlaying(attackAnim.name))
		{
			
			Vector3 targetdir = player.transform.position - transform.position;
			RaycastHit raycastHit;
			
			int randomDamage = Random.Range(0,5);
			
			if(Physics.Raycast(transform.position,targetdir,out raycastHit))
			{
				
				if(raycastHit.collider.tag =="Player")
				{
					
				}
				else if(raycastHit.collider.tag =="MainCamera")
				{
				}
				
				if(randomDamage == 0)
				{
					
					
					isZombieHitPlayer = true;
					
					Vector3 direction = raycastHit.point - transform.position;
					Vector3 hitPoint = Vector3.Reflect(direction, raycastHit.normal);
				
					Debug.DrawLine(transform.position,raycastHit.point , Color.red) ; 
	    			Debug.DrawRay(raycastHit.point , hitPoint , Color.green) ; 
					
					// isZombieHit allows only one pending SoliderHitPlayer invoke at a time.
					// PlayAudioClip clears it.
					if(isZombieHit == false)
					{
						isZombieHit = true;
						Invoke("SoliderHitPlayer",1.3f);
					}
		 		}	
			
			}
	 		
		}
		
			
		
		
	}
	
	IEnumerator AttackAnimation()
	{
		// Crossfades on this object's own Animation component, not on model's.
		animation.CrossFade(attackAnim.name);
		yield return new WaitForSeconds(animation[attackAnim.name].length);
	}
	
	IEnumerator delaySound()
	{
		yield return new WaitForSeconds(0.03f);
		soldierattack = false;
	}
	
	
	
	
	void SoliderHitPlayer()
	{
		// Sets checkAudio again 1.3 s after a registered hit.
		checkAudio = true;
		print("invoke called");
	}
	
	public static bool isZombieHitPlayer;
	
	bool isZombieHit;
	public bool isDrawBloodTexture;
	
	bool isZombieRun;
	public static bool isEnemyHitDown;
	bool isEnemyReloadComplete;
	
	void ReloadAnimStop()
	{
		// Ends the shared hit-down state 2 s after the one-time freeze branch set it.
		isEnemyHitDown = false;
	}
	
	float time;
	float alpha;
	public bool attack;
	
	public static bool isAttck;
	
 public static  bool isEnemyAttack;
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		// The clip plays twice: once from a temporary object destroyed after clip.length seconds,
		// and once through this object's AudioSource at volume scale 2.
		GameObject go = new GameObject("One shot audio"); // create the temp object
		go.transform.position = position; // set its position
		AudioSource source = go.AddComponent<AudioSource>(); // add an audio source
		source.clip = clip; // define the clip
		source.volume = volume ;
		source.minDistance =20.0f;
		source.Play(); // start the sound
		Destroy(go, clip.length); // remove it once the clip has played
		audio.PlayOneShot(clip,2);
		isZombieHit = false;
					
	}
}
