/*
 * Types the message entry chosen by MainMenu.levels_select into the attached Text letter by
 * letter, waiting one frame plus letterPause seconds between letters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Typetext : MonoBehaviour {
	public float letterPause;
	public AudioClip typeSound1;
	public AudioClip typeSound2;

	public string[] message;
	Text textComp;
	// Use this for initialization
	void Start () {
		textComp = GetComponent<Text> ();
		textComp.text = message[MainMenu.levels_select];
		textComp.text = "";
		StartCoroutine (TypeText ());
		
	}

	IEnumerator TypeText (){
		foreach (char letter in message[MainMenu.levels_select].ToCharArray()) {
			textComp.text += letter;
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}
	}

}
