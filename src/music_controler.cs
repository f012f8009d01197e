using UnityEngine;

public class music_controler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Pauses all audio while this object is active and resumes it when disabled.
	/// </summary>
	public void OnEnable()
	{
		AudioListener.pause = true;
	}

	public void OnDisable()
	{
		AudioListener.pause = false;
	}
}
