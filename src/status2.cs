/*
 * Each frame, this unit does two things. It clears MarineTroopHitDownToRun.ismuzzle 0.9 seconds
 * after that flag turns true. It also checks the static MSPFps.isdie2 flag. Once that flag is set,
 * the unit plays its death animation, disables patrol and hit behaviour, plays a sound and adds
 * one to GamePlay.score. About 1.2 seconds later, stops destroys the unit, raises counter and sets
 * ischeck.
 */
using System.Collections;
using System;
using UnityEngine;
using System.Collections.Generic;

public class status2 : MonoBehaviour
{

    /// <summary>
    /// Static, so all status2 instances share it; stops adds one for each destroyed unit.
    /// </summary>
    public static int counter = 0;
    public static bool ischeck;
    public PatrolBehavior patrolBehaviour;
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
         if (MarineTroopHitDownToRun.ismuzzle)
        {
           // A new delayss starts on every frame while ismuzzle stays true, so several may be
           // waiting at once; each sets ismuzzle to false after 0.9 seconds.
           StartCoroutine(delayss());
        }
        if (MSPFps.isdie2)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopAll);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            // Clearing the flag keeps this branch from running again on the next frame.
            MSPFps.isdie2 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, transform.position, 1.0f);
                GamePlay.score++;
                checkaudio = false;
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
        // Destroy takes effect at the end of the frame, so this line and the next still run.
        counter++;
        ischeck = true;
    }
    IEnumerator delayss()
    {
        yield return new WaitForSeconds(0.9f);
        MarineTroopHitDownToRun.ismuzzle=false;

    }
    void SoliderHitPlayer()
    {
        checkaudio = true;
        print("invoke called");

    }
    /// <summary>
    /// Plays the clip from a temporary object destroyed after clip.length seconds, and on this
    /// object's AudioSource at volume 2.0.
    /// </summary>
    void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        GameObject audioObj = new GameObject("One shot audio");
        audioObj.transform.position = position;
        AudioSource audioS = audioObj.AddComponent<AudioSource>();

        audioS.clip = clip;
        audioS.volume = volume;
        audioS.minDistance = 20.0f;
        audioS.Play();
        Destroy(audioObj, clip.length);
        this.audio.PlayOneShot(clip, 2.0f);
    }
}
