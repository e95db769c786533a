/*
 * Fires rocket volleys automatically from whichever of four gun models is active. Start reads the
 * saved gun choice from the PlayerPrefs key gunnumber (default 1), shows that gun and schedules
 * AutoFiring to repeat. Each AutoFiring call spawns one Rocket at every fire point of the active
 * gun, pushes it forward with Power and destroys it after 16 seconds. ChangeGuns switches the
 * active gun at runtime, which also changes the fire-point array that later volleys use.
 */
using UnityEngine;

public class AutoFire : MonoBehaviour {
	
	float t;
	public Transform[] FirePosGun1;
	public Transform[] FirePosGun2;
	public Transform[] FirePosGun3;
	public Transform[] FirePosGun4;

	public GameObject Gun1;
	public GameObject Gun2;
	public GameObject Gun3;
	public GameObject Gun4;
	
	
	/// <summary>
	/// Values 1 to 4 select a gun; any other value shows no gun and makes AutoFiring fire nothing.
	/// </summary>
	public int ActiveGunNumber;

	

	public GameObject Rocket;
	public float Power=1650f;

	/// <summary>
	/// Range limits only the Inspector slider; values set from code are not clamped.
	/// </summary>
	[Range(8f,15f)]
	public int min_fireTime=8;

	[Range(10f,20f)]
	public int max_fireTime=10;

	// Use this for initialization
	void Start () {

		ActiveGunNumber = PlayerPrefs.GetInt ("gunnumber", 1);
		
		if (ActiveGunNumber == 1) {
			Gun1.SetActive(true);
		} else if (ActiveGunNumber == 2) {
			Gun2.SetActive(true);
		}else if (ActiveGunNumber == 3) {
			Gun3.SetActive(true);
		}else if (ActiveGunNumber == 4) {
			Gun4.SetActive(true);
		}
		
		// First volley after min_fireTime seconds, then one every interval drawn once from
		// min_fireTime to max_fireTime.
		InvokeRepeating ("AutoFiring", min_fireTime, Random.Range ((float)min_fireTime, max_fireTime));
	}

	void AutoFiring(){

				if (ActiveGunNumber == 1) {
						for (int i=0; i<FirePosGun1.Length; i++) {

								GameObject clone = Instantiate (Rocket, FirePosGun1 [i].position, FirePosGun1 [i].rotation) as GameObject;
								// AddForce in the default Force mode applies Power over one
								// physics step, so the launch speed depends on the rigidbody's
								// mass and the fixed timestep.
								clone.GetComponent<Rigidbody> ().AddForce (clone.transform.forward * Power);
								t = Time.time;

								// Removal is scheduled 16 seconds after launch, and anything that
								// destroys the clone sooner is unaffected.
								Destroy (clone, 16f);
						}
				} else if (ActiveGunNumber == 2) {
						for (int i=0; i<FirePosGun2.Length; i++) {
								
								GameObject clone = Instantiate (Rocket, FirePosGun2 [i].position, FirePosGun2 [i].rotation) as GameObject;
								clone.GetComponent<Rigidbody> ().AddForce (clone.transform.forward * Power);
								t = Time.time;
								
								Destroy (clone, 16f);
						}
				} else if (ActiveGunNumber == 3) {
						for (int i=0; i<FirePosGun3.Length; i++) {
								
								GameObject clone = Instantiate (Rocket, FirePosGun3 [i].position, FirePosGun3 [i].rotation) as GameObject;
								clone.GetComponent<Rigidbody> ().AddForce (clone.transform.forward * Power);
								t = Time.time;
								
								Destroy (clone, 16f);
						}
				} else if (ActiveGunNumber == 4) {
						for (int i=0; i<FirePosGun4.Length; i++) {
								
								GameObject clone = Instantiate (Rocket, FirePosGun4 [i].position, FirePosGun4 [i].rotation) as GameObject;
								clone.GetComponent<Rigidbody> ().AddForce (clone.transform.forward * Power);
								t = Time.time;
								
								Destroy (clone, 16f);
						}
				}

	 }

	public void ChangeGuns (int x) {
		// All four guns are hidden first, so at most one stays visible afterwards, and none for x
		// outside 1 to 4.
		Gun1.SetActive (false);
		Gun2.SetActive (false);
		Gun3.SetActive (false);
		Gun4.SetActive (false);

		// The new choice is not written back to PlayerPrefs, so the next Start uses the saved
		// value again.
		ActiveGunNumber = x;


		if (ActiveGunNumber == 1) {
			Gun1.SetActive(true);
		} else if (ActiveGunNumber == 2) {
			Gun2.SetActive(true);
		}else if (ActiveGunNumber == 3) {
			Gun3.SetActive(true);
		}else if (ActiveGunNumber == 4) {
			Gun4.SetActive(true);
		}
	}

}
