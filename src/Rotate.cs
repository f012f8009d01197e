/*
 * Spins the object around Y by speed degrees each frame, so the rate depends on frame rate.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	public float speed = 5;
	
	void Start () {
		
	}
	
	void Update () {

		transform.Rotate (0,-speed, 0);
	}
}
