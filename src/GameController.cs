/*
 * Runs one gameplay scene. On start it enables the level, the vehicle spawn point and the enemy
 * set whose child index matches the level chosen in the main menu, then moves the vehicle to that
 * spawn point. Buttons call AllFuntions with a string that switches panels, pauses or resumes
 * through Time.timeScale, reloads the scene, returns to the menu or cycles the steering input in
 * RCC_Settings. The static fornext and instance fields carry state across scenes and to other
 * scripts.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
    public GameObject[] panels;
    public GameObject panel_effect;
    public GameObject upBtn, downBtn, fireBtn, targetSet_Btn, slider_forLoading,Levels_All,vehicles_Pos,vehicle,enemies_targets;
    public UnityEngine.UI.Slider healthBar;
    /// <summary>
    /// Static, so it survives the scene load. "Next" sets it, and MainMenu.Update reads it, opens
    /// the menu's panels[1] and clears it.
    /// </summary>
    public static bool fornext;
    public RuntimeAnimatorController[] CameraStartAnimations;
    public GameObject CameraStart;
    public GameObject rccmainCamera;
    /// <summary>
    /// Set in Awake so that other scripts, such as HideAfterLoading, can reach this controller's
    /// panels.
    /// </summary>
    public static GameController instance;


    void Awake()
    {
        instance = this;
    }
	void Start () {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AdsManager.Instance.hideBanner();
        // MainMenu.levels_select is one index into CameraStartAnimations and into the children of
        // Levels_All, vehicles_Pos and enemies_targets. These must be listed in the same level
        // order, and each must hold at least levels_select + 1 entries.
        CameraStart.GetComponent<Animator>().runtimeAnimatorController = CameraStartAnimations[MainMenu.levels_select];
        fornext = false;
        Levels_All.transform.GetChild(MainMenu.levels_select).gameObject.SetActive(true);
        vehicles_Pos.transform.GetChild(MainMenu.levels_select).gameObject.SetActive(true);
        vehicle.transform.position = vehicles_Pos.transform.GetChild(MainMenu.levels_select).transform.position;
        vehicle.transform.rotation = vehicles_Pos.transform.GetChild(MainMenu.levels_select).transform.rotation;
        enemies_targets.transform.GetChild(MainMenu.levels_select).gameObject.SetActive(true);
	}
	void Update () {
	}
    /// <summary>
    /// Started by the briefing's "Got it" button (TextScript.GotIt) through Invoke; it closes the
    /// briefing and shows the driving controls as "skip" does.
    /// </summary>
    public void StartGame()
    {
        AllFuntions("skip");
    }
    public void closeAllPanels()
    {
        foreach(GameObject p in panels)
        {
            p.SetActive(false); 
        }
    }
    public void AllFuntions(string param)
    {
        switch (param)
        {
            case "pause":
                AdsManager.Instance.showBanner();
                AdsManager.Instance.showUnityAdmob();
                PlayerCarNew.instance.minimapCanvas.SetActive(false);
                // The game is slowed almost to a stop rather than set to zero. Every case that
                // leaves the scene sets the scale back to 1 first, because loading a scene does
                // not reset Time.timeScale.
                Time.timeScale = 0.0001f;
                closeAllPanels();
                 panels[2].SetActive(true);
                break;
            case "resume":
                AdsManager.Instance.hideBanner();
                PlayerCarNew.instance.minimapCanvas.SetActive(true);
                Time.timeScale = 1f;
                closeAllPanels();
                 panels[0].SetActive(true);
                break;
            case "home":
                Time.timeScale = 1f;
                Application.LoadLevel("MainMenu");
              
                break;
            case "Next":
                Time.timeScale = 1f;
                fornext = true;
                Application.LoadLevel("MainMenu");
                break;
            case "restart":
                Time.timeScale = 1f;
                // Reloads the current scene by its build index.
                Application.LoadLevel(Application.loadedLevel);
           
                break;
            case "skip":
                closeAllPanels();
                panels[0].SetActive(true);
                break;
            case "controlSwitch":
                // Each press moves through three states. Both fields start true, so the first
                // press falls to the else branch and turns both off. Later presses give the
                // steering wheel, then the accelerometer (issteering stays true), then both off
                // again.
                if (!issteering && !isaccelometer)
                {
                    issteering = true;
                    RCC_Settings.Instance.useSteeringWheelForSteering = true;
                    RCC_Settings.Instance.useAccelerometerForSteering = false;

                }
                else if(issteering && !isaccelometer)
                {
                    isaccelometer = true;
                    RCC_Settings.Instance.useSteeringWheelForSteering = false;
                    RCC_Settings.Instance.useAccelerometerForSteering = true;
                }else
                {
                   
                    
                    issteering = false;
                    isaccelometer = false;
                   
                    RCC_Settings.Instance.useSteeringWheelForSteering = false;
                    RCC_Settings.Instance.useAccelerometerForSteering = false;
                }
                break;
        }
    } 
    public bool issteering=true, isaccelometer=true;
}
