using UnityEngine;
using UnityEngine.UI;

public class CountTarget : MonoBehaviour {
	public Text target;
	public static int count;
	public int total;
	// Use this for initialization
	void Start () {
		// count is static and outlives scene loads, so it is zeroed for each level.
		count = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		target.text = count + "/" + total;
	}

}
