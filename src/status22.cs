/*
 * Reacts to the static MSPFps.isdie22 flag. When it is set, the unit plays its death animation,
 * turns off patrol and hit behaviour, plays a sound and raises GamePlay.score by one. The stops
 * coroutine destroys the object after about 1.2 seconds.
 */
using System.Collections;
using System;
using UnityEngine;
using System.Collections.Generic;

public class status22 : MonoBehaviour
{

    public  PatrolBehavior patrolBehaviour;
    public MarineTroopHitDownToRun marine;
    public ActivationCodeHitDown activHit;
    public GameObject model;
    public AudioClip zombieAttack1;
    public Boolean checkaudio = true;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (MSPFps.isdie22)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            // StopAll makes the death animation the only clip left playing on this Animation.
            animation.Play("Daying_on_back", PlayMode.StopAll);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            // The flag is reset so this sequence runs once per raise of the flag.
            MSPFps.isdie22 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, transform.position, 1.0f);
                GamePlay.score++;
                checkaudio = false;
                // SoliderHitPlayer runs 2 seconds later and sets checkaudio back to true.
                Invoke("SoliderHitPlayer", 2.0f);
            }
        }

    }
    IEnumerator stops()
    {

        yield return new WaitForSeconds(1.2f);
        gameObject.animation.Stop("Daying_on_back");
        yield return new WaitForSeconds(0.009f);
        Destroy(gameObject);
    }
    void SoliderHitPlayer()
    {
        checkaudio = true;
        print("invoke called");

    }
    void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        GameObject audioObj = new GameObject("One shot audio");
        audioObj.transform.position = position;
        // The temporary source has minDistance 20 and is destroyed after clip.length seconds.
        AudioSource audioS = audioObj.AddComponent<AudioSource>();

        audioS.clip = clip;
        audioS.volume = volume;
        audioS.minDistance = 20.0f;
        audioS.Play();
        Destroy(audioObj, clip.length);
        this.audio.PlayOneShot(clip, 2.0f);
    }
}
