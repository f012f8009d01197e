/*
 * Level select menu. Start reads the saved count of cleared levels and hides the lock images of
 * unlocked levels. Each LevelN button stores its number in the static levelno, plays a click and
 * loads scene 1, which reads levelno to choose the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class Levels : MonoBehaviour {

	/// <summary>
	/// Static so the value outlasts the scene load; Gameplaymenu.Next and completeandfail also read
	/// or change it.
	/// </summary>
	public static int levelno;
	public GameObject LoadingPanel;
	public GameObject [] lockImages;
	public static int levelsCleared;

	
	// Use this for initialization
	void Start () {
		levelsCleared = PlayerPrefs.GetInt ("LevelsCleared");
		Debug.Log ("PlayerValue " + levelsCleared);
		// Hides the first levelsCleared - 1 locks. For example, a stored 3 hides lockImages[0] and
		// [1], while 0 or 1 hides none. The array needs at least levelsCleared - 1 entries.
		for (int i = 0; i < levelsCleared - 1; i++) {
			lockImages[i].SetActive (false);

		}



	}



	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Shows the large Android activity indicator, waits one second of scaled time, then loads
	/// scene 1.
	/// </summary>
	IEnumerator Load()
	{
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(1);
	}
	public void Level1()
	{
		// Only the first level resets the saved "count" value to 0.
		PlayerPrefs.SetInt ("count", 0);
		StartCoroutine("Load");
		levelno = 1;
		Application.LoadLevel (1);
		GetComponent<AudioSource>().Play();
	}

	public void Level2()
	{

		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 2;
		GetComponent<AudioSource>().Play();
	}
	public void Level3()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 3;
		GetComponent<AudioSource>().Play();
	}
	public void Level4()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 4;
		GetComponent<AudioSource>().Play();
	}
	public void Level5()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 5;
		GetComponent<AudioSource>().Play();
	}
	public void Level6()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 6;
		GetComponent<AudioSource>().Play();
	}
	public void Level7()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 7;
		GetComponent<AudioSource>().Play();
	}
	public void Level8()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 8;
		GetComponent<AudioSource>().Play();
	}
	public void Level9()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 9;
		GetComponent<AudioSource>().Play();
	}
	public void Level10()
	{
		StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno = 10;
		GetComponent<AudioSource>().Play();
	}



}
