using UnityEngine;

/// <summary>
/// Pause screen of the rocket-launcher missions. DescriptionBox keeps it off during the briefing, and
/// MissionCompleteController calls Missioncomplete once every target is down.
/// </summary>
public class Pause : MonoBehaviour {

	public GameObject missionCompletePanel;

	public void Missioncomplete()
	{
		missionCompletePanel.SetActive(true);
	}
}
