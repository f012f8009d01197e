using UnityEngine.SceneManagement;

using System.Collections;



using UnityEngine;


public class GameMenu : MonoBehaviour

{

   
   public GameObject Loading; 
   public GameObject MainMenu;
   public GameObject LevelSelection;
   public GameObject SoundOn;
   public GameObject SoundOff;
   public GameObject Quitpanel;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (LoadingScr ());
	}
	
	// Update is called once per frame
	void Update () 
	{
		// On Android the Back button also reports as Escape.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Quitpanel.SetActive(true);

		}
	}
//Loading timer
	IEnumerator LoadingScr()
	{
		// Counts scaled time, so a Time.timeScale below 1 stretches the wait.
		yield return new WaitForSeconds (5);
		
		Loading.SetActive(false);
		MainMenu.SetActive(true);
	}
//back button
	public void Back()
	{
		// Also resumes audio, whatever the sound toggle last showed.
		AudioListener.pause = false;
		LevelSelection.SetActive (false);
		MainMenu.SetActive (true);
	}
//Play Game
	public void Play()
	{
		MainMenu.SetActive (false);
		LevelSelection.SetActive (true);

	}
//more games
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");



	}
//yes for quit panel
	public void Yes()
	{
		Application.Quit ();
	}
//no for quit panel
	public void No()
	{
			Quitpanel.SetActive (false);
	}
//General Settings 
	public void Soundoff()
		{
			// Resumes all audio and shows the SoundOn object, the reverse of Soundon below.
			AudioListener.pause = false;
			SoundOff.SetActive (false);
			SoundOn.SetActive (true);
		}

		public void Soundon()
		{
			AudioListener.pause = true;
			SoundOn.SetActive (false);
			SoundOff.SetActive (true);
		}



}
