/*
 * Level and car selection menus. On start, the saved "count" hides that many lock images. Car
 * buttons store the choice in the static CarSelect and open level selection, while level buttons
 * hide the selector, show a loading panel and load scenes 2 to 11. The car list is a horizontal
 * scroll view stepped by arrow buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class levels : MonoBehaviour {
	public GameObject[] lockimages;
	public GameObject loading;
	public GameObject level_selection;
	public ScrollRect CarChanger;      
	public GameObject CarSelection;
	public static int CarSelect;

	// Use this for initialization
	void Start () {
		// Starts the car list at its leftmost position.
		CarChanger.horizontalScrollbar.value = 0;
		int count=PlayerPrefs.GetInt("count");
		Debug.LogError("After Player: "+count);

		// A count above lockimages.Length throws; a missing key gives 0 and keeps every lock
		// visible.
		for (int i =0; i<count; i++)
		{
			lockimages[i].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	//Level creation
	public void level1(){
		// Writing 0 when the value is already 0 makes the key exist without changing progress.
		if (PlayerPrefs.GetInt("count") == 0)
		{
			PlayerPrefs.SetInt("count", 0);
		}
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		// Level N loads build index N+1; for example, level1 loads scene 2 and level10 loads scene
		// 11.
		Application.LoadLevel(2);
		GetComponent<AudioSource>().Play();
	}
	public void level2(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel(3);
		GetComponent<AudioSource>().Play();
	}
	public void level3(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel(4);
		GetComponent<AudioSource>().Play();
	}
	public void level4(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel (5);
		GetComponent<AudioSource>().Play();
	}
	public void level5(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel (6);
		GetComponent<AudioSource>().Play();
	}
	public void level6(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel(7);
		GetComponent<AudioSource>().Play();
	}
	public void level7(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel (8);
		GetComponent<AudioSource>().Play();

	}
	public void level8(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel (9);
		GetComponent<AudioSource>().Play();

	}
	public void level9(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel (10);
		GetComponent<AudioSource>().Play();
	}
	public void level10(){
		level_selection.SetActive (false);
		loading.SetActive(true); 
		StartCoroutine (loading_panel());
		Application.LoadLevel (11);
		GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Hides the loading panel after 5 seconds of scaled time, as long as this component is still
	/// running.
	/// </summary>
	IEnumerator loading_panel()
	{
		yield return new WaitForSeconds(5f);
		loading.SetActive (false);
	}

	public void Car1()
	{
		// Each CarN stores N for other scenes to read, closes car selection, opens level selection
		// and removes the small top-left native ad through the AdsManager singleton.
		CarSelect = 1;
		CarSelection.SetActive(false);
		level_selection.SetActive(true);
		AdsManager.Instance.DestroyNativeSmallTopLeft ();
	}
	public void Car2()
	{
		CarSelect = 2;
		CarSelection.SetActive(false);
		level_selection.SetActive(true);
		AdsManager.Instance.DestroyNativeSmallTopLeft ();
	}
	public void Car3()
	{
		CarSelect = 3;
		CarSelection.SetActive(false);
		level_selection.SetActive(true);
		AdsManager.Instance.DestroyNativeSmallTopLeft ();
	}
	public void Car4()
	{
		CarSelect = 4;
		CarSelection.SetActive(false);
		level_selection.SetActive(true);
		AdsManager.Instance.DestroyNativeSmallTopLeft ();
	}
	public void Car5()
	{
		CarSelect = 5;
		CarSelection.SetActive(false);
		level_selection.SetActive(true);
		AdsManager.Instance.DestroyNativeSmallTopLeft ();
	}
	public void NextCar()
	{
		// Moves 0.2 along the scrollbar's 0-to-1 range, so five presses go from 0 to 1; the
		// scrollbar clamps values past the ends.
		CarChanger.horizontalScrollbar.value = CarChanger.horizontalScrollbar.value + 0.2f;
	}
	public void PreviousCar()
	{
		CarChanger.horizontalScrollbar.value = CarChanger.horizontalScrollbar.value - 0.2f;
	}
}
