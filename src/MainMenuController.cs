/*
 * Runs the main menu screen: UI buttons call its public methods to start play, show help, settings
 * and a quit dialog, toggle sound and music, and open store pages. Settings live in PlayerPrefs
 * under cash, sound and music. The sound and music flags read as 1 for on and 0 for off, and
 * default to on. Awake seeds cash and sets the button sprites from the stored flags, and Update
 * turns the Escape key and other key presses into dialog changes. The Quit flag mirrors whether
 * the quit dialog is showing, so every path that shows or hides that dialog also sets it.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {


	public GameObject quitdialog;
	public GameObject Menu;
	bool Quit;
	public Button soundButton;
	public Sprite S_on,S_off;
    public AudioClip click;
	//help
	public GameObject HelpScreen;
	//end


	//extra options
	public GameObject setting_dialogue;
	public Button MusicButton;
	public Sprite Music_on,Music_off;
	public static bool isShowAd = true;
	public Text DollarText;
	//end extra options
	void Awake(){
		if (PlayerPrefs.HasKey ("cash")) {
		} else {
						// Writes cash as 0 on first run, so later reads and the text below find
						// the key.
						PlayerPrefs.SetInt ("cash", 0);
				}
        if (DollarText) {
            DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
        }
        //sounds
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            // The sprites follow the stored flags; a value other than 0 or 1 matches neither
            // branch and leaves the sprite as set in the scene.
            soundButton.image.sprite = S_on;
        }
        else if (PlayerPrefs.GetInt("sound", 1) == 0)
        {
            soundButton.image.sprite = S_off;
        }
        //musics
        if (PlayerPrefs.GetInt("music", 1) == 1)
        {
            MusicButton.image.sprite = Music_on;
        }
        else if (PlayerPrefs.GetInt("music", 1) == 0)
        {
            MusicButton.image.sprite = Music_off;
        }
    }
	void hide_ad(){
	}
	void Start () {
		
		Quit = false;
		// Keeps the device screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
	}
	void show_banner(){
		
	}
	
	
	// Update is called once per frame
	void Update () {
		// While the help screen is up, Escape fails this test and falls through to the branch
		// below. As a result, any key, Escape included, closes help through back().
		if(Input.GetKeyDown(KeyCode.Escape) && !HelpScreen.activeInHierarchy)
		{
		
            // An open settings dialog takes the Escape press on its own; returning here leaves the
            // quit state untouched.
            if (setting_dialogue.activeInHierarchy)
            {
                setting_dialogue.SetActive(false);
                return;
            }
            
			Quit = !Quit;
			if(Quit)
			{
				quitdialog.SetActive(true);
				Menu.SetActive(false);
                // Invoke finds showExitad by name after 0.2 seconds, so renaming that method stops
                // the call.
                Invoke("showExitad", 0.2f);
			}
			else
			{
				quitdialog.SetActive(false);
				Menu.SetActive(true);
			}
		}
		else if(Input.anyKeyDown) {
			if(HelpScreen.activeInHierarchy)
			{
				back();
			}
		}
	}
	public void play() {

	     // The click plays only when the sound flag is 1; the same guard comes before every button
	     // sound below.
	     if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }
		// Loads the scene at build index 1, not by name.
		Application.LoadLevel(1);
	}
	public void Dissmissquit()
	{
		 if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }
		// Resetting Quit makes the next Escape press open the dialog again rather than close it.
		Quit = false;
		quitdialog.SetActive(false);
		Menu.SetActive(true);
		
	}
	public void QuitApp() {

      if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }
		Application.Quit();
    }
    public void ExitButton()
	{
       
		Quit = true;
		quitdialog.SetActive(true);
		Menu.SetActive(false);
        Invoke("showExitad", 0.2f);
	}
	public void more() {

     if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
	}
	public void share() {

     if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.missile.attack.war.modern.battleofship");
	}
	public void sound()
	{
		if(PlayerPrefs.GetInt("sound",1)==1) {
			PlayerPrefs.SetInt("sound",0);
			
			soundButton.image.sprite = S_off;
		}
		else if(PlayerPrefs.GetInt("sound",1)==0) {
			// Turning sound back on also sets the global listener volume to full.
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt("sound",1);
			soundButton.image.sprite = S_on;
		}
	}
	public void music()
	{
		if(PlayerPrefs.GetInt("music",1)==1) {
			PlayerPrefs.SetInt("music",0);
            MusicButton.image.sprite = Music_off;
            // Music plays through the AudioSource on this same object, which is stopped or started
            // here to match the flag.
            GetComponent<AudioSource>().Stop();
		}
		else if(PlayerPrefs.GetInt("music",1)==0) {
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt("music",1);
            MusicButton.image.sprite = Music_on;
            GetComponent<AudioSource>().Play();
		}
	}

	public void HelpScreenDialog()
	{

      if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }
		Menu.SetActive(false);
		HelpScreen.SetActive(true);
	}
	public void back()
	{

     if (PlayerPrefs.GetInt("sound", 1) == 1)
                {  
                    AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0)); 
                }
		HelpScreen.SetActive(false);
		Menu.SetActive(true);
	}
    //extra options
	public void close_setting_dialogue()
	{
		setting_dialogue.SetActive(false);
	}
	public void enable_setting_dialogue()
	{
		setting_dialogue.SetActive(true);
	}
	//end
	public void facebook()
	{
	}
	public void Rate()
	{
		// Opens the same store page as share.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.missile.attack.war.modern.battleofship");
	}

    public void show_rewarded_vid()
    {    
    }

    public void showExitad()
    {
        
    }
}
