/*
 * Plays the attached AudioSource on Awake unless the saved sound preference is not 1.
 */
using UnityEngine;

public class soundController : MonoBehaviour 
{
	void Awake () {

		if(PlayerPrefs.GetInt("sound",1)==1)
		    GetComponent<AudioSource>().Play();
		else
			GetComponent<AudioSource>().Stop();
	
	}
	
	void Update () {
	
	}
}
