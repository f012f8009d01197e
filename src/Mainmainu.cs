/*
 * Main menu and in-game menu handler. After a 4-second loading screen it shows the main panel,
 * switches to level selection, and handles pause, resume, restart, next level, quit confirmation
 * and a sound toggle. Muting goes through the global AudioListener.volume, and the volume field
 * remembers whether the player muted, so Resume can restore the right level. Pause, Restart, Manu
 * and Next set the volume directly.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement; 
public class Mainmainu : MonoBehaviour {

	public GameObject Mainpanel;
	public GameObject level_selection;
	public GameObject loading;
	public GameObject Quite;
	public GameObject pauser;
	public GameObject restart;
	public GameObject resume;
	public GameObject sound_button;

	public Sprite[] soundImages;

	/// <summary>
	/// True means the player muted with Sound, and soundImages[1] is then shown.
	/// </summary>
	public bool volume;


	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		StartCoroutine(LoadingWait());

	}
	
	// Update is called once per frame
	void Update () {
 
		// Escape only opens the quit confirmation; QuitNO closes it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			Quite.SetActive(true);
		}
		
	}

	//Pause
	public void Pause()
	{   
		
		
		pauser.SetActive(true);
		// Mutes through the global volume and freezes time. Resume and Restart restore both, Resume
		// to the volume that Sound last set.
		AudioListener.volume=0;
		Time.timeScale = 0;
		
		
	}
	//Restart 
	public void Restart()
	{    
		
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		GetComponent<AudioSource>().Play();
		AudioListener.volume=1;
		
		
		
	}
	//Resume
	public void Resume()
	{  
		
		pauser.SetActive(false);
		Time.timeScale = 1;
		GetComponent<AudioSource>().Play();
		AudioListener.volume=volume ? 0 : 1;
		
		
	}
	//Menu
	public void Manu()
	{
		
		
		Application.LoadLevel(0);
		GetComponent<AudioSource>().Play();
		AudioListener.volume=1;
		
	}
	//Play
	public void play()
	{   
		Mainpanel.SetActive(false);
		level_selection.SetActive(true);
		GetComponent<AudioSource>().Play();
		
		
	}
	//More Apps
	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Developer&hl=en");
		
		
	}
	public void Next()
	{

		// The counter is raised before the check, so from level 10 it becomes 11 and no scene
		// loads; scene 1 reads the new value.
		Levelselection.levelno ++;
		if(Levelselection.levelno <=10)
		{
			Application.LoadLevel(1);
			GetComponent<AudioSource>().Play();
			AudioListener.volume=1;
		}
		
	 
	}

	IEnumerator LoadingWait()
	{
		
		yield return new WaitForSeconds(4f);
		loading.SetActive(false);
		Mainpanel.SetActive(true);
		
	}
	public void Quityes()
	{
		
		Application.Quit();
		GetComponent<AudioSource>().Play();
	}
	public void QuitNO()
	{
		Quite.SetActive(false);
		GetComponent<AudioSource>().Play();
	}
	public void Back()
	{
		level_selection.SetActive(false);
		Mainpanel.SetActive(true);
		GetComponent<AudioSource>().Play();
	}
	public void Sound(){

		// Toggles between muted and full volume and swaps the button sprite; soundImages needs at
		// least two entries.
		if (volume == false) {
			sound_button.GetComponent<Image> ().sprite = soundImages [1];
			AudioListener.volume = 0;
			volume = true;
		} 
		else {
			AudioListener.volume = 1;
			sound_button.GetComponent<Image> ().sprite = soundImages [0];
			volume = false;
		}
	}
}
