using UnityEngine;

public class rockettrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision other)
	{
		// Only objects tagged "Fire" are removed; other collisions are ignored.
		if (other.collider.tag == "Fire") 
		{

			Destroy(other.gameObject);

		}
	}
}
