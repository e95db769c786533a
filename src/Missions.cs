/*
 * Marks which of missions 2 through 25 the player has reached on a mission-select menu, and
 * controls which rocket scene a request may open. Start and LoadLevel both read the saved integer
 * "Unlockedmissions" from PlayerPrefs. Start swaps the sprite of every button from Mission2 up to
 * that count to its unlocked sprite. LoadLevel opens "rocketsSceneN" only when the count is at
 * least N, and always opens scene 1. Each way of leaving the scene (the Escape key in Update,
 * back, LoadLevel) plays the click clip first when the "sound" preference is 1, then switches
 * scene by name; the class reads preferences but never writes them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button and sprite fields are public so they can be assigned on the component; back and LoadLevel
/// are public and are not called anywhere in this class.
/// </summary>
public class Missions : MonoBehaviour {

	 private AsyncOperation asyncvar;

	public Text Loadingtext;

	public Image LoadingBar;



	/// <summary>
	/// One button per mission from 2 to 25; there is no field for mission 1, whose scene LoadLevel
	/// opens without any check. Start changes only each button's image sprite, never its
	/// interactable state, so a locked button can still be pressed and the real gate is the count
	/// test in LoadLevel.
	/// </summary>
	public Button Mission2;
	public Button Mission3;
	public Button Mission4;
	public Button Mission5;
	public Button Mission6;
	public Button Mission7;
	public Button Mission8;
	public Button Mission9;
	public Button Mission10;
	public Button Mission11;
	public Button Mission12;
	public Button Mission13;
	public Button Mission14;
	public Button Mission15;
	public Button Mission16;
	public Button Mission17;
	public Button Mission18;
	public Button Mission19;
	public Button Mission20;
	public Button Mission21;
	public Button Mission22;
	public Button Mission23;
	public Button Mission24;
	public Button Mission25;
	/// <summary>
	/// Unlocked look for the button with the same number; Start assigns MissionNunLock to MissionN
	/// only and never mixes numbers. A button keeps whatever sprite it already has while its
	/// mission is locked.
	/// </summary>
	public Sprite Mission2unLock;
	public Sprite Mission3unLock;
	public Sprite Mission4unLock;
	public Sprite Mission5unLock;
	public Sprite Mission6unLock;
	public Sprite Mission7unLock;
	public Sprite Mission8unLock;
	public Sprite Mission9unLock;
	public Sprite Mission10unLock;
	public Sprite Mission11unLock;
	public Sprite Mission12unLock;
	public Sprite Mission13unLock;
	public Sprite Mission14unLock;
	public Sprite Mission15unLock;
	public Sprite Mission16unLock;
	public Sprite Mission17unLock;
	public Sprite Mission18unLock;
	public Sprite Mission19unLock;
	public Sprite Mission20unLock;
	public Sprite Mission21unLock;
	public Sprite Mission22unLock;
	public Sprite Mission23unLock;
	public Sprite Mission24unLock;
	public Sprite Mission25unLock;
	/// <summary>
	/// Played through AudioSource.PlayClipAtPoint at the world origin before every scene change in
	/// this class, and only when the "sound" preference reads 1; a missing key counts as 1, so the
	/// click is on by default.
	/// </summary>
	public AudioClip click;
	/// <summary>
	/// Activated only on the LoadLevel path, just before the scene switch; the Escape and back
	/// paths leave it as it is.
	/// </summary>
	public GameObject loading_temp;



	// Use this for initialization
	void Start () {
		// The saved count is read with a default of 1, so when no key exists every button keeps
		// its existing sprite. The tests run from 25 downward and reread the preference each time;
		// since nothing writes it in between, at most one branch matches. The block for count N
		// unlocks buttons 2 through N. For example, a count of 7 changes Mission2 to Mission7,
		// while Mission8 onward stay as they were. Counts of 1, 0, negative values, and values
		// above 25 match no branch.
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==25)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
			Mission20.image.sprite = Mission20unLock;
			Mission21.image.sprite = Mission21unLock;
			Mission22.image.sprite = Mission22unLock;
			Mission23.image.sprite = Mission23unLock;
			Mission24.image.sprite = Mission24unLock;
			Mission25.image.sprite = Mission25unLock;
			
		}
		// Same pattern as the block above but it stops at Mission24, so button 25 changes only
		// when the count is exactly 25.
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==24)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
			Mission20.image.sprite = Mission20unLock;
			Mission21.image.sprite = Mission21unLock;
			Mission22.image.sprite = Mission22unLock;
			Mission23.image.sprite = Mission23unLock;
			Mission24.image.sprite = Mission24unLock;
		}
		// Each block lists one button fewer than the block before it, so the number of sprite
		// swaps for a matched count N is always N minus 1.
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==23)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
			Mission20.image.sprite = Mission20unLock;
			Mission21.image.sprite = Mission21unLock;
			Mission22.image.sprite = Mission22unLock;
			Mission23.image.sprite = Mission23unLock;
			
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==22)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
			Mission20.image.sprite = Mission20unLock;
			Mission21.image.sprite = Mission21unLock;
			Mission22.image.sprite = Mission22unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==21)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
			Mission20.image.sprite = Mission20unLock;
			Mission21.image.sprite = Mission21unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==20)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
			Mission20.image.sprite = Mission20unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==19)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
			Mission19.image.sprite = Mission19unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==18)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
			Mission18.image.sprite = Mission18unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==17)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
			Mission17.image.sprite = Mission17unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==16)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
			Mission16.image.sprite = Mission16unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==15)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
			Mission15.image.sprite = Mission15unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==14)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
			Mission14.image.sprite = Mission14unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==13)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
			Mission13.image.sprite = Mission13unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==12)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
			Mission12.image.sprite = Mission12unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==11)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
			Mission11.image.sprite = Mission11unLock;
		}
		// From here on the tests are joined by else-if down to 2, while the blocks for 25 through
		// 11 above are separate ifs. Every test is an equality on the same unchanged value, so the
		// outcome is the same either way.
		if(PlayerPrefs.GetInt("Unlockedmissions", 1)==10)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
			Mission10.image.sprite = Mission10unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==9)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
			Mission9.image.sprite = Mission9unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==8)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
			Mission8.image.sprite = Mission8unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==7)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
			Mission7.image.sprite = Mission7unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==6)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==5)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==4)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==3)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions", 1)==2)
		{
			// A count of 2 unlocks only Mission2, the lowest-numbered button that has a field.
			Mission2.image.sprite = Mission2unLock;
		}
	}

	public void hideLargeNativeAd ()
	{
	}

	/// <summary>
	/// Runs every frame, but it acts only on the frame Escape goes down. It plays the click when
	/// sound is on and then returns to the "MainMenu" scene. The loading_temp overlay that
	/// LoadLevel shows is not activated on this path.
	/// </summary>
	void  Update ()
	{
		  // GetKeyDown is true only on the frame the key is first pressed, so holding Escape
		  // requests MainMenu once rather than every frame.
		  if (Input.GetKeyDown(KeyCode.Escape)) {
			if(PlayerPrefs.GetInt("sound", 1)==1)
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
			// Scene names here and in the methods below are plain strings, so each must match a
			// scene name in the project's build exactly.
			Application.LoadLevel("MainMenu");
			
		}

		
	}


	/// <summary>
	/// Leaves the menu for the "StoreController" scene after the same sound check as the other
	/// paths; no unlock state is read or changed.
	/// </summary>
	public void back()
	{
		if(PlayerPrefs.GetInt("sound", 1)==1)
		AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		Application.LoadLevel("StoreController");
	}

	/// <summary>
	/// Opens the rocket scene named by name only if the saved count allows it. Each rocketsSceneN,
	/// for N from 2 to 25, requires "Unlockedmissions" to be at least N, while rocketsScene1 has no
	/// requirement. The tests compare whole strings, so at most one branch matches per call. The
	/// click plays before any check. A locked or unrecognised name therefore still makes the sound
	/// but loads nothing, and loading_temp stays hidden.
	/// </summary>
	public void LoadLevel(string name)
	{
		if(PlayerPrefs.GetInt("sound", 1)==1)
		AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));

		// Here the default is 0 rather than the 1 used in Start. With no saved key, 0 is below
		// every threshold from 2 up, so only scene 1 opens, which agrees with Start leaving every
		// button locked. The test uses >=: a count of 7 opens rocketsScene2 through rocketsScene7
		// and refuses rocketsScene8, because 7 < 8.
		if (name == "rocketsScene2" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 2)
		{

			// The overlay is switched on before the scene request, so it is active in the current
			// scene while the change is pending.
			loading_temp.SetActive(true);

			// After this call the method still runs through the remaining tests, but none can
			// match the same name, so each call requests at most one scene.
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene3" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 3)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 
				
		if (name == "rocketsScene4" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 4)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene5" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 5)
		{
	
			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene6" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 6)
		{
	
			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene7" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 7)
		{
			
			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene8" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 8)
		{
	
			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene9" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 9)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 
		
		// Two-digit names are compared as whole strings, so "rocketsScene10" never matches the
		// "rocketsScene1" test at the end, and the reverse is also true.
		if (name == "rocketsScene10" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 10)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene11" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 11)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene12" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 12)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene13" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 13)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 

		if (name == "rocketsScene14" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 14)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}
		
		if (name == "rocketsScene15" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 15)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene16" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 16)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene17" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 17)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene18" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 18)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene19" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 19)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene20" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 20)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene21" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 21)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}
		
		if (name == "rocketsScene22" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 22)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}
		
		if (name == "rocketsScene23" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 23)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		if (name == "rocketsScene24" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 24)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}

		// The highest gate: only a saved count of 25 or more passes it, the same count at which
		// Start gives Mission25 its unlocked sprite.
		if (name == "rocketsScene25" && PlayerPrefs.GetInt("Unlockedmissions", 0) >= 25)
		{

			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		}
		
		// Mission 1 is tested last and needs no saved count, so it can be opened even when the
		// "Unlockedmissions" key does not exist. It gets the same overlay and load call as the
		// gated scenes.
		if (name == "rocketsScene1")
		{
		
			loading_temp.SetActive(true);
			
			Application.LoadLevel(name);
		} 




	}


}
