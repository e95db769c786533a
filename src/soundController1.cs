using UnityEngine;

public class soundController1 : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		// Music defaults to on when the "music" key has never been saved.
		if(PlayerPrefs.GetInt("music",1)==1)
		    GetComponent<AudioSource>().Play();
		else
			GetComponent<AudioSource>().Stop();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
