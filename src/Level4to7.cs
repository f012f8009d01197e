/*
 * When a collider tagged "Pick" enters this trigger, the four sea animals appear after two seconds
 * and the pick-up object is hidden. Start first hides the animals and shows the pick-up object.
 */
using UnityEngine;
using System.Collections;

public class Level4to7 : MonoBehaviour {
	public GameObject seaanimal1;
	public GameObject seaanimal2;
	public GameObject seaanimal3;
	public GameObject seaanimal4;
	public GameObject pickanimals;


	void Start () {
		
		seaanimal1.SetActive (false);
		seaanimal2.SetActive (false);
		seaanimal3.SetActive (false);
		seaanimal4.SetActive (false);
		pickanimals.SetActive (true);

	}
	
	void Update () {
		
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Pick") {
			// Both coroutines wait the same 2 seconds, and a repeat trigger starts another pair.
			StartCoroutine(sea ());
			StartCoroutine (animalspick ());
		}
	}
	
	IEnumerator sea(){
		yield return new WaitForSeconds (2);
		seaanimal1.SetActive (true);
		seaanimal2.SetActive (true);
		seaanimal3.SetActive (true);
		seaanimal4.SetActive (true);
	}
	IEnumerator animalspick(){
		yield return new WaitForSeconds (2);
		pickanimals.SetActive (false);
	}
}
