using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mission selection screen; each button loads its mission scene by name, so those names must be in
/// the build.
/// </summary>
public class Menu : MonoBehaviour {
    

	void Start()
	{
        // Keeps the screen from dimming while the player chooses a mission.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Update is called once per frame
	void Update()
	{

	
	}

    
    //Mission Buttons Scenes
	public void scene1(){
		Application.LoadLevel("rocketsScene1");
	}
	
	public void scene2(){
		Application.LoadLevel("rocketsScene2");
	}
	
	public void scene3(){
		Application.LoadLevel("rocketsScene3");
	}
	
	public void scene4(){
		Application.LoadLevel("rocketsScene4");
	}

    //end Mission Scenes

    void LoadScene()
    {
       
    }


	
}
