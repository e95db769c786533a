/*
 * Shows a success or failure panel based on the saved Reward preference. Each close method hides
 * one panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class watchVideo : MonoBehaviour 
{
	public GameObject rewardedVideospanel;
	public GameObject successpanel;
	public GameObject failedpanel;

	void Start () 
	{
		successpanel.SetActive(false);
	}
	
	void Update () {
	
	}

	public void rewardedVideo()
	{
		// A Reward of 1 shows success and 2 shows failure. Any other value, including 0 when
		// unset, shows nothing.
		if(PlayerPrefs.GetInt("Reward")== 1)
		{
			successpanel.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Reward") == 2)
		{
			failedpanel.SetActive(true);
		}
			
	}

	public void closewatchVideopanel()
	{
		rewardedVideospanel.SetActive(false);
	}

	public void closesuccesspanel()
	{
		successpanel.SetActive(false);
	}

	public void closefailedpanel()
	{
		failedpanel.SetActive(false);
	}
		
}
