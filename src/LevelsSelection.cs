/*
 * Runs in the gameplay scene. It hides all ten level objects, then activates the one matching the
 * level number copied from Levels.levelno, so every level's content lives in one scene and is
 * switched on by number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelsSelection : MonoBehaviour {

	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	/// <summary>
	/// Copied once when the component is created, so later changes to Levels.levelno within this
	/// scene are not seen here.
	/// </summary>
	int levelno = Levels.levelno;



	// Use this for initialization
	void Start () {

		LevelSelection ();

	}

	// Update is called once per frame
	void Update () {

	}
	public void LevelSelection()
	{
		// Turning every level off first leaves at most one active afterwards; if levelno is
		// outside 1 to 10, all ten stay hidden.
		Level1.SetActive (false);
		Level2.SetActive (false);
		Level3.SetActive (false);
		Level4.SetActive (false);
		Level5.SetActive (false);
		Level6.SetActive (false);
		Level7.SetActive (false);
		Level8.SetActive (false);
		Level9.SetActive (false);
		Level10.SetActive (false);

		if (levelno == 1) 
		{
			Level1.SetActive (true);
				Debug.Log ("Level-1");
		}
		if (levelno == 2) 
		{
			Level2.SetActive (true);
				Debug.Log ("Level-2");
		}
		if (levelno == 3) 
		{
			Level3.SetActive (true);
				Debug.Log ("Level-3");
		}
		if (levelno == 4) 
		{
			Level4.SetActive (true);
				Debug.Log ("Level-4");
		}
		if (levelno == 5) 
		{
			Level5.SetActive (true);
				Debug.Log ("Level-5");
		}
		if (levelno == 6) 
		{
			Level6.SetActive (true);
				Debug.Log ("Level-6");
		}
		if (levelno == 7) 
		{
			Level7.SetActive (true);
				Debug.Log ("Level-7");
		}
		if (levelno == 8) 
		{
			Level8.SetActive (true);
				Debug.Log ("Level-8");
		}
		if (levelno == 9) 
		{
			Level9.SetActive (true);
				Debug.Log ("Level-9");
		}
		if (levelno == 10) 
		{
			Level10.SetActive (true);
				Debug.Log ("Level-10");
		}

	}
	}
