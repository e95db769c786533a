/*
 * Places this camera at an offset of (20, 10, 20) from the point where the Controller's Fire
 * top-view ray last hit. It aims SmoothLookAt at the first Rocket-tagged object and runs the game
 * at 1.2x speed. When no rocket exists or it is destroyed, one Deactive call is scheduled, which
 * hides the camera one second later and resets time scale to 1.
 */
using UnityEngine;

public class ActionCamera2 : MonoBehaviour
{
    GameObject Trgt;
    bool chk = false;

    public Fire fir;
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
                Invoke("Deactive", 1);
                chk = true;
            }
        }
    }

    void OnEnable()
    {
        // Requires an object tagged Controller that carries a Fire component; Fire.Update
        // refreshes RayHitPoint every frame.
        fir = GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>();
        gameObject.transform.position = fir.RayHitPoint + new Vector3(20, 10, 20);

        Time.timeScale = 1.2f;
        chk = false;
        Trgt = GameObject.FindWithTag("Rocket");
        if (Trgt)
        {
            gameObject.GetComponent<SmoothLookAt>().target = Trgt.transform;
        }
    }

    void Deactive()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
    }
}
