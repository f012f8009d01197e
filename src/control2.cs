using UnityEngine;

public class control2 : MonoBehaviour {
	public GameObject stone;
	public GameObject taskcom;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hitting an "hhh" object hides the stone, shows the task-complete panel and freezes time.
	/// </summary>
	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "hhh") {
			stone.SetActive(false);
			Debug.Log("good work");
			taskcom.SetActive(true);
			Time.timeScale =0;
		}
		else{
		}
	}
}
