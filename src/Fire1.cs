/*
 * Fires from several launchers at once: fireRocket spawns one Rocket at each FirePos and pushes it
 * with the slider value × Power. The first launch also switches on ActionCam. Update only lets any
 * key press turn an active radar view back off through Radar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fire1 : MonoBehaviour {


    public Slider FirePower;
	float t;
	public GameObject Rocket;
	public GameObject ActionCam;

	public Transform[] FirePos;
	public Transform CenterLauncherPos;
	public Transform Leveler;
	public Transform TopViewCam;
	public float TopViewCamHeight;
	public float Power=650f;
	public GameObject Player;
	public bool RadarState;
	public GameObject Canvas;
	public Vector3 RayHitPoint;



	void Update () {
		
		
		
		if (Input.anyKeyDown && RadarState) 
		{
			Radar();
		}
		
		
	}
	
	// FireRocket Method for fire button which is in Control panel
	public void fireRocket()
	{
		
		// The check runs once before the loop, so every launcher still fires in the same call
		// after the first one switches ActionCam on.
		if (!ActionCam.activeInHierarchy) {
            for (int i = 0; i < FirePos.Length; i++)
            {
                GameObject clone = Instantiate(Rocket, FirePos[i].position, FirePos[i].rotation) as GameObject;
                if (i == 0)
                {
                    ActionCam.SetActive(true);
                   
                }
                // The slider is read directly for each rocket, so FirePower must be assigned.
                clone.GetComponent<Rigidbody>().AddForce(clone.transform.forward * FirePower.value * Power);
			    t = Time.time;
			
			    Destroy (clone, 16f);
            }
		}
	}
	public void PlusSlider()
	{
		FirePower.value += 0.1f;
	}
	public void minusSlider()
	{
		FirePower.value -= 0.1f;
	}
	public void Radar()
	{
		RadarState = !RadarState;
		if (!RadarState)
		{
			Player.GetComponent<RadarSystem>().enabled = false;
			
			Canvas.SetActive(true);
			
		}
		else if(RadarState)
		{
			Player.GetComponent<RadarSystem>().enabled = true;
			
			Canvas.SetActive(false);
			
		}
		
		
	}
	
	
}
