/*
 * Plays clips 0, 1 and 2 in an endless cycle, one every 2 seconds, through three coroutines that
 * each start the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioClip[] clips;
	AudioSource source;

	void Start () {
		// Starting the coroutine before source is assigned works because sound1 waits 2 seconds
		// before using it.
		StartCoroutine (sound1 ());
		source = GetComponent<AudioSource> ();
	}

	IEnumerator sound1()
	{
		yield return new WaitForSeconds (2f);
		source.clip = clips[0];
		source.Play();
		StartCoroutine(sound2());
	} 

	IEnumerator sound2()
	{
		yield return new WaitForSeconds (2f);
		source.clip = clips[1];
		source.Play();
		StartCoroutine(sound3());
	}

	IEnumerator sound3()
	{
		yield return new WaitForSeconds (2f);
		source.clip = clips[2];
		source.Play();
		StartCoroutine(sound1());
	}

}
