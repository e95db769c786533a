/*
 * Drives the player vehicle through a level's missile sequence. Trigger zones the car drives into
 * start a loading bar, barrier animations, missile loading and an enemy that turns to face the
 * car. Held up and down buttons tilt the missile into an aiming window, and UI calls through
 * functionsAll confirm the target and fire. An engine-smoke ramp in FixedUpdate hands off to
 * Update, which arms the missile and starts a timed camera sequence that ends on the win panel.
 * Static flags carry this state between the physics callbacks, Update and UI handlers, and Start
 * resets them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityStandardAssets.Cameras;

public class PlayerCarNew : MonoBehaviour {

	public GameObject missile_Obj;
	public GameObject missile_Obj_forShoot;
	/// <summary>
	/// Closing camera pairs, one array per level group; forMissileSystem picks index 0 or 1 at
	/// random, so each array used that way needs two entries.
	/// </summary>
	public GameObject[] camera_last;
	public GameObject[] camera_last1;
	public GameObject[] camera_last2;
	public GameObject[] camera_last3;
	public GameObject[] camera_last4;
	public GameObject[] camera_last5;
	public GameObject[] camera_last9;
	public GameObject[] camera_last11;
	public GameObject[] camera_last12;
	public GameObject[] camera_last13;
	public GameObject[] camera_last14;
	public GameObject[] camera_last16;
	public GameObject[] camera_last18;
	/// <summary>
	/// Two blur cameras; one is chosen at random for the missile's in-flight shot.
	/// </summary>
	public GameObject[] camera_afterEffects;
	/// <summary>
	/// Indexed by MainMenu.levels_select, so it needs one entry per level; it gives the missile's
	/// flight start pose.
	/// </summary>
	public GameObject[] afterEffectsPos;
	public GameObject camPos,cam_Car;
	public GameObject shootCam_pos;
	public GameObject newCamera_whileMissileLaunch;
	/// <summary>
	/// Static flags outlive a scene reload, which is why Start clears each one.
	/// </summary>
	public static bool showloading;
	public static bool camBool,upDownBool,DownUpBool,shootCam_bool;
	public static bool start_engine,start_engine_now;
	public static bool newCam_active;
	public static bool levelfailBool;

	public GameObject[] afterLoadingMissile_Base;
	public Text loading_show;
	/// <summary>
	/// Loading percentage shown beside the slider; it moves in steps of 2 alongside the slider
	/// value.
	/// </summary>
	public int show_per = 0;
	/// <summary>
	/// Missile pitch in degrees; the aiming window is strictly between 43 and 47.
	/// </summary>
	public float rotation_val = 0f;
	public 	float engine_smoke = 0f;
	public 	ParticleSystem ps;
	public RuntimeAnimatorController[] barrierUpDown;
	public Animator barrierObj;
	public Animator barrierObj1;
	/// <summary>
	/// Index of the blur camera in use, 0 or 1, kept so the same camera can be switched off later.
	/// </summary>
	public static int hideblurcam = 0;
	public static int lastCam = 0;
	public GameObject showBlastEffects;

	public GameObject winCam;

    //ENEMY FIRE TAG//
    public GameObject enemyChar;
    public static bool isEnemyAlert;

    private Transform savedPos;
    public RuntimeAnimatorController[] CameraStartAnimations;
    public RuntimeAnimatorController[] AfterLoadingAnim;
    public GameObject CameraStart, minimapCanvas, afterLoadingCam;
    public static PlayerCarNew instance;
    void Awake()
    {
        // Last instance to wake becomes the shared reference.
        instance = this;
    }

	// Use this for initialization
	void Start () {
        // Reload via restart_game runs Start again, so every static flag and counter goes back to
        // its starting value here.
        isEnemyAlert = false;
        levelfailBool = false;

        showloading = false;
		camBool = false;
		upDownBool = false;
		DownUpBool = false;
		shootCam_bool = false;
		start_engine = false;
		start_engine_now = false;
		newCam_active = false;
		show_per = 0;
		rotation_val = 0f;
		hideblurcam = 0;
		lastCam = 0;
	}

	/// <summary>
	/// Timed flight sequence of about 21.8 seconds, all in scaled time, started once from Update
	/// after the engine ramp finishes.
	/// </summary>
	IEnumerator forMissileSystem()
	{
        
		yield return new WaitForSeconds(2f);
		// After 2 seconds the car camera stops following the car and switches to look-at mode.
		cam_Car.GetComponent<RCC_Camera>().enabled = false;
		cam_Car.GetComponent<LookatTarget>().enabled = true;
		yield return new WaitForSeconds(5f);
        
		// forLoadMissile disables this animator, so it is turned back on before the effect panel
		// is shown again.
		if(!GameController.instance.panel_effect.GetComponent<Animator>().enabled)
		{
			GameController.instance.panel_effect.GetComponent<Animator>().enabled = true;
		}

		minimapCanvas.SetActive (false);
		GameController.instance.panel_effect.SetActive(true);
		newCamera_whileMissileLaunch.SetActive(false); 
		cam_Car.GetComponent<LookatTarget>().enabled = false;
		cam_Car.SetActive(false);
		// Random.Range with ints excludes the upper bound, so this yields 0 or 1.
		hideblurcam = Random.Range (0, 2);
		camera_afterEffects[hideblurcam].SetActive(true);
		// Sets the flight speed of the missile child, then moves it to this level's start pose
		// from afterEffectsPos.
		missile_Obj_forShoot.transform.GetChild(0).GetComponent<MoverMissile>().Speed = 1500f;
		missile_Obj_forShoot.transform.GetChild(0).GetComponent<MoverMissile>().SpeedMax = 1500f;
		missile_Obj_forShoot.transform.GetChild(0).GetComponent<MoverMissile>().SpeedMult = 300f;
		missile_Obj_forShoot.transform.GetChild(0).transform.position = afterEffectsPos[MainMenu.levels_select].transform.position;
		missile_Obj_forShoot.transform.GetChild(0).transform.rotation = afterEffectsPos[MainMenu.levels_select].transform.rotation;
		yield return new WaitForSeconds(0.8f);
        minimapCanvas.SetActive(true);
        // The minimap now follows the missile, with its camera's far plane set to 300.
        minimapCanvas.transform.GetChild(0).GetComponent<bl_MiniMap>().m_Target = missile_Obj_forShoot.transform.GetChild(0).gameObject;
		minimapCanvas.transform.GetChild(0).transform.GetChild(0).GetComponent<Camera>().far = 300f;
		GameController.instance.panel_effect.SetActive(false);
		yield return new WaitForSeconds(3f);
		camera_afterEffects[hideblurcam].SetActive(false);


		// Chooses the closing camera group by level. Several levels share a group, for example 1,
		// 6 and 14. Levels 17 and 19 always use entry 0 and leave lastCam unchanged. A level
		// outside 0 to 19 shows no closing camera.
		if (MainMenu.levels_select == 0) {
			lastCam = Random.Range (0, 2);
			camera_last [lastCam].SetActive (true);
		} 
		else if (MainMenu.levels_select == 1 || MainMenu.levels_select == 6 || MainMenu.levels_select == 14) {
			lastCam = Random.Range (0, 2);
			camera_last1 [lastCam].SetActive (true);
		} 
		else if (MainMenu.levels_select == 2) {
			lastCam = Random.Range (0, 2);
			camera_last2 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 3 || MainMenu.levels_select == 7) {
			lastCam = Random.Range (0, 2);
			camera_last3 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 4) {
			lastCam = Random.Range (0, 2);
			camera_last4[lastCam].SetActive(true);
		}
		else if (MainMenu.levels_select == 5 || MainMenu.levels_select == 9) {
			lastCam = Random.Range (0, 2);
			camera_last5 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 8) {
			lastCam = Random.Range (0, 2);
			camera_last9 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 10 || MainMenu.levels_select == 16) {
			lastCam = Random.Range (0, 2);
			camera_last11 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 11) {
			lastCam = Random.Range (0, 2);
			camera_last12 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 12) {
			lastCam = Random.Range (0, 2);
			camera_last13 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 13) {
			lastCam = Random.Range (0, 2);
			camera_last14 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 15 || MainMenu.levels_select == 18) {
			lastCam = Random.Range (0, 2);
			camera_last16 [lastCam].SetActive (true);
		}
		else if (MainMenu.levels_select == 17 || MainMenu.levels_select == 19) {
			camera_last18 [0].SetActive (true);
		}

		yield return new WaitForSeconds(5f);

		// Switches off the same camera chosen above, using the stored lastCam.
		if (MainMenu.levels_select == 0) {
			camera_last [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 1 || MainMenu.levels_select == 6 || MainMenu.levels_select == 14) {
			camera_last1 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 2) {
			camera_last2 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 3 || MainMenu.levels_select == 7) {
			camera_last3 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 4) {
			camera_last4[lastCam].SetActive(false);
		}
		else if (MainMenu.levels_select == 5 || MainMenu.levels_select == 9) {
			camera_last5 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 8) {
			camera_last9 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 10 || MainMenu.levels_select == 16) {
			camera_last11 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 11) {
			camera_last12 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 12) {
			camera_last13 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 13) {
			camera_last14 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 15 || MainMenu.levels_select == 18) {
			camera_last16 [lastCam].SetActive (false);
		}
		else if (MainMenu.levels_select == 17 || MainMenu.levels_select == 19) {
			camera_last18 [0].SetActive (false);
		}

		winCam.SetActive(true);
		yield return new WaitForSeconds(6f);
        // About 6 seconds after the win camera, shows ads and the win panel and unlocks the next
        // level.
        showads();
        GameController.instance.closeAllPanels();
		GameController.instance.panels[3].SetActive(true);
		// Progress only moves forward: finishing level 3 with LevelsUnlock at 2 writes 4, but a
		// saved 7 stays 7.
		if(PlayerPrefs.GetInt("LevelsUnlock") <= MainMenu.levels_select)
		{
			PlayerPrefs.SetInt("LevelsUnlock", MainMenu.levels_select + 1);
		}

		// Scaled time is nearly stopped, which freezes anything that waits on scaled time.
		Time.timeScale = 0.0001f;
	}
		
	// Update is called once per frame
	void Update () {
		
		// Loading runs one step per frame. From 0 it takes 50 frames: at 98 both checks still
		// pass, the step brings them to 100, and the inner branch fires.
		if(showloading == true)
		{
            print("when it comes in update!!! robin");
			if(GameController.instance.slider_forLoading.GetComponent<Slider>().value <= 98f && show_per <= 98)
			{
				GameController.instance.slider_forLoading.GetComponent<Slider>().value += 2f;
				show_per += 2;
				loading_show.text = show_per.ToString();

				if(GameController.instance.slider_forLoading.GetComponent<Slider>().value == 100f && show_per == 100)
				{
					// Freezes the car's physics before the after-loading camera animation for this
					// level plays.
					GetComponent<Rigidbody>().isKinematic = true;
					GameController.instance.panels[0].SetActive(false);
					afterLoadingCam.SetActive(true);
                  
					afterLoadingCam.GetComponent<Animator>().runtimeAnimatorController = AfterLoadingAnim[MainMenu.levels_select];
					GameController.instance.slider_forLoading.SetActive(false);
					// Starts the camera glide toward camPos in the block below.
					camBool = true;
					showloading = false;

				}


			}

		}

		if(camBool == true)
		{
			// Lerp by 5·deltaTime closes a fixed share of the remaining gap each frame, about 8%
			// at 60 fps, so the camera eases in without arriving exactly.
			cam_Car.transform.position = Vector3.Lerp(cam_Car.transform.position,camPos.transform.position , 5f * Time.deltaTime);
			cam_Car.transform.rotation = Quaternion.Lerp(cam_Car.transform.rotation,camPos.transform.rotation , 5f * Time.deltaTime);

		}


		// Set together with camBool being cleared in shootbtn, so only one of the two glides moves
		// the camera.
		if(shootCam_bool == true)
		{
			cam_Car.transform.position = Vector3.Lerp(cam_Car.transform.position,shootCam_pos.transform.position , 6f * Time.deltaTime);
			cam_Car.transform.rotation = Quaternion.Lerp(cam_Car.transform.rotation,shootCam_pos.transform.rotation , 6f * Time.deltaTime);
		}

		// While the up button is held, pitch rises 0.5 per frame. Because the check happens before
		// the step, the top value is 50.5.
		if(upDownBool == true && rotation_val <=50f)
		{
				rotation_val += 0.5f;
			
				missile_Obj.transform.localEulerAngles = new Vector3(rotation_val,0f,0f);

			// The open bounds mean the target button shows only at 43.5, 44, up to 46.5; at
			// exactly 43 or 47 it is hidden and neither hint branch below runs.
			if(rotation_val > 43f && rotation_val< 47f)
			{
                GameController.instance.targetSet_Btn.SetActive(true);
				GameController.instance.upBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.downBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.targetSet_Btn.GetComponent<Animator>().enabled = true;


			}
			else
			{
                GameController.instance.targetSet_Btn.SetActive(false);
			}

			// Below the window the up button's animator hints to go up; above it the down button's
			// animator hints to go down.
			if(rotation_val < 43f)
			{
				GameController.instance.upBtn.GetComponent<Animator>().enabled = true;
				GameController.instance.downBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.targetSet_Btn.GetComponent<Animator>().enabled = false;
			}
			else if(rotation_val > 47f)
			{
				GameController.instance.upBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.downBtn.GetComponent<Animator>().enabled = true;
				GameController.instance.targetSet_Btn.GetComponent<Animator>().enabled = false;
			}
		}
		
		// The mirror of the block above, going down to -0.5. If both buttons are held, the two
		// steps cancel and the pitch stays put.
		if(DownUpBool == true && rotation_val >= 0f)
		{
				rotation_val -= 0.5f;
			
				missile_Obj.transform.localEulerAngles = new Vector3(rotation_val,0f,0f);

			if(rotation_val > 43f && rotation_val< 47f)
			{
				GameController.instance.targetSet_Btn.SetActive(true);
				GameController.instance.upBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.downBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.targetSet_Btn.GetComponent<Animator>().enabled = true;
			}
			else
			{
				GameController.instance.targetSet_Btn.SetActive(false);
			}

			if(rotation_val < 43f)
			{
				GameController.instance.upBtn.GetComponent<Animator>().enabled = true;
				GameController.instance.downBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.targetSet_Btn.GetComponent<Animator>().enabled = false;
			}
			else if(rotation_val > 47f)
			{
				GameController.instance.upBtn.GetComponent<Animator>().enabled = false;
				GameController.instance.downBtn.GetComponent<Animator>().enabled = true;
				GameController.instance.targetSet_Btn.GetComponent<Animator>().enabled = false;
			}
		}

		// Flag set by FixedUpdate; handling it here and clearing it makes the missile arm and the
		// sequence start only once.
		if(start_engine_now == true)
		{
			missile_Obj_forShoot.transform.GetChild(0).GetComponent<MoverMissile>().enabled = true;
			missile_Obj_forShoot.transform.GetChild(0).GetComponent<Damage>().enabled = true;
			missile_Obj_forShoot.transform.GetChild(0).GetComponent<CapsuleCollider>().enabled = true;
			missile_Obj_forShoot.transform.GetChild(0).GetComponent<AudioSource>().enabled = true;
			StartCoroutine("forMissileSystem");
			start_engine_now = false;
		}

		// Each frame while the car is inside an enemyFire zone, the enemy turns toward the car.
		if (isEnemyAlert)
		{
			EnemyFire(enemyChar);
		}

		// Fail handling shows ads and panel 4, almost stops time, then clears the flag so it runs
		// once per fail.
		if (levelfailBool == true)
		{
            showads();
			GameController.instance.closeAllPanels();
			GameController.instance.panels[4].SetActive(true);
			Time.timeScale = 0.0001f;
			levelfailBool = false;
		}

	}
    public void showads()
    {
        AdsManager.Instance.showBanner();
        AdsManager.Instance.showUnityAdmob();
    }

	public void FixedUpdate()
	{
		// Smoke emission climbs 0.5 per fixed step. From 0 it reaches 40 after 80 steps. The exact
		// comparison works because steps of 0.5 add up exactly in floating point.
		if(start_engine == true)
		{
			var em = ps.emission;
			engine_smoke += 0.5f;
			if(engine_smoke == 40f)
			{
				start_engine = false;
				start_engine_now = true;
			}
			em.rateOverTime = engine_smoke;

		}

	}

	/// <summary>
	/// Each particle hit takes 2 health. The fail flag is set only by a hit that arrives when
	/// health is already exactly 0, not by the hit that brings it to 0.
	/// </summary>
	public void OnParticleCollision(GameObject cc)
	{
        if(GameController.instance.healthBar.value >= 0f)
        {
            if(GameController.instance.healthBar.value == 0f)
            {
                levelfailBool = true;
            }
            else
            {
                GameController.instance.healthBar.value -= 2f;
            }
        }



    }

	public void OnTriggerEnter(Collider coll)
	{
		switch(coll.gameObject.tag)
		{
		case "parking":
			// Update advances the bar while the car stays in the zone; OnTriggerExit resets it.
			showloading = true;
			GameController.instance.slider_forLoading.SetActive(true);
			break;

		case "barrier_anim":
			// Entering a barrier zone applies controller 0 to the tagged barrier, and exiting
			// applies controller 1, so barrierUpDown needs both.
			GameObject.FindGameObjectWithTag ("barrierEntry").GetComponent<Animator> ().runtimeAnimatorController = barrierUpDown [0];
			break;

		case "barrier_anim1":
			GameObject.FindGameObjectWithTag ("barrierExit").GetComponent<Animator> ().runtimeAnimatorController = barrierUpDown [0];
			break;

		case "barrier_anim_load":
			GameObject.FindGameObjectWithTag ("barrierLoad").GetComponent<Animator> ().runtimeAnimatorController = barrierUpDown [0];
			break;
		case "enemyFire":
			// The enemy is the trigger's first child; it keeps shooting and walking back until the
			// car leaves the zone.
			enemyChar = coll.transform.GetChild (0).gameObject;
			enemyChar.GetComponent<Animator> ().SetBool ("IsWalkBwd", true);
                    enemyChar.GetComponent<Animator>().SetBool("IsShoot", true);
                    isEnemyAlert = true;
			break;

		case "loadingmiss":
			// Turning off the trigger's collider keeps the loading coroutine from starting twice.
			coll.GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("forLoadMissile");
			break;


		}
	}

	/// <summary>
	/// Hides every base; forLoadMissile then shows entry 0 again, so only that one stays visible.
	/// </summary>
	public void hideBase()
	{
		for(var i = 0; i < afterLoadingMissile_Base.Length;i++)
		{
			afterLoadingMissile_Base[i].SetActive(false);
		}
	}
	/// <summary>
	/// Cover effect with its animator off, missile shown after 1.8 seconds, effect hidden and bases
	/// swapped at 2.1 seconds.
	/// </summary>
	IEnumerator forLoadMissile()
	{
		GameController.instance.panels[0].SetActive(false);
		yield return new WaitForSeconds(0.8f);
		GameController.instance.panel_effect.SetActive(true);
		GameController.instance.panel_effect.GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds(1f);
		missile_Obj.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		GameController.instance.panel_effect.SetActive(false);
		hideBase();
		afterLoadingMissile_Base[0].SetActive(true);
	}

	public void EnemyFire(GameObject col)
	{
		// Direction from the enemy to the car; the enemy turns toward it by at most 8 radians per
		// second. A magnitude change of 0 keeps the new direction at the length of forward.
		Vector3 vectorToTarget = gameObject.transform.position - col.transform.position;

		Vector3 newDir = Vector3.RotateTowards (col.transform.forward, vectorToTarget,Time.deltaTime * 8f,0f);
		Debug.DrawRay (col.transform.position, newDir, Color.red);
		col.transform.rotation = Quaternion.LookRotation (newDir);
	}

	public void OnTriggerExit(Collider coll)
	{
		switch(coll.gameObject.tag)
		{
		case "parking":
			// Leaving the parking zone clears slider and percentage, so returning starts loading
			// from 0.
			GameController.instance.slider_forLoading.GetComponent<Slider>().value = 0f;
			show_per = 0;
			GameController.instance.slider_forLoading.SetActive(false);
			showloading = false;
			break;

		case "barrier_anim":
			GameObject.FindGameObjectWithTag ("barrierEntry").GetComponent<Animator> ().runtimeAnimatorController = barrierUpDown [1];
			break;

		case "barrier_anim1":
			GameObject.FindGameObjectWithTag ("barrierExit").GetComponent<Animator> ().runtimeAnimatorController = barrierUpDown [1];
			break;

		case "barrier_anim_load":
			GameObject.FindGameObjectWithTag ("barrierLoad").GetComponent<Animator> ().runtimeAnimatorController = barrierUpDown [1];
			break;

        case "enemyFire":
            // Stops the enemy animations and puts it back at its parent's origin, facing the
            // parent's forward.
            enemyChar.GetComponent<Animator> ().SetBool ("IsWalkBwd", false);
                    enemyChar.GetComponent<Animator>().SetBool("IsShoot", false);
                    enemyChar.transform.localPosition = new Vector3(0f, 0f, 0f);
                    enemyChar.transform.localRotation = Quaternion.identity;
            isEnemyAlert = false;
			break;


		}
	}

	/// <summary>
	/// Press and release pairs hold a flag that Update reads every frame, so the pitch changes only
	/// while a button is held.
	/// </summary>
	public void btnUp_pointerDown()
	{
		upDownBool = true;
	}
	public void btnUp_pointerUp()
	{
		upDownBool = false;
	}
	public void btnDown_pointerDown()
	{
		DownUpBool = true;
	}
	public void btnDown_pointerUp()
	{
		DownUpBool = false;
	}

	/// <summary>
	/// Entry point for UI events, chosen by a string key; an unknown key does nothing.
	/// </summary>
	public void functionsAll(string param)
	{
		switch(param)
		{
		case "targetset":
            GameController.instance.upBtn.SetActive(false);
            GameController.instance.downBtn.SetActive(false);
            GameController.instance.targetSet_Btn.SetActive(false);
            GameController.instance.fireBtn.SetActive(true);
            // With the target confirmed, the car controller is turned off so the car can no longer
            // be driven.
            GetComponent<RCC_CarControllerV3>().enabled = false;
			break;

		case "shootbtn":
            camBool = false;
			// Replaces the static missile with the flying one at the same pose, switches the
			// camera to the shooting view, and starts the smoke ramp that leads to launch.
			shootCam_bool = true;
			missile_Obj.SetActive(false);
			missile_Obj_forShoot.SetActive(true);
			GameController.instance.closeAllPanels();
			start_engine = true;
			missile_Obj_forShoot.transform.position = missile_Obj.transform.position;
			missile_Obj_forShoot.transform.rotation = missile_Obj.transform.rotation;

			break;
		case "restart_game":
			// Time scale is reset before reloading, since the win and fail panels leave it at
			// 0.0001.
			Time.timeScale = 1f;
			Application.LoadLevel(Application.loadedLevel);
			break;
		}

	}

	public void OnCollisionEnter(Collision cc)
	{
		switch(cc.gameObject.tag)
		{
		// Each hurdle hit takes 5 health, with the same exactly-0 fail rule as particle hits.
		case "hurdles":
            print("collision detection!!! robin");
                if (GameController.instance.healthBar.value >= 0f)
                {
                    if (GameController.instance.healthBar.value == 0f)
                    {
                        levelfailBool = true;
                    }
                    else
                    {
                        GameController.instance.healthBar.value -= 5f;
                    }
                }
                
            break;

		}


	}
}
