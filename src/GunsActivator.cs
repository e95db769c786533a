/*
 * Sets up the player's gun at scene start from the saved PlayerPrefs value gunnumber (default 1),
 * where 1 to 4 map to Gun1, Gun3, Gun5 and Gun7. For the chosen gun it shows the model and routes
 * the Fire button to that gun's Fire1.fireRocket. It also points the Controller's Fire.FirePos at
 * the gun's RocketCradle/Launcher01, which sets the muzzle for range prediction, and hands the
 * RocketCradle to the player's FirstPersonControl.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunsActivator : MonoBehaviour {

	public int GunNumber;
	
	public GameObject Gun1;
	public GameObject Gun3;
	public GameObject Gun5;
	public GameObject Gun7;
    public Button Fire;
    public GameObject player;
	// Use this for initialization
	void Start () {
		GunNumber = PlayerPrefs.GetInt ("gunnumber", 1);
       

		// Any other saved value shows no gun and wires nothing.
		if (GunNumber == 1) {

			Gun1.SetActive(true);
           if (Fire!=null)
           {
               // AddListener adds to any listeners set in the Inspector rather than replacing
               // them.
               Fire.onClick.AddListener(() => {
                  Gun1.GetComponent<Fire1>().fireRocket();
                   
               });
           }

			// Transform.Find returns null when the path is missing, so each gun needs a
			// RocketCradle/Launcher01 child.
			GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos= Gun1.transform.Find("RocketCradle/Launcher01");
			player.GetComponent<FirstPersonControl>().gunCredal=Gun1.transform.Find("RocketCradle");
		} else if (GunNumber == 2) {
			Gun3.SetActive(true);
            if (Fire!=null)
           {
               Fire.onClick.AddListener(() => {
                  Gun3.GetComponent<Fire1>().fireRocket();
                   
               });
           }
			
			GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos= Gun3.transform.Find("RocketCradle/Launcher01");
			player.GetComponent<FirstPersonControl>().gunCredal=Gun3.transform.Find("RocketCradle");
		}else if (GunNumber == 3) {
			Gun5.SetActive(true);
            if (Fire!=null)
           {
               Fire.onClick.AddListener(() => {
                  Gun5.GetComponent<Fire1>().fireRocket();
                   
               });
           }
			
			GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos= Gun5.transform.Find("RocketCradle/Launcher01");
			player.GetComponent<FirstPersonControl>().gunCredal=Gun5.transform.Find("RocketCradle");
		}else if (GunNumber == 4) {
			Gun7.SetActive(true);
            if (Fire!=null)
           {
               Fire.onClick.AddListener(() => {
                  Gun7.GetComponent<Fire1>().fireRocket();
                   
               });
           }
			
			GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos= Gun7.transform.Find("RocketCradle/Launcher01");
			player.GetComponent<FirstPersonControl>().gunCredal=Gun7.transform.Find("RocketCradle");
		}
	
	}

    public void fire()
    {
       
    }
}
