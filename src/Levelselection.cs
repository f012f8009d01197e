/*
 * Level-select screen. On start it hides one lock image for each level unlocked, using the saved
 * "count". Each button records the chosen level in the static levelno before loading scene 1,
 * where other scripts read it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelselection : MonoBehaviour {
	public GameObject level_selection;
	public static int levelno;
	public GameObject[] lockImages;

	// Use this for initialization
	void Start () {
		Time.timeScale=1;

		// A missing key gives 0, so nothing unlocks; count must not exceed lockImages.Length or
		// the indexing throws.
		int count=PlayerPrefs.GetInt("count");

		for(int i=0;i<count;i++)
		{
			lockImages[i].SetActive(false);

		}
		
	}
	
	// Update is called once per frame
	void Update () {



	}

	public void level_1()
	{
		// Choosing level 1 resets saved progress to zero unlocked levels.
		PlayerPrefs.SetInt("count",0);
		Application.LoadLevel(1);
		// levelno is static, so it survives the scene load started above.
		levelno =1;
		GetComponent<AudioSource>().Play();
	}
	public void level_2()
	{
		Application.LoadLevel(1);
		levelno = 2;
		GetComponent<AudioSource>().Play();
	}
	public void level_3()
	{
		Application.LoadLevel(1);
		levelno = 3;
		GetComponent<AudioSource>().Play();
	}
	public void level_4()
	{
		Application.LoadLevel(1);
		levelno = 4;
		GetComponent<AudioSource>().Play();
	}
	public void level_5()
	{
		Application.LoadLevel(1);
		levelno = 5;
		GetComponent<AudioSource>().Play();
	}
	public void level_6()
	{
		Application.LoadLevel(1);
		levelno = 6;
		GetComponent<AudioSource>().Play();
	}
	public void level_7()
	{
		Application.LoadLevel(1);
		levelno = 7;
		GetComponent<AudioSource>().Play();
	}
	public void level_8()
	{
		Application.LoadLevel(1);
		levelno = 8;
		GetComponent<AudioSource>().Play();
	}
	public void level_9()
	{
		Application.LoadLevel(1);
		levelno = 9;
		GetComponent<AudioSource>().Play();
	}
	public void level_10()
	{
		Application.LoadLevel(1);
		levelno = 10;
		GetComponent<AudioSource>().Play();
	}
}
