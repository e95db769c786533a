/*
 * Toggles the action-camera scripts along with this object's enabled state: enabling turns on
 * ActionCamera and SmoothFollow, and disabling turns off those two plus ActionCamera2 and
 * SmoothLookAt.
 */
using UnityEngine;

public class ActionCamSwitch : MonoBehaviour
{
	    void OnEnable()
    {
        int cameraRandChoice = Random.Range(0, 4);

            gameObject.GetComponent<ActionCamera>().enabled = true;
            gameObject.GetComponent<SmoothFollow>().enabled = true;


    }

    void OnDisable()
    {
        gameObject.GetComponent<ActionCamera>().enabled = false;
        gameObject.GetComponent<SmoothFollow>().enabled = false;
        gameObject.GetComponent<ActionCamera2>().enabled = false;
        gameObject.GetComponent<SmoothLookAt>().enabled = false;
       

    }
}
