/*
 * When a "Finish"-tagged collider enters the trigger, the four hidden sea animals appear after 2
 * seconds. The level-complete object appears after 6 seconds, and time is then frozen.
 */
using UnityEngine;
using System.Collections;

public class level_1 : MonoBehaviour {
	public GameObject seaanimal1;
	public GameObject seaanimal2;
	public GameObject seaanimal3;
	public GameObject seaanimal4;
	public GameObject level_complete;


	void Start () {

		seaanimal1.SetActive (false);
		seaanimal2.SetActive (false);
		seaanimal3.SetActive (false);
		seaanimal4.SetActive (false);


}
	
	void Update () {

	}
	
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Finish") {
			StartCoroutine(sea ());
		StartCoroutine (completelevel());
		}
	}

	IEnumerator sea(){
		yield return new WaitForSeconds (2);
		seaanimal1.SetActive (true);
		seaanimal2.SetActive (true);
		seaanimal3.SetActive (true);
		seaanimal4.SetActive (true);
	}
	IEnumerator completelevel(){
		// WaitForSeconds uses scaled time, so a pause before this point delays the completion
		// screen.
		yield return new WaitForSeconds (6);
		level_complete.SetActive (true);
		Time.timeScale = 0;

	}
}
