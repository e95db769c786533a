/*
 * Holds the level in a briefing state until the description panel is dismissed. Start disables
 * every rocketLauncherProject script and hides the enemies, map and extra buttons. It also turns
 * off Pause, Fire and MissionCompleteController on this object. descriptionBox reverses each of
 * those steps and hides desPanel, which starts play.
 */
using UnityEngine;
using UnityEngine.UI;

public class DescriptionBox : MonoBehaviour {

    public GameObject desPanel;
    public GameObject[] rocketlaunch;
    public GameObject[] enemy;
    public GameObject map;
    public GameObject extra_buttons;

    int i;
	// Use this for initialization
	void Start () {
        Debug.Log(rocketlaunch.Length);
        for (i = 0; i < rocketlaunch.Length; i++)
        {
            rocketlaunch[i].GetComponent<rocketLauncherProject>().enabled = false;
            
        }

        for (i = 0; i < enemy.Length; i++)
        {
            enemy[i].SetActive(false);
            
        }
        extra_buttons.SetActive(false);
        map.SetActive(false);
        // Pause, Fire and MissionCompleteController must sit on this same GameObject, or these
        // lines throw.
        gameObject.GetComponent<Pause>().enabled = false;
        gameObject.GetComponent<Fire>().enabled = false;
        gameObject.GetComponent<MissionCompleteController>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Calling this again is harmless, because every step only sets the same states once more.
    /// </summary>
    public void descriptionBox()
    {

        for (i = 0; i < rocketlaunch.Length; i++)
        {
            rocketlaunch[i].GetComponent<rocketLauncherProject>().enabled = true;

        }

        for (i = 0; i < enemy.Length; i++)
        {
            enemy[i].SetActive(true);
            
        }

        extra_buttons.SetActive(true); 
        desPanel.SetActive(false);
        map.SetActive(true); ;
        gameObject.GetComponent<Pause>().enabled = true;
        gameObject.GetComponent<Fire>().enabled = true;
        gameObject.GetComponent<MissionCompleteController>().enabled = true;

    }
}
