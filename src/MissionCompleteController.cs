/*
 * Watches a mission scene for completion and records progress. Start gathers the objects tagged
 * Enemy and, through InvokeRepeating, refreshes that list once a second; Update copies its length
 * into CurrentEnemies every frame. The mission counts as complete when the shared
 * CountTarget.count equals targetsNum. At that point the Pause component on this object is told
 * the mission is complete, the top-view camera is hidden, and the Unlockedmissions preference is
 * raised to one past the finished scene's number. Because the check sits in Update, these steps
 * repeat on every frame while the counts stay equal.
 */
using UnityEngine;

public class MissionCompleteController : MonoBehaviour {

	/// <summary>
	/// Compared by equality, so a count that jumps past this number without landing on it never
	/// completes the mission.
	/// </summary>
	public int targetsNum;
    public GameObject[] Enemies;
    /// <summary>
    /// Can lag the scene by up to one second, since Enemies is only refreshed by update_enemy.
    /// </summary>
    public int CurrentEnemies;
    public GameObject TopviewCam;
	private bool chk;
	// Use this for initialization
	void Start () {
        
        Enemies = GameObject.FindGameObjectsWithTag("Enemy");
        // The method is found by name, so renaming update_enemy stops the refresh.
        InvokeRepeating("update_enemy", 1.0f, 1.0f);

	}

    void update_enemy()
    {
        Enemies = GameObject.FindGameObjectsWithTag("Enemy");
    }
	// Update is called once per frame
	void Update () {
        CurrentEnemies = Enemies.Length;
		// CountTarget.count is read as a static field, so its value is set outside this object;
		// this comparison is the only completion trigger in this class.
		if (CountTarget.count == targetsNum)
        {
            // Requires a Pause component on this same GameObject; GetComponent and Missioncomplete
            // run again on each frame the condition holds.
            gameObject.GetComponent<Pause>().Missioncomplete();
            TopviewCam.SetActive(false);
            // Each branch maps rocketsSceneN to N+1 and writes only when the stored value is
            // lower, so progress never goes down. Example: finishing rocketsScene3 with 3 stored
            // writes 4, while with 6 stored nothing changes. A missing key reads as 0, so any
            // listed scene writes when nothing is stored. Scene names outside rocketsScene1 to
            // rocketsScene24 match no branch and leave the preference alone.
            if (Application.loadedLevelName == "rocketsScene1" && PlayerPrefs.GetInt("Unlockedmissions") < 2)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 2);
            }
            else if (Application.loadedLevelName == "rocketsScene2" && PlayerPrefs.GetInt("Unlockedmissions") < 3)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 3);
            }
            else if (Application.loadedLevelName == "rocketsScene3" && PlayerPrefs.GetInt("Unlockedmissions") < 4)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 4);
            }
            else if (Application.loadedLevelName == "rocketsScene4" && PlayerPrefs.GetInt("Unlockedmissions") < 5)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 5);
            }
            else if (Application.loadedLevelName == "rocketsScene5" && PlayerPrefs.GetInt("Unlockedmissions") < 6)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 6);
            }
            else if (Application.loadedLevelName == "rocketsScene6" && PlayerPrefs.GetInt("Unlockedmissions") < 7)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 7);
            }
            else if (Application.loadedLevelName == "rocketsScene7" && PlayerPrefs.GetInt("Unlockedmissions") < 8)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 8);
            }
            else if (Application.loadedLevelName == "rocketsScene8" && PlayerPrefs.GetInt("Unlockedmissions") < 9)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 9);
            }
            else if (Application.loadedLevelName == "rocketsScene9" && PlayerPrefs.GetInt("Unlockedmissions") < 10)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 10);
            }
            else if (Application.loadedLevelName == "rocketsScene10" && PlayerPrefs.GetInt("Unlockedmissions") < 11)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 11);
            }
            else if (Application.loadedLevelName == "rocketsScene11" && PlayerPrefs.GetInt("Unlockedmissions") < 12)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 12);
            }
            else if (Application.loadedLevelName == "rocketsScene12" && PlayerPrefs.GetInt("Unlockedmissions") < 13)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 13);
            }
            else if (Application.loadedLevelName == "rocketsScene13" && PlayerPrefs.GetInt("Unlockedmissions") < 14)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 14);
            }
            else if (Application.loadedLevelName == "rocketsScene14" && PlayerPrefs.GetInt("Unlockedmissions") < 15)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 15);
            }
            else if (Application.loadedLevelName == "rocketsScene15" && PlayerPrefs.GetInt("Unlockedmissions") < 16)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 16);
            }
            else if (Application.loadedLevelName == "rocketsScene16" && PlayerPrefs.GetInt("Unlockedmissions") < 17)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 17);
            }
            else if (Application.loadedLevelName == "rocketsScene17" && PlayerPrefs.GetInt("Unlockedmissions") < 18)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 18);
            }
            else if (Application.loadedLevelName == "rocketsScene18" && PlayerPrefs.GetInt("Unlockedmissions") < 19)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 19);
            }
            else if (Application.loadedLevelName == "rocketsScene19" && PlayerPrefs.GetInt("Unlockedmissions") < 20)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 20);
            }
            else if (Application.loadedLevelName == "rocketsScene20" && PlayerPrefs.GetInt("Unlockedmissions") < 21)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 21);
            }
            else if (Application.loadedLevelName == "rocketsScene21" && PlayerPrefs.GetInt("Unlockedmissions") < 22)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 22);
            }
            else if (Application.loadedLevelName == "rocketsScene22" && PlayerPrefs.GetInt("Unlockedmissions") < 23)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 23);
            }
            else if (Application.loadedLevelName == "rocketsScene23" && PlayerPrefs.GetInt("Unlockedmissions") < 24)
            {
                PlayerPrefs.SetInt("Unlockedmissions", 24);
            }
            else if (Application.loadedLevelName == "rocketsScene24" && PlayerPrefs.GetInt("Unlockedmissions") < 25)
            {
                // The highest listed scene raises the value to 25.
                PlayerPrefs.SetInt("Unlockedmissions", 25);
            }
            chk = true;
		}
	}
}
