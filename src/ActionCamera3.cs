/*
 * Gives a slow-motion close-up of the object tagged RocketInner. On enable it halves game speed,
 * places the camera 5 units along z from the target and turns it 180 degrees about y. Each frame
 * it then keeps the camera 0.5 up and 2 along z from the target. When the target is missing or
 * destroyed, Deactive runs once, hiding the camera and restoring time scale 1.
 */
using UnityEngine;

public class ActionCamera3 : MonoBehaviour
{
    public GameObject Trgt;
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
                // Invoke counts scaled time, so at time scale 0.5 this one-second delay lasts
                // about two real seconds.
                Invoke("Deactive", 1);
                chk = true;
            }
        }
        if (Trgt)
        {
            gameObject.transform.localPosition = Trgt.transform.position + new Vector3(0, 0.5f, 2);

        }
    }

    void OnEnable()
    {

        Time.timeScale = 0.5f;
        chk = false;
        Trgt = GameObject.FindWithTag("RocketInner");
        if (Trgt)
        {
            gameObject.transform.localPosition = Trgt.transform.position + new Vector3(0, 0, 5);
            gameObject.transform.eulerAngles = new Vector3(0, 180, 0);
        }
    }

    void Deactive()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
    }
}
