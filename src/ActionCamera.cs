/*
 * Makes this camera follow the first object tagged Rocket through SmoothFollow while the game runs
 * at 1.2x speed. When no rocket is found, or the tracked one is destroyed, Deactive runs once a
 * second later. Deactive hides the camera and restores time scale 1.
 */
using UnityEngine;

public class ActionCamera : MonoBehaviour
{
    GameObject Trgt;
    bool chk = false;

    // Use this for initialization
    void Start()
    {
       

        
    }

    // Update is called once per frame
    void Update()
    {
        if (Trgt == null)
        {
            if (!chk)
            {
                // chk allows only one Deactive call per activation, and OnEnable resets it. Invoke
                // counts scaled time, so at 1.2x the one-second delay lasts about 0.83 real
                // seconds.
                Invoke("Deactive", 1);
                chk = true;
            }
        }
    }

    void OnEnable()
    {

        Time.timeScale = 1.2f;
        chk = false;
        Trgt = GameObject.FindWithTag("Rocket");
        if (Trgt)
        {
            gameObject.GetComponent<SmoothFollow>().target = Trgt.transform;
        }
    }

    void Deactive()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
    }
}
