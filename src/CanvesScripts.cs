/*
 * Button handlers for an in-game pause panel and scene navigation: pause shows the panel and
 * freezes time, while resume, restart and next set the time scale back to 1.
 */
using UnityEngine;

public class CanvesScripts : MonoBehaviour {
	
	public GameObject  pause_panel;
	public AudioClip  pick_click;
	
	public static bool var1;
	
	void Start () {

		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
	public void pick()
	{
		
		AudioSource.PlayClipAtPoint(pick_click,transform.position);
		
	}
	
	public void pause()
	{
		
		
		
		pause_panel.SetActive (true);

		// A time scale of 0 stops time-scaled movement and WaitForSeconds timers until resume or a
		// scene load sets it back to 1.
		Time.timeScale = 0;

	}

	
	public void resume()
	{
		
		pause_panel.SetActive (false);
		Time.timeScale = 1;
		
	}
	
	//Menu
	public void menu()
	{
		
		Application.LoadLevel (0);
		
		
	}
	//Restart
	public void Restart()
	{
		
		
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
		
	}
	//Next
	public void next()
	{
		
		Application.LoadLevel (Application.loadedLevel + 1);
		Time.timeScale = 1;
	

	}
	
}
