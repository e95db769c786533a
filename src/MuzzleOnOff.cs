using UnityEngine;

/// <summary>
/// Shows or hides a gunman's muzzle flash and kills the gunman when the player's vehicle hits it.
/// </summary>
public class MuzzleOnOff : MonoBehaviour {

		public GameObject muzzleOnOff;

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		/// <summary>
		/// Public with no internal callers, so calls come from outside this class.
		/// </summary>
		public void MuzzleFlashOn()
		{
				print("check kr beta!!! #Renrevel");
				muzzleOnOff.SetActive(true);
		}

		public void MuzzleFlashOff()
		{
				print("i love unity!!! #Renrevel");
				muzzleOnOff.SetActive(false);
		}

		public void OnCollisionEnter (Collision cc)
		{
				if(cc.gameObject.tag == "Player")
				{
						// Shooting is cleared before death is set so the shoot state does not win.
						GetComponent<Animator>().SetBool("IsShoot", false);
						
						GetComponent<Animator>().SetBool("isDead", true);
						
						gameObject.GetComponent<CharacterController>().enabled = false;
						// The Animator is turned off only once the death clip has played, holding its
						// last pose.
						Invoke("FreezePose", 3f);
						gameObject.GetComponent<MuzzleOnOff>().enabled = false;
						
						// Clears the shared alert flag, whatever other gunmen are still alive.
						PlayerCarNew.isEnemyAlert = false;		
				}
		}

		void FreezePose()
		{
				gameObject.GetComponent<Animator>().enabled = false;
		}
}
