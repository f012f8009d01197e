/*
 * Player collision handling in a level. Touching a "Finished" object saves progress once, guarded
 * by finish, and shows the complete panel after one second. Touching a "levelfail" object shows
 * the fail panel and pauses at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class completeandfail : MonoBehaviour {

	//booleans
	bool finish;
	public GameObject lcomplete;
	public GameObject levelfail;


	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update () {


	}
	public void OnCollisionEnter (Collision col)
	{
		if(col.gameObject.tag == "Finished"  && !finish) 
		{
			finish = true;
			Debug.Log ("Level Completed.!!!");
			print ("level clear no: " + PlayerPrefs.GetInt ("LevelsCleared"));
			// Only raises the saved value: finishing level 2 with 2 stored saves 3, while
			// replaying it with 5 stored leaves 5.
			if (PlayerPrefs.GetInt ("LevelsCleared") <= Levels.levelno) {
				
				PlayerPrefs.SetInt ("LevelsCleared", Levels.levelno + 1);
				PlayerPrefs.Save ();
				print ("prefs");
			}
			StartCoroutine(levelcomplete());
		}
		if (col.gameObject.tag == "levelfail") 
		{
			levelfail.SetActive (true);
			Debug.Log ("level fail");
			Time.timeScale = 0;

		} 
	}

	IEnumerator levelcomplete()
	{
		yield return new WaitForSeconds(1);
		lcomplete.SetActive (true);
		Time.timeScale = 0;
	}


}
