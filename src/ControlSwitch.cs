/*
 * Chooses the on-screen control scheme at load from the PlayerPrefs key control. The value 1 (the
 * default) shows the simple controls; any other value shows the advanced set plus the mouse-click
 * controller. Pressing Escape loads scene index 0.
 */
using UnityEngine;

public class ControlSwitch : MonoBehaviour
{
    public GameObject SimpleControl;
    public GameObject AdvancedControl;

    public GameObject simpleFireButton;
    public GameObject simpleSlider;
    public GameObject advancedFirebutton;
    public GameObject advancedChangeButton;
    public GameObject MouseClickControler;
   
	// Use this for initialization
	void Awake () {
        // Objects are only ever switched on here, so the scheme not chosen stays hidden only if it
        // starts inactive in the scene.
        if (PlayerPrefs.GetInt("control", 1) == 1)
        {
            SimpleControl.SetActive(true);
            simpleFireButton.SetActive(true);
            simpleSlider.SetActive(true);
        }
        else
        {
            AdvancedControl.SetActive(true);
            advancedFirebutton.SetActive(true);
            advancedChangeButton.SetActive(true);
            MouseClickControler.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }
	}
}
