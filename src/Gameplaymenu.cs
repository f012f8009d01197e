/*
 * Gameplay button handlers. Each one that resumes or loads a scene first resets Time.timeScale to
 * 1, because that value is global and stays set across scene loads.
 */
using UnityEngine;

public class Gameplaymenu : MonoBehaviour {
	
	public GameObject pause;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void paused()
	{
		pause.SetActive (true);
		Time.timeScale = 0;
		GetComponent<AudioSource>().Play();
	}
	public void resume()
	{
		Time.timeScale = 1;
		pause.SetActive (false);
		AudioListener.pause = false;
	}
	public void restart()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	public void menu()
	{
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}

	public void Next()
	{
		Time.timeScale = 1;
		// The static counter survives the reload of scene 1, where it picks which level to show.
		Levels.levelno++;
		Debug.Log ("Next = " + Levels.levelno);
		Application.LoadLevel (1);
	}

}
