using UnityEngine;

public class moveFromPlayer : MonoBehaviour {

	public Transform target;
	public float speed = 10f;//change value on inspector
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Units per second scaled by frame time, so it stops while timeScale is 0.
		float step = speed * Time.deltaTime;

		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
					
	}
}
