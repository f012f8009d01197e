/*
 * In the gameplay scene, this enables the level and task objects that match the level number
 * chosen on the selection screen, then hides the task object after 3 seconds. The number is copied
 * from the static Levelselection.levelno when the component is created, so it must be set before
 * this scene loads.
 */
using UnityEngine;
using System.Collections;
public class levelactive : MonoBehaviour {
	public GameObject Level1;
	public GameObject Task1;
	
	public GameObject Level2;
	public GameObject Task2;

	public GameObject Level3;
	public GameObject Task3;
	
	public GameObject Level4;
	public GameObject Task4;
	
	public GameObject Level5;
	public GameObject Task5;

	public GameObject Level6;
	public GameObject Task6;
	
	public GameObject Level7;
	public GameObject Task7;
	
	public GameObject Level8;
	public GameObject Task8;
	
	public GameObject Level9;
	public GameObject Task9;
	
	public GameObject Level10;
	public GameObject Task10;
	

	/// <summary>
	/// This field initializer reads the value once per instance, so later changes to
	/// Levelselection.levelno are not seen; 0 or values above 10 activate nothing.
	/// </summary>
	int levelno =  Levelselection.levelno;
	// Use this for initialization
	void Start () {
		LevelSelection();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each branch is independent, and only the one equal to levelno runs; every Level and Task
	/// object it references must be assigned or SetActive throws.
	/// </summary>
	public void LevelSelection(){
		if(levelno==1)
		{
			Level1.SetActive(true);
			Task1.SetActive(true);


			StartCoroutine (TaskDisable());
		}
		if(levelno==2)
		{
			Level2.SetActive(true);
			Task2.SetActive(true);

			StartCoroutine (TaskDisable2());
		}
		if(levelno==3)
		{
			Level3.SetActive(true);
			Task3.SetActive(true);

			StartCoroutine (TaskDisable3());
		}
		if(levelno==4)
		{
			Level4.SetActive(true);
			Task4.SetActive(true);
			StartCoroutine (TaskDisable4());
		}
		if(levelno==5)
		{
			Level5.SetActive(true);
			Task5.SetActive(true);
			StartCoroutine (TaskDisable5());
		}
		if(levelno==6)
		{
			Level6.SetActive(true);
			Task6.SetActive(true);
			StartCoroutine (TaskDisable6());
		}
		if(levelno==7)
		{
			Level7.SetActive(true);
			Task7.SetActive(true);
			StartCoroutine (TaskDisable7());
		}
		if(levelno==8)
		{
			Level8.SetActive(true);
			Task8.SetActive(true);
			StartCoroutine (TaskDisable8());
		}
		if(levelno==9)
		{
			Level9.SetActive(true);
			Task9.SetActive(true);
			StartCoroutine (TaskDisable9());
		}
		if(levelno==10)
		{
			Level10.SetActive(true);
			Task10.SetActive(true);
			StartCoroutine (TaskDisable10());
		}

	}

	/// <summary>
	/// Runs for level 1 and hides both Task1 and Task2 after 3 seconds of scaled time.
	/// </summary>
	IEnumerator TaskDisable()
	{

		yield return new WaitForSeconds(3f);
		Task1.SetActive(false);
		Task2.SetActive(false);
	}

	/// <summary>
	/// The remaining coroutines each hide only their own task object after 3 scaled seconds; a time
	/// scale of 0 would hold them.
	/// </summary>
	IEnumerator TaskDisable2()
	{
		yield return new WaitForSeconds(3f);
		Task2.SetActive(false);
	}

	IEnumerator TaskDisable3()
	{
		yield return new WaitForSeconds(3f);
		Task3.SetActive(false);
	}

	IEnumerator TaskDisable4()
	{
		yield return new WaitForSeconds(3f);
		Task4.SetActive(false);
	}

	IEnumerator TaskDisable5()
	{
		yield return new WaitForSeconds(3f);
		Task5.SetActive(false);
	}

	IEnumerator TaskDisable6()
	{
		yield return new WaitForSeconds(3f);
		Task6.SetActive(false);
	}

	IEnumerator TaskDisable7()
	{
		yield return new WaitForSeconds(3f);
		Task7.SetActive(false);
	}

	IEnumerator TaskDisable8()
	{
		yield return new WaitForSeconds(3f);
		Task8.SetActive(false);
	}

	IEnumerator TaskDisable9()
	{
		yield return new WaitForSeconds(3f);
		Task9.SetActive(false);
	}

	IEnumerator TaskDisable10()
	{
		yield return new WaitForSeconds(3f);
		Task10.SetActive(false);
	}
}
