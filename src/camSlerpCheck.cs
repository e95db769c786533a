using UnityEngine;

public class camSlerpCheck : MonoBehaviour {

	public Transform sunrise;
	public Transform sunset;
	private float startTime;
	public float journeyTime = 1.0F;

	// Use this for initialization
	void Start () {
		// Records the start time; Update does nothing with it.
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
