/*
 * Counts down from 150 seconds and shows minutes:seconds. On reaching zero it freezes time and
 * shows the time-out object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	
	public Text Timertext;
	public float StartTime;

	public GameObject Laitime;


	// Use this for initialization
	void Start () {
		Time.timeScale=1;
			StartTime = 150;
       
	}
	
	// Update is called once per frame
	void Update () {
		StartTime = StartTime - Time.deltaTime;
		
		string minutes = ((int)StartTime / 60).ToString();
		// For example, 125.7 truncates to 125: 125/60 = 2 and 125%60 = 5, shown as "2:05".
		string seconds = ((int)StartTime % 60).ToString("00");
		Timertext.text = minutes + ":" + seconds;

		if (StartTime <= 0) {
			Debug.Log ("Time Out");
			Time.timeScale = 0;
			Laitime.SetActive(true);
		}
	}


}
