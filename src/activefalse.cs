using UnityEngine;

public class activefalse : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Deactivates the object and then stops its Animator, so it stays frozen if reactivated.
	/// </summary>
	public void SetFalse(){


		gameObject.SetActive (false);
		GetComponent<Animator> ().enabled = false;
	
				}
}
