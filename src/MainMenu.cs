/*
 * Main menu handlers. Start keeps the loading screen up for five seconds before showing the main
 * panel, and Escape opens the exit prompt. The buttons switch between the main and level selection
 * panels, toggle the global volume and play a click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

	public GameObject levelSelectionPanel;
	public GameObject MainPanel;
	public GameObject Loading;
	public GameObject Exit;
	public GameObject Soundf;
	public GameObject Soundn;


	// Use this for initialization
	void Start () {
		StartCoroutine (LoadingScr ());
	}

	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so repeated calls just keep the prompt
		// active.
		if(Input.GetKey(KeyCode.Escape))
		{
			Exit.SetActive (true);
		}

	}
	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Placeholder+Developer");

	}
	public void Play()
	{


		levelSelectionPanel.SetActive(true);
		MainPanel.SetActive(false);
		GetComponent<AudioSource>().Play();
	}

	public void menu()
	{
		Time.timeScale = 1;
		Application.LoadLevel (0);
		GetComponent<AudioSource>().Play();
	}

	public void Yes()
	{
		Application.Quit ();
		GetComponent<AudioSource>().Play();
	}

	public void No()
	{
		Exit.SetActive (false);
		GetComponent<AudioSource>().Play();
	}

	public void SoundOn()
	{
		// SoundOn mutes all audio by zeroing the global volume and shows Soundf; SoundOff restores
		// volume 1 and shows Soundn.
		AudioListener.volume = 0;
		Soundf.SetActive (true);
		Soundn.SetActive (false);
		GetComponent<AudioSource>().Play();
	}
	public void SoundOff()
	{
		AudioListener.volume = 1;
		Soundn.SetActive (true);
		Soundf.SetActive (false);
		GetComponent<AudioSource>().Play();
	}

	public void back()
	{
		MainPanel.SetActive(true);
		levelSelectionPanel.SetActive (false);
		GetComponent<AudioSource>().Play();

	}
	IEnumerator LoadingScr()
	{
		// Waits in scaled time, so it only finishes if Time.timeScale is not 0 when the scene
		// starts.
		yield return new WaitForSeconds (5);
		Loading.SetActive (false);
		MainPanel.SetActive (true);

	}
}
