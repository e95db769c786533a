/*
 * Types text into a child Text one character every characterRate seconds, then reveals button;
 * GotIt asks the GameController to run StartGame after one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextScript : MonoBehaviour
{

	public Text textComponent;
	public GameObject button;
	private int index;

	public string text = string.Empty;
	public float characterRate = 0.3f;

	void Start ()
	{
		textComponent = GetComponentInChildren<Text>();
		// Scales the font with screen width: 30 at 1280 pixels wide, 15 at 640.
		textComponent.fontSize = (int)(30 * Screen.width / 1280f);
		textComponent.text = string.Empty;
		InvokeRepeating("UpdateText", 0, characterRate);
	}

	void UpdateText()
	{
		textComponent.text += text.Substring(index, 1);
		index++;
		if (index >= text.Length)
		{
			button.SetActive(true);
			CancelInvoke("UpdateText");
		}
	}

	public void GotIt()
	{
		GameObject.FindObjectOfType<GameController>().Invoke("StartGame", 1);
	}
}
