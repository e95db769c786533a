/*
 * Drives the main menu. UI buttons pass an int, cast to Buttons, that switches panels, opens store
 * pages, quits, or saves sound and music choices in PlayerPrefs. Update applies the saved sound
 * setting each frame, opens the level panel after "Next" in gameplay, and enables level buttons up
 * to the saved unlock count. levels_selection stores the chosen level in a static field that
 * GameController reads once the GamePlay scene has loaded.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    public enum Buttons { NONE, PLAY, BACKLEVELS, LIKEUS, SHAREUS, RATEUS, QUIT, YES, NO, SOUNDON, SOUNDOFF, MUSICON, MUSICOFF };
    public Buttons btnType;
    public GameObject[] panels;
    public GameObject[] sound;
    public GameObject[] music;
    public static MainMenu instance;
    public static int levels_select;
    public UnityEngine.UI.Button[] levelsAll;
    public GameObject levelsAllForUnlock;
    public void AllFunctions(int param)
    {
        // The int must follow the enum order: 6 gives QUIT and 1 gives PLAY. A value with no
        // matching case does nothing.
        btnType = (Buttons)param;
        btnfunctions();
    }
	public void btnfunctions()
	{
		switch(btnType)
		{
		case Buttons.PLAY:
			closeAllPanels();
			panels[1].SetActive(true);
			break;
		case Buttons.BACKLEVELS:
			closeAllPanels();
			panels[0].SetActive(true);
			break;
		case Buttons.LIKEUS:
			Application.OpenURL ("https://social.example/studio-page");
			break;
		case Buttons.RATEUS:
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
			break;
		case Buttons.QUIT:
            closeAllPanels();
            panels[2].SetActive(true);
			break;
		case Buttons.YES:
			Application.Quit ();
			break;
		case Buttons.NO:
            closeAllPanels();
            panels[0].SetActive(true);
			break;
		case Buttons.SOUNDON:
			PlayerPrefs.SetInt(("sound"),1);
			break;
		case Buttons.SOUNDOFF:
			PlayerPrefs.SetInt(("sound"),2);
			break;
		case Buttons.MUSICON:
			PlayerPrefs.SetInt(("music"),1);
			break;
		case Buttons.MUSICOFF:
			PlayerPrefs.SetInt(("music"),2);
			break;
		case Buttons.SHAREUS:
			break;
			
		}	
	}

    void Awake()
    {
        instance = this;
    }
	void Start () {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AdsManager.Instance.showBanner();
        // Reset to the first level each time the menu scene starts.
        levels_select = 0;
        
	}
	
	void Update () {

		// An unset key reads 0 and is handled like 1 (Sound On), with audio playing. Only 2 (Sound
		// Off) pauses the listener.
		if (PlayerPrefs.GetInt (("sound")) == 0) 
		{
			AudioListener.pause = false;
			sound [0].SetActive (true);
			sound [1].SetActive (false);
		} 
		else if (PlayerPrefs.GetInt (("sound")) == 2) 
		{
			AudioListener.pause = true;
			sound [0].SetActive (false);
			sound [1].SetActive (true);
		} 
		else if(PlayerPrefs.GetInt (("sound")) == 1)
		{
			AudioListener.pause = false;
			sound [0].SetActive (true);
			sound [1].SetActive (false);
		}
        if(GameController.fornext)
        {
            closeAllPanels();
            panels[1].SetActive(true);
            GameController.fornext = false; 
        }

        // The bound is inclusive. A saved value of 2 enables buttons 0, 1 and 2, and an unset key
        // (0) still enables the first, so levelsAllForUnlock needs more children than the saved
        // value.
        for (int p = 0; p <= (PlayerPrefs.GetInt("LevelsUnlock")); p++)
        {
            levelsAllForUnlock.transform.GetChild(p).GetComponent<UnityEngine.UI.Button>().interactable = true;
            print("show me levels number #dev : " + PlayerPrefs.GetInt("LevelsUnlock"));
        }
	}
	 
	public void closeAllPanels()
    {
        foreach(GameObject p in panels)
        {
            p.SetActive(false); 
        }
    }
    public void levels_selection(int pass)
    {
        AdsManager.Instance.ShowInterstitail();
        levels_select = pass;
        closeAllPanels();
        // panels[3] is shown just before the GamePlay scene load begins.
        panels[3].SetActive(true);
        Application.LoadLevel("GamePlay");
      
    }
}
