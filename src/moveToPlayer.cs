using UnityEngine;

public class moveToPlayer : MonoBehaviour {

	public Transform target;
	public float speed = 10f;//change value on inspector

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
			// At speed 10 and 60 frames per second this gives about 0.17 units.
			float step = speed * Time.deltaTime;//this line control the time step according to the speed

			// MoveTowards stops exactly on the target instead of passing it.
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);
	}
}
