/*
 * Drives the single-launcher player weapon: it reads launch power from a UI slider, fires rockets
 * with an action camera and keeps a top-view camera over the predicted landing spot. Each frame
 * Update refreshes the power and moves TopViewCam along local z to the predicted range. It then
 * raycasts from that camera, stores the hit in RayHitPoint, which ActionCamera2 reads, and keeps
 * the camera TopViewCamHeight above the hit. Radar switches between the radar view and the normal
 * Canvas, and any key press turns an active radar back off.
 */
using UnityEngine;
using UnityEngine.UI;
public class Fire : MonoBehaviour
{

    public Slider FirePower;
    float firePower_val;
    int tempExtra_power;
    float t;
    public GameObject Rocket;
    public GameObject ActionCam;

    public Transform FirePos;
    public Transform Leveler;
    public Transform TopViewCam;
	public float TopViewCamHeight;
    public GameObject RocketActnCm3;
	public float Power=650f;
    public GameObject Player;
    public bool RadarState;
    public GameObject Canvas;
    public Vector3 RayHitPoint;

    // Use this for initialization
    void Start()
    {
        power_fromUi();
    }

    void power_fromUi()
    {
        // With no slider assigned, firePower_val keeps its previous value, which starts at 0.
        if (FirePower)
        {
            firePower_val = FirePower.value;
        }
    }
    // Update is called once per frame
    void Update()
    {

        power_fromUi(); 
 

        if (Input.anyKeyDown && RadarState) 
        {
            Radar();
        }

        if (TopViewCam)
        {
            // z is set before the raycast, so each frame's ray starts from the newly predicted
            // landing distance.
            TopViewCam.localPosition = new Vector3(TopViewCam.localPosition.x, TopViewCam.localPosition.y, CalculateMaximumRange() + tempExtra_power);
        }

       

			if (TopViewCam) {
				RaycastHit hit;
				if (Physics.Raycast (TopViewCam.position, TopViewCam.forward, out hit)) {
					RayHitPoint = hit.point;
					TopViewCam.localPosition = new Vector3 (TopViewCam.localPosition.x, hit.point.y + TopViewCamHeight, TopViewCam.localPosition.z);

				} else {
					// After a miss the camera rises one unit, and it keeps rising on each frame
					// the ray misses.
					TopViewCam.localPosition = new Vector3 (TopViewCam.localPosition.x, TopViewCam.localPosition.y + 1, TopViewCam.localPosition.z);
				}

		}
    }
	
	/// <summary>
	/// Uses the flat-ground range formula v²·sin(2θ)/|g|, where v = slider × Power × fixedDeltaTime
	/// is the speed that default-mode AddForce gives a unit-mass body in one step. For example,
	/// slider 1, Power 650 and fixedDeltaTime 0.02 give v = 13, and at 45° with g = -9.81 the range
	/// is 169 / 9.81 ≈ 17.2.
	/// </summary>
	float CalculateMaximumRange()
	{
		float fGravN = Physics.gravity.y;
		float fPosY = FirePos.position.y; // Y position of muzzle
		float fSpeed = firePower_val * Power * Time.fixedDeltaTime;
		
		// Vector3.Angle is unsigned, so aiming below the Leveler predicts the same range as aiming
		// equally far above it.
		float fAngle = Vector3.Angle (FirePos.forward, Leveler.forward) * Mathf.Deg2Rad; // Muzzle angle from horizon in radians
		
		float fSpeedX = fSpeed * Mathf.Cos(fAngle);
		float fSpeedY = fSpeed * Mathf.Sin(fAngle);
		
		float fTime1 = Mathf.Sqrt(fSpeedX*fSpeedX + 2 * fGravN * fPosY);
		
		return Mathf.Abs(2 * (fSpeed*fSpeed) * Mathf.Sin (fAngle) * Mathf.Cos(fAngle) / fGravN);
		
	}
	
    // FireRocket Method for fire button which is in Control panel
    public void fireRocket()
    {
		
		// Firing is ignored while ActionCam is active, so a new shot needs the camera to have
		// switched itself off first.
		if (!ActionCam.activeInHierarchy) {
            int chose = Random.Range(1, 10);
            GameObject clone;
            if (chose > 0)
            {
                clone = Instantiate(Rocket, FirePos.position, FirePos.rotation) as GameObject;

                ActionCam.SetActive(true);
            }
            else
            {
                clone = Instantiate(RocketActnCm3, FirePos.position, FirePos.rotation) as GameObject;
            }
           
            clone.GetComponent<Rigidbody> ().AddForce (clone.transform.forward * firePower_val * Power);
			t = Time.time;
			
			Destroy (clone, 16f);
		}
    }
    public void PlusSlider()
    {
        // The Slider clamps value to its own min and max, so these 0.1 steps stop at the ends.
        FirePower.value += 0.1f;
    }
    public void minusSlider()
    {
        FirePower.value -= 0.1f;
    }
    /// <summary>
    /// HealthBar hides enemy health bars while RadarState is true, and CamBorder hides its border
    /// while the RadarSystem is enabled.
    /// </summary>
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
