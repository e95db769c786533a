/*
 * Drives the GamePlay scene through its jobs. Build switches to that scene, then inside
 * EngineLoop.Load wires a GameController, a player car with its cameras, missile objects and
 * minimap, and an inactive after-loading camera. The frame after loading lets their start-up code
 * run. The fields gc, car and flyer keep that wiring, so each test can press buttons, send trigger
 * and collision messages by name and advance the loop by frames or seconds. It then asserts panel
 * visibility, time scale, slider values, PlayerPrefs and AdsManager calls. Tests that depend on
 * the chosen level set MainMenu.levels_select before Build, because Job07 expects index 1 of each
 * level array to be the one switched on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using Xunit;

/// <summary>Jobs 7 to 14: the GamePlay scene, built as its scene file would wire it.</summary>
public class LevelTests : Scene
{
    /// <summary>
    /// The controller built by Build. After a restart the test compares it with null, which relies
    /// on Unity's equality treating destroyed objects as null.
    /// </summary>
    GameController gc;
    /// <summary>
    /// The player car component, also handed to gc.vehicle; Job12 expects a restart to destroy it.
    /// </summary>
    PlayerCarNew car;
    /// <summary>
    /// The missile body parented under missile_Obj_forShoot. Its mover, damage, collider and audio
    /// are built switched off so Job11 can see the shot turn them on.
    /// </summary>
    GameObject flyer;

    /// <summary>
    /// Makes an active parent with the given number of inactive children. Child i sits at (10·i, 0,
    /// 5) and is rotated 90·i degrees about y. For i = 1 that is (10, 0, 5) at 90°, the pose Job07
    /// expects the car to take when level 1 is chosen.
    /// </summary>
    static GameObject Parent(string name, int children)
    {
        var p = Make(name);
        for (int i = 0; i < children; i++)
        {
            var c = Off(name + i, p.transform);
            c.transform.position = new Vector3(10 * i, 0, 5);
            c.transform.rotation = Quaternion.Euler(0, 90 * i, 0);
        }
        return p;
    }
    /// <summary>
    /// Returns n inactive objects named name0, name1 and so on, for arrays whose entries the
    /// controller or car is expected to switch on by index.
    /// </summary>
    static GameObject[] Offs(string name, int n)
    {
        var all = new GameObject[n];
        for (int i = 0; i < n; i++) all[i] = Off(name + i);
        return all;
    }
    /// <summary>
    /// Two distinct controller instances, so Assert.Same can tell which array entry an Animator was
    /// given.
    /// </summary>
    static RuntimeAnimatorController[] Clips() { return new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController() }; }

    /// <summary>
    /// EngineLoop.Scenes must list GamePlay before LoadLevel can resolve it. The first Frame
    /// completes the switch, so the objects made in Load belong to the new scene. The last Frame
    /// runs the start-up code of everything made there.
    /// </summary>
    void Build()
    {
        EngineLoop.Scenes = new[] { "MainMenu", "GamePlay" };
        Application.LoadLevel("GamePlay");
        EngineLoop.Frame();
        EngineLoop.Load(() =>
        {
            gc = Add<GameController>("controller");
            gc.panels = Offs("panel", 6);
            // The effect panel and the target button start inactive, because later jobs assert
            // that the controller or the car turns them on.
            gc.panel_effect = Make("effect", null, typeof(Animator));
            gc.panel_effect.SetActive(false);
            gc.upBtn = Make("up", null, typeof(Animator));
            gc.downBtn = Make("down", null, typeof(Animator));
            gc.targetSet_Btn = Make("target", null, typeof(Animator));
            gc.targetSet_Btn.SetActive(false);
            gc.fireBtn = Off("fire");
            gc.slider_forLoading = Make("loading", null, typeof(Slider));
            // The loading slider runs from 0 to 100, the scale Job10 reads its values 24 and 100
            // against.
            gc.slider_forLoading.GetComponent<Slider>().maxValue = 100f;
            gc.slider_forLoading.SetActive(false);
            gc.healthBar = Add<Slider>("health");
            gc.healthBar.maxValue = 100f;
            gc.healthBar.value = 100f;
            gc.Levels_All = Parent("level", 2);
            gc.vehicles_Pos = Parent("spawn", 2);
            gc.enemies_targets = Parent("enemies", 2);
            gc.CameraStartAnimations = Clips();
            gc.CameraStart = Make("intro", null, typeof(Animator), typeof(CameraHide));
            gc.rccmainCamera = Off("carCamera");
            // The car needs a Rigidbody and an RCC_CarControllerV3: Job10 checks that the body
            // turns kinematic, and Job11 checks that the RCC controller is disabled once a target
            // is set.
            car = Make("vehicle", null, typeof(Rigidbody), typeof(RCC_CarControllerV3), typeof(PlayerCarNew)).GetComponent<PlayerCarNew>();
            car.tag = "Player";
            gc.vehicle = car.gameObject;
            car.missile_Obj = Off("missile");
            car.missile_Obj_forShoot = Off("missileShot");
            flyer = Make("flyer", car.missile_Obj_forShoot.transform, typeof(MoverMissile), typeof(Damage), typeof(CapsuleCollider), typeof(AudioSource));
            flyer.GetComponent<MoverMissile>().enabled = flyer.GetComponent<Damage>().enabled = false;
            flyer.GetComponent<CapsuleCollider>().enabled = flyer.GetComponent<AudioSource>().enabled = false;
            car.camera_last = Offs("last", 2);
            car.camera_last1 = Offs("lastB", 2);
            car.camera_afterEffects = Offs("after", 2);
            car.afterEffectsPos = new[] { Make("afterPos0"), Make("afterPos1") };
            car.camPos = Make("camPos");
            car.cam_Car = Make("camCar", null, typeof(RCC_Camera), typeof(LookatTarget));
            car.cam_Car.GetComponent<LookatTarget>().enabled = false;
            car.shootCam_pos = Make("shootPos");
            car.newCamera_whileMissileLaunch = Make("launchCam");
            car.afterLoadingMissile_Base = new[] { Make("base0"), Make("base1") };
            car.loading_show = Add<Text>("percent");
            car.ps = Add<ParticleSystem>("smoke");
            car.barrierUpDown = Clips();
            // The blast prefab is tagged "blast" so Job14 can find the spawned copy with
            // FindWithTag.
            car.showBlastEffects = EngineLoop.Prefab("blast");
            car.showBlastEffects.tag = "blast";
            car.winCam = Off("winCam");
            car.AfterLoadingAnim = Clips();
            // The car and the controller share the same intro camera object.
            car.CameraStart = gc.CameraStart;
            car.minimapCanvas = Make("minimap");
            // The minimap component sits under minimapCanvas with a Camera child. Job11 reads both
            // through GetComponentInChildren once the missile is flying.
            var map = Make("map", car.minimapCanvas.transform, typeof(bl_MiniMap));
            Make("mapCamera", map.transform, typeof(Camera));
            car.afterLoadingCam = Make("afterLoadingCam", null, typeof(Animator), typeof(HideAfterLoading));
            // Starts inactive because Job10 expects a full loading bar to activate it.
            car.afterLoadingCam.SetActive(false);
        });
        EngineLoop.Frame();
    }

    [Fact]
    public void Job09_IntroAndBriefing()
    {
        MainMenu.levels_select = 1;
        Build();
        // Closing the intro camera should hide it and show both the car camera and the briefing
        // panel at index 5.
        gc.CameraStart.GetComponent<CameraHide>().closeCamera();
        Assert.False(gc.CameraStart.activeSelf);
        Assert.True(gc.rccmainCamera.activeSelf && gc.panels[5].activeSelf);

        // With a screen width of 640 the briefing is expected to use font size 15.
        Screen.width = 640;
        TextScript briefing = null;
        Text typed = null;
        EngineLoop.Load(() =>
        {
            briefing = Add<TextScript>("briefing");
            briefing.text = "Go!";
            briefing.button = Off("gotIt");
            Add<Text>("line", briefing.transform);
            typed = Add<Text>("message");
            typed.gameObject.AddComponent<Typetext>().message = new[] { "level one", "ab" };
        });
        EngineLoop.Frame();
        // After one frame both typers show only their first character: "G" of the briefing and "a"
        // of message[1], which is the message used when levels_select is 1.
        Assert.Equal(15, briefing.textComponent.fontSize);
        Assert.Equal("G", briefing.textComponent.text);
        Assert.Equal("a", typed.text);
        // By 0.6 s (36 frames at 60 per second) both strings are complete and the got-it button is
        // shown.
        EngineLoop.Run(0.6f);
        Assert.Equal("Go!", briefing.textComponent.text);
        Assert.Equal("ab", typed.text);
        Assert.True(briefing.button.activeSelf);

        // After GotIt, the briefing panel is still up at 0.9 s and has been swapped for gameplay
        // panel 0 by 1.1 s, so the swap falls between those two times.
        briefing.GotIt();
        EngineLoop.Run(0.9f);
        Assert.True(gc.panels[5].activeSelf);
        EngineLoop.Run(0.2f);
        Assert.True(gc.panels[0].activeSelf);
        Assert.False(gc.panels[5].activeSelf);

        car.afterLoadingCam.SetActive(true);
        // hideAfterLoading is reached by message name, as an animation event would reach it. It
        // must hide the camera and open panel 1.
        car.afterLoadingCam.SendMessage("hideAfterLoading");
        Assert.False(car.afterLoadingCam.activeSelf);
        Assert.True(gc.panels[1].activeSelf);
    }

    [Fact]
    public void Job07_LevelLayout()
    {
        MainMenu.levels_select = 1;
        Build();
        // For each parent built by Parent, child 1 must be active and child 0 inactive, matching
        // levels_select = 1.
        foreach (var parent in new[] { gc.Levels_All, gc.vehicles_Pos, gc.enemies_targets })
            Assert.True(parent.transform.GetChild(1).gameObject.activeSelf && !parent.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(new Vector3(10, 0, 5), car.transform.position);
        Assert.Equal(90f, car.transform.eulerAngles.y, 3);
        Assert.Same(gc.CameraStartAnimations[1], gc.CameraStart.GetComponent<Animator>().runtimeAnimatorController);
        // Starting a level is expected to hide the banner through AdsManager.
        Assert.Contains("hideBanner", AdsManager.Instance.Calls);
    }

    [Fact]
    public void Job08_PauseMenu()
    {
        Build();
        // Pausing should set a time scale of 0.0001, show panel 2, hide the minimap and request an
        // AdMob ad. Resuming restores 1, returns to panel 0 and shows the minimap again.
        gc.AllFuntions("pause");
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.True(gc.panels[2].activeSelf && !car.minimapCanvas.activeSelf);
        Assert.Contains("showUnityAdmob", AdsManager.Instance.Calls);
        gc.AllFuntions("resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(gc.panels[0].activeSelf && !gc.panels[2].activeSelf && car.minimapCanvas.activeSelf);
        // Panel 5 is switched on by hand so that skip has something to close.
        gc.panels[5].SetActive(true);
        gc.AllFuntions("skip");
        Assert.True(gc.panels[0].activeSelf && !gc.panels[5].activeSelf);

        var steering = RCC_Settings.Instance;
        var seen = new System.Collections.Generic.List<string>();
        // Four presses record the (wheel, accelerometer) flags as off/off, wheel, accelerometer,
        // off/off. That is a three-state cycle whose first press in a fresh scene lands on both
        // off.
        for (int i = 0; i < 4; i++)
        {
            gc.AllFuntions("controlSwitch");
            seen.Add(steering.useSteeringWheelForSteering + "/" + steering.useAccelerometerForSteering);
        }
        Assert.Equal(new[] { "False/False", "True/False", "False/True", "False/False" }, seen);

        // The time scale is set to 0.5 first so the check after the restart proves that restarting
        // resets it to 1.
        Time.timeScale = 0.5f;
        gc.AllFuntions("restart");
        EngineLoop.Frame();
        Assert.True(gc == null);
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        // gc now compares equal to null, but the C# reference still exists, so the old
        // controller's handler can still be called and must load MainMenu.
        gc.AllFuntions("home");
        EngineLoop.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // "Next" only has to set the static fornext flag; MenuTests Job03 shows the menu reading
        // and clearing it.
        gc.AllFuntions("Next");
        Assert.True(GameController.fornext);
    }

    [Fact]
    public void Job10_ParkingAndLoading()
    {
        Build();
        var bay = Tagged("parking", typeof(BoxCollider)).GetComponent<Collider>();
        var loading = gc.slider_forLoading.GetComponent<Slider>();
        // OnTriggerEnter is sent directly with the bay's collider, standing in for the physics
        // callback.
        car.SendMessage("OnTriggerEnter", bay);
        // 0.2 s is 12 frames, so 24 means the bar grows by 2 per frame. The percent text shows the
        // same value.
        EngineLoop.Run(0.2f);
        Assert.Equal(24f, loading.value);
        Assert.Equal("24", car.loading_show.text);
        // Leaving the bay resets the bar to 0 and hides it, so the second entry starts counting
        // from zero.
        car.SendMessage("OnTriggerExit", bay);
        Assert.Equal(0f, loading.value);
        Assert.False(gc.slider_forLoading.activeSelf);
        car.SendMessage("OnTriggerEnter", bay);
        // 49 frames give 98, and the car is still free. The 50th frame reaches 100: the car turns
        // kinematic, the bar and panel 0 hide, and the after-loading camera starts with
        // AfterLoadingAnim[0].
        EngineLoop.Run(49 / 60f);
        Assert.False(car.GetComponent<Rigidbody>().isKinematic);
        EngineLoop.Frame();
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.True(car.afterLoadingCam.activeSelf && !gc.slider_forLoading.activeSelf && !gc.panels[0].activeSelf);
        Assert.Same(car.AfterLoadingAnim[0], car.afterLoadingCam.GetComponent<Animator>().runtimeAnimatorController);
        EngineLoop.Run(1f);
        Assert.Equal(100f, loading.value);

        var barrier = Tagged("barrierEntry", typeof(Animator));
        var gate = Tagged("barrier_anim", typeof(BoxCollider)).GetComponent<Collider>();
        // The barrier plays barrierUpDown[0] when the car enters the gate and barrierUpDown[1]
        // when it leaves.
        car.SendMessage("OnTriggerEnter", gate);
        Assert.Same(car.barrierUpDown[0], barrier.GetComponent<Animator>().runtimeAnimatorController);
        car.SendMessage("OnTriggerExit", gate);
        Assert.Same(car.barrierUpDown[1], barrier.GetComponent<Animator>().runtimeAnimatorController);

        var load = Tagged("loadingmiss", typeof(BoxCollider)).GetComponent<BoxCollider>();
        // The loading trigger disables its own collider on entry, so it fires only once. By 1.9 s
        // the missile and the effect panel are on, with the effect's Animator off. By 2.3 s the
        // effect and the second base are gone, while the first base stays.
        car.SendMessage("OnTriggerEnter", load);
        Assert.False(load.enabled);
        EngineLoop.Run(1.9f);
        Assert.True(car.missile_Obj.activeSelf && gc.panel_effect.activeSelf);
        Assert.False(gc.panel_effect.GetComponent<Animator>().enabled);
        EngineLoop.Run(0.4f);
        Assert.False(gc.panel_effect.activeSelf || car.afterLoadingMissile_Base[1].activeSelf);
        Assert.True(car.afterLoadingMissile_Base[0].activeSelf);
    }

    [Fact]
    public void Job11_AimAndShoot()
    {
        Build();
        // The missile is shown by hand, standing in for the loading sequence of Job10.
        car.missile_Obj.SetActive(true);
        car.btnUp_pointerDown();
        // Holding up for 87 frames gives 43.5, which is 0.5 per frame, and the missile's local
        // pitch follows rotation_val exactly.
        EngineLoop.Run(87 / 60f);
        Assert.Equal(43.5f, car.rotation_val);
        Assert.Equal(43.5f, car.missile_Obj.transform.localEulerAngles.x, 3);
        Assert.True(gc.targetSet_Btn.activeSelf);
        // Eight frames later the target button hides, and the down button's Animator takes over
        // from the up button's.
        EngineLoop.Run(8 / 60f);
        Assert.False(gc.targetSet_Btn.activeSelf);
        Assert.True(gc.downBtn.GetComponent<Animator>().enabled && !gc.upBtn.GetComponent<Animator>().enabled);
        car.btnUp_pointerUp();
        // Two frames of down bring the angle to 46.5 and bring the target button back.
        car.btnDown_pointerDown();
        EngineLoop.Run(2 / 60f);
        car.btnDown_pointerUp();
        Assert.Equal(46.5f, car.rotation_val);
        Assert.True(gc.targetSet_Btn.activeSelf);

        // Setting the target hides the three aiming buttons, shows fire and disables the RCC
        // driving controller.
        car.functionsAll("targetset");
        Assert.False(gc.upBtn.activeSelf || gc.downBtn.activeSelf || gc.targetSet_Btn.activeSelf);
        Assert.True(gc.fireBtn.activeSelf);
        Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);

        // Shooting swaps the loaded missile for the shot one, which carries the aimed pitch of
        // 46.5.
        car.functionsAll("shootbtn");
        Assert.True(car.missile_Obj_forShoot.activeSelf && !car.missile_Obj.activeSelf);
        Assert.Equal(46.5f, car.missile_Obj_forShoot.transform.eulerAngles.x, 3);
        // The stages, at cumulative times: 1.6 s, smoke rate 40 and the flyer's mover and collider
        // on; 8.65 s, speed 1500; 9.45 s, the minimap follows the flyer with a far plane of 300;
        // 12.45 s, the camera indexed by the static lastCam; 17.45 s, the win camera; 23.45 s,
        // panel 3, an ad, LevelsUnlock saved as 1 and time scale 0.0001.
        EngineLoop.Run(1.6f);
        Assert.Equal(40f, car.engine_smoke);
        Assert.Equal(40f, car.ps.emission.rateOverTime.constant);
        Assert.True(flyer.GetComponent<MoverMissile>().enabled && flyer.GetComponent<CapsuleCollider>().enabled);
        EngineLoop.Run(7.05f);
        Assert.Equal(1500f, flyer.GetComponent<MoverMissile>().Speed);
        EngineLoop.Run(0.8f);
        Assert.Same(flyer, car.minimapCanvas.GetComponentInChildren<bl_MiniMap>().m_Target);
        Assert.Equal(300f, car.minimapCanvas.GetComponentInChildren<Camera>().far);
        EngineLoop.Run(3f);
        Assert.True(car.camera_last[PlayerCarNew.lastCam].activeSelf);
        EngineLoop.Run(5f);
        Assert.True(car.winCam.activeSelf && !car.camera_last[PlayerCarNew.lastCam].activeSelf);
        Assert.False(gc.panels[3].activeSelf);
        EngineLoop.Run(6f);
        Assert.True(gc.panels[3].activeSelf);
        Assert.Contains("showUnityAdmob", AdsManager.Instance.Calls);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlock"));
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void Job12_DamageAndFailure()
    {
        Build();
        var hurdle = Tagged("hurdles", typeof(BoxCollider));
        // A particle hit costs 2 (100 to 98) and a body collision costs 5 (98 to 93).
        car.SendMessage("OnParticleCollision", hurdle);
        Assert.Equal(98f, gc.healthBar.value);
        car.SendMessage("OnCollisionEnter", new Collision(hurdle));
        Assert.Equal(93f, gc.healthBar.value);
        // From 2, a particle hit ends at exactly 0, yet the failure panel stays hidden. Only a
        // collision while health is already 0 opens panel 4 and sets time scale 0.0001. The calls
        // are cleared first so the list holds exactly banner then AdMob, in that order.
        gc.healthBar.value = 2f;
        car.SendMessage("OnParticleCollision", hurdle);
        EngineLoop.Frame();
        Assert.Equal(0f, gc.healthBar.value);
        Assert.False(gc.panels[4].activeSelf);
        AdsManager.Instance.Calls.Clear();
        car.SendMessage("OnCollisionEnter", new Collision(hurdle));
        EngineLoop.Frame();
        Assert.True(gc.panels[4].activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(new[] { "showBanner", "showUnityAdmob" }, AdsManager.Instance.Calls);
        // restart_game reloads GamePlay, destroying the car and resetting the time scale to 1.
        car.functionsAll("restart_game");
        EngineLoop.Frame();
        Assert.True(car == null);
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Job13_EnemyGunmen()
    {
        Build();
        var post = Tagged("enemyFire", typeof(BoxCollider));
        // The gunman is a child of the post, so its localPosition is measured from the post.
        var gunman = Make("gunman", post.transform, typeof(Animator), typeof(CharacterController), typeof(MuzzleOnOff));
        post.transform.position = new Vector3(0, 0, 20);
        var muzzle = gunman.GetComponent<MuzzleOnOff>();
        muzzle.muzzleOnOff = Off("flash");
        // The car entering the post should make the gunman walk backward and shoot, and raise the
        // static isEnemyAlert.
        car.SendMessage("OnTriggerEnter", post.GetComponent<Collider>());
        var anim = gunman.GetComponent<Animator>();
        Assert.True(anim.GetBool("IsWalkBwd") && anim.GetBool("IsShoot") && PlayerCarNew.isEnemyAlert);
        // After one second the gunman is expected to face a yaw of 180 degrees.
        EngineLoop.Run(1f);
        Assert.Equal(180f, gunman.transform.eulerAngles.y, 1);
        // MuzzleFlashOn and MuzzleFlashOff toggle the flash object, as animation events would.
        muzzle.MuzzleFlashOn();
        Assert.True(muzzle.muzzleOnOff.activeSelf);
        muzzle.MuzzleFlashOff();
        Assert.False(muzzle.muzzleOnOff.activeSelf);
        // The gunman is moved off its spot so that the exit can be seen resetting it to zero.
        gunman.transform.localPosition = new Vector3(0, 0, -3);
        car.SendMessage("OnTriggerExit", post.GetComponent<Collider>());
        Assert.False(anim.GetBool("IsWalkBwd") || anim.GetBool("IsShoot") || PlayerCarNew.isEnemyAlert);
        Assert.Equal(Vector3.zero, gunman.transform.localPosition);

        // The alert and the shooting flag are set by hand so the death can be seen clearing them.
        PlayerCarNew.isEnemyAlert = true;
        anim.SetBool("IsShoot", true);
        gunman.SendMessage("OnCollisionEnter", new Collision(car.gameObject));
        Assert.True(anim.GetBool("isDead") && !anim.GetBool("IsShoot"));
        Assert.False(muzzle.enabled || gunman.GetComponent<CharacterController>().enabled || PlayerCarNew.isEnemyAlert);
        // The Animator stays on for the frame after death and is off by 3 s.
        EngineLoop.Frame();
        Assert.True(anim.enabled);
        EngineLoop.Run(3f);
        Assert.False(anim.enabled);
    }

    [Fact]
    public void Job14_BuildingCollapse()
    {
        MainMenu.levels_select = 1;
        Build();
        // The building at (3, 0, 4) gets one level-2 part with a collider and one other part, all
        // with gravity and collider off.
        var building = Add<ExplosionYaBlast>("building");
        building.transform.position = new Vector3(3, 0, 4);
        building.allPartsLevel2 = new[] { Add<Rigidbody>("part") };
        building.allParts_colLevel2 = new Collider[] { Add<BoxCollider>("partCollider") };
        building.allParts = new[] { Add<Rigidbody>("otherPart") };
        building.allPartsLevel2[0].useGravity = building.allParts[0].useGravity = false;
        building.allParts_colLevel2[0].enabled = false;
        EngineLoop.Frame();
        // The explosionEffects trigger sets the static showExplosion and spawns the blast at the
        // building's position. With levels_select 1 it releases only the Level2 arrays, while
        // allParts keeps gravity off.
        building.SendMessage("OnTriggerEnter", Tagged("explosionEffects", typeof(BoxCollider)).GetComponent<Collider>());
        Assert.True(ExplosionYaBlast.showExplosion);
        Assert.Equal(new Vector3(3, 0, 4), GameObject.FindWithTag("blast").transform.position);
        Assert.True(building.allPartsLevel2[0].useGravity && building.allParts_colLevel2[0].enabled);
        Assert.False(building.allParts[0].useGravity);
    }
}
