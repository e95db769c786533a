/*
 * Exercises the rocket-launcher missions: a briefing that holds gameplay back, Fire and Fire1
 * launchers with power sliders, range camera and radar mode, timed AutoFire volleys, turret firing
 * through FireController, action cameras, enemy hits on the bunker, enemy turret and patrol
 * timing, health displays, and target counting up to mission completion. Rocket() supplies a
 * tagged prefab with a Rigidbody, so spawned copies are counted with FindGameObjectsWithTag and
 * their velocities read directly. Launcher() and Mission() build shared setups. State also passes
 * through the PlayerPrefs keys "gunnumber" and "Unlockedmissions" and through static fields such
 * as CountTarget.count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 15 to 25: the rocket-launcher missions.</summary>
public class MissionTests : Scene
{
    /// <summary>
    /// Every spawned rocket is a copy of this prefab, so the "Rocket" tag and the Rigidbody let
    /// tests count rockets and read their velocities.
    /// </summary>
    static GameObject Rocket()
    {
        var rocket = EngineLoop.Prefab("rocket");
        rocket.tag = "Rocket";
        rocket.AddComponent<Rigidbody>();
        return rocket;
    }

    [Fact]
    public void Job18_AutoFire()
    {
        // "gunnumber" 2 is expected to select Gun2 at start.
        PlayerPrefs.SetInt("gunnumber", 2);
        AutoFire auto = null;
        EngineLoop.Load(() =>
        {
            auto = Add<AutoFire>("launcher");
            auto.Gun1 = Off("gun1"); auto.Gun2 = Off("gun2"); auto.Gun3 = Off("gun3"); auto.Gun4 = Off("gun4");
            // Gun2 gets two muzzles and Gun3 one, because a volley spawns one rocket per muzzle.
            auto.FirePosGun2 = new[] { Make("muzzleA", auto.Gun2.transform).transform, Make("muzzleB", auto.Gun2.transform).transform };
            auto.FirePosGun3 = new[] { Make("muzzleC", auto.Gun3.transform).transform };
            auto.Rocket = Rocket();
        });
        EngineLoop.Frame();
        Assert.True(auto.Gun2.activeSelf && !auto.Gun1.activeSelf);

        // The first volley lands between 7.9 and 8.1 s. Its z speed is 1650 × 0.02 = 33.
        EngineLoop.Run(7.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Rocket"));
        EngineLoop.Run(0.2f);
        var volley = GameObject.FindGameObjectsWithTag("Rocket");
        Assert.Equal(2, volley.Length);
        Assert.Equal(1650f * 0.02f, volley[0].GetComponent<Rigidbody>().velocity.z, 3);

        // After switching to Gun3, ten seconds add one rocket from its single muzzle. The first
        // volley's two still exist, which gives 3.
        auto.ChangeGuns(3);
        Assert.True(auto.Gun3.activeSelf && !auto.Gun2.activeSelf);
        EngineLoop.Run(10f);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Rocket").Length);
        // 5 matches none of the four guns, so every gun ends up off.
        auto.ChangeGuns(5);
        Assert.False(auto.Gun1.activeSelf || auto.Gun2.activeSelf || auto.Gun3.activeSelf || auto.Gun4.activeSelf);
    }

    [Fact]
    public void Job15_Briefing()
    {
        DescriptionBox box = null;
        EngineLoop.Load(() =>
        {
            // DescriptionBox shares its object with Pause, Fire and MissionCompleteController, and
            // switches those three on and off.
            box = Make("controller", null, typeof(DescriptionBox), typeof(Pause), typeof(Fire), typeof(MissionCompleteController)).GetComponent<DescriptionBox>();
            box.desPanel = Make("briefing");
            box.rocketlaunch = new[] { Make("launcher", null, typeof(rocketLauncherProject)) };
            box.enemy = new[] { Make("enemy") };
            box.map = Make("map");
            box.extra_buttons = Make("buttons");
            box.GetComponent<MissionCompleteController>().targetsNum = 1;
        });
        EngineLoop.Frame();
        // While the briefing shows, the launcher script, enemies, map, extra buttons and the three
        // components are off. descriptionBox() closes the briefing and turns them all on.
        Assert.False(box.rocketlaunch[0].GetComponent<rocketLauncherProject>().enabled);
        Assert.False(box.enemy[0].activeSelf || box.map.activeSelf || box.extra_buttons.activeSelf);
        Assert.False(box.GetComponent<Pause>().enabled || box.GetComponent<Fire>().enabled || box.GetComponent<MissionCompleteController>().enabled);
        box.descriptionBox();
        Assert.True(box.rocketlaunch[0].GetComponent<rocketLauncherProject>().enabled);
        Assert.True(box.enemy[0].activeSelf && box.map.activeSelf && box.extra_buttons.activeSelf && !box.desPanel.activeSelf);
        Assert.True(box.GetComponent<Pause>().enabled && box.GetComponent<Fire>().enabled && box.GetComponent<MissionCompleteController>().enabled);
    }

    /// <summary>
    /// The launcher is tagged "Controller" with power 0.5. The muzzle is pitched -45°, which in
    /// Unity tilts its forward vector 45° upward. The top-view camera looks straight down from
    /// height 20, and the radar starts off.
    /// </summary>
    Fire Launcher()
    {
        Fire fire = null;
        EngineLoop.Load(() =>
        {
            fire = Add<Fire>("controller");
            fire.tag = "Controller";
            fire.FirePower = Add<Slider>("power");
            fire.FirePower.value = 0.5f;
            fire.FirePos = Make("muzzle").transform;
            fire.FirePos.rotation = Quaternion.Euler(-45, 0, 0);
            fire.Leveler = Make("leveler").transform;
            fire.TopViewCam = Make("topView").transform;
            fire.TopViewCam.rotation = Quaternion.Euler(90, 0, 0);
            fire.TopViewCamHeight = 20f;
            fire.Rocket = Rocket();
            fire.ActionCam = Off("actionCam");
            fire.Player = Make("player", null, typeof(RadarSystem));
            fire.Player.GetComponent<RadarSystem>().enabled = false;
            fire.Canvas = Make("canvas");
        });
        EngineLoop.Frame();
        return fire;
    }

    [Fact]
    public void Job16_FireAndRange()
    {
        var fire = Launcher();
        // Flat-ground range is 2·v²·sin45°·cos45°/g with v = 6.5 and g = 9.81, which is 42.25/9.81
        // ≈ 4.307. Both the top-view camera z and RayHitPoint.z must sit at that distance.
        float range = 2 * 6.5f * 6.5f * 0.5f / 9.81f;
        Assert.Equal(range, fire.TopViewCam.localPosition.z, 3);
        Assert.Equal(20f, fire.TopViewCam.localPosition.y, 3);
        Assert.Equal(range, fire.RayHitPoint.z, 3);
        // Each slider step is 0.1: 0.5 to 0.6 and back.
        fire.PlusSlider();
        Assert.Equal(0.6f, fire.FirePower.value, 3);
        fire.minusSlider();

        // A second fireRocket while a rocket exists adds none. The rocket leaves at 6.5 along the
        // muzzle's 45° and is gone by 16.1 s.
        fire.fireRocket();
        fire.fireRocket();
        var rockets = GameObject.FindGameObjectsWithTag("Rocket");
        Assert.Single(rockets);
        Assert.True(fire.ActionCam.activeSelf);
        var v = rockets[0].GetComponent<Rigidbody>().velocity;
        Assert.Equal(6.5f, v.magnitude, 3);
        Assert.Equal(45f, Vector3.Angle(v, Vector3.forward), 2);
        EngineLoop.Run(16.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Rocket"));

        // Radar mode enables RadarSystem and hides the canvas. Space leaves it again.
        fire.Radar();
        Assert.True(fire.Player.GetComponent<RadarSystem>().enabled && !fire.Canvas.activeSelf);
        EngineLoop.Press(KeyCode.Space);
        EngineLoop.Frame();
        Assert.False(fire.RadarState || fire.Player.GetComponent<RadarSystem>().enabled);
        Assert.True(fire.Canvas.activeSelf);
    }

    [Fact]
    public void Job17_LauncherChoice()
    {
        PlayerPrefs.SetInt("gunnumber", 2);
        var fire = Launcher();
        GunsActivator guns = null;
        EngineLoop.Load(() =>
        {
            guns = Add<GunsActivator>("guns");
            // With "gunnumber" 2 the expected active launcher is Gun3.
            guns.Gun1 = Off("gun1"); guns.Gun5 = Off("gun5"); guns.Gun7 = Off("gun7");
            guns.Gun3 = Off("gun3");
            var cradle = Make("RocketCradle", guns.Gun3.transform);
            var gun = guns.Gun3.AddComponent<Fire1>();
            // Two launch points sit under a child named RocketCradle. Start-up must hand
            // Launcher01 to Fire.FirePos and its parent to FirstPersonControl.gunCredal.
            gun.FirePos = new[] { Make("Launcher01", cradle.transform).transform, Make("Launcher02", cradle.transform).transform };
            gun.FirePower = Add<Slider>("power3");
            gun.FirePower.value = 1f;
            gun.Rocket = fire.Rocket;
            gun.ActionCam = fire.ActionCam;
            gun.Player = fire.Player;
            gun.Canvas = fire.Canvas;
            guns.Fire = Add<Button>("fireButton");
            guns.player = Make("fps", null, typeof(FirstPersonControl));
        });
        EngineLoop.Frame();
        var fire1 = guns.Gun3.GetComponent<Fire1>();
        Assert.True(guns.Gun3.activeSelf && !guns.Gun1.activeSelf);
        Assert.Same(fire1.FirePos[0], fire.FirePos);
        Assert.Same(fire1.FirePos[0].parent, guns.player.GetComponent<FirstPersonControl>().gunCredal);

        // Power goes from 1 to 0.9 and back. A click then fires one rocket per launch point at 650
        // × 0.02 = 13, and a second click adds none.
        fire1.minusSlider();
        Assert.Equal(0.9f, fire1.FirePower.value, 3);
        fire1.PlusSlider();
        guns.Fire.onClick.Invoke();
        var rockets = GameObject.FindGameObjectsWithTag("Rocket");
        Assert.Equal(2, rockets.Length);
        Assert.Equal(650f * 0.02f, rockets[1].GetComponent<Rigidbody>().velocity.magnitude, 3);
        guns.Fire.onClick.Invoke();
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Rocket").Length);
        fire1.Radar();
        Assert.True(fire1.RadarState && !fire1.Canvas.activeSelf);
        EngineLoop.Press(KeyCode.Space);
        EngineLoop.Frame();
        Assert.True(!fire1.RadarState && fire1.Canvas.activeSelf);
    }

    [Fact]
    public void Job19_TurretFire()
    {
        FireController fc = null;
        MouseClickController mouse = null;
        EngineLoop.Load(() =>
        {
            fc = Make("controller", null, typeof(DemoSceneGUI), typeof(FireController)).GetComponent<FireController>();
            fc.actionCamera = Off("actionCam");
            mouse = Add<MouseClickController>("mouse");
            mouse.TargetLocationTransform = Make("target").transform;
            mouse.AvailableRocketTurrets = new[] { Add<RWSP_RocketTurret>("ready"), Add<RWSP_RocketTurret>("reloading") };
            mouse.AvailableRocketTurrets[1].NeedsReloading = true;
        });
        EngineLoop.Frame();
        var turrets = mouse.AvailableRocketTurrets;
        // With the target still at the origin nothing fires.
        fc.fire();
        Assert.Equal(0, turrets[0].RocketsFired);
        // A target at (5, 0, 5) fires only the ready turret and shows the action camera. A repeat
        // leaves its count at 1.
        mouse.TargetLocationTransform.position = new Vector3(5, 0, 5);
        fc.fire();
        Assert.Equal(1, turrets[0].RocketsFired);
        Assert.Equal(0, turrets[1].RocketsFired);
        Assert.True(fc.actionCamera.activeSelf);
        fc.fire();
        Assert.Equal(1, turrets[0].RocketsFired);
        fc.actionCamera.SetActive(false);
        // A selected turret that needs reloading fires nothing and leaves the camera hidden. So
        // does one not aiming at the target. Only when aiming does it fire once, and turret 0
        // stays at 1.
        fc.SelectedTurret = turrets[1];
        fc.fire();
        Assert.Equal(0, turrets[1].RocketsFired);
        Assert.False(fc.actionCamera.activeSelf);
        turrets[1].NeedsReloading = false;
        turrets[1].AimingAtTarget = false;
        fc.fire();
        Assert.Equal(0, turrets[1].RocketsFired);
        turrets[1].AimingAtTarget = true;
        fc.fire();
        Assert.Equal(1, turrets[1].RocketsFired);
        Assert.Equal(1, turrets[0].RocketsFired);
        fc.ChangeGuidanceType();
        Assert.Equal(1, fc.GetComponent<DemoSceneGUI>().GuidanceType);
    }

    [Fact]
    public void Job20_ActionCameras()
    {
        var fire = Launcher();
        // All camera scripts share one inactive object, with ActionCamera2 and SmoothLookAt off,
        // so the first shot shows which scripts firing turns on.
        var cam = Make("actionCam", null, typeof(SmoothFollow), typeof(ActionCamera), typeof(SmoothLookAt), typeof(ActionCamera2), typeof(ActionCamSwitch));
        cam.GetComponent<ActionCamera2>().enabled = cam.GetComponent<SmoothLookAt>().enabled = false;
        cam.SetActive(false);
        fire.ActionCam = cam;
        // Firing sets time scale 1.2, makes SmoothFollow track the rocket and enables ActionCamera
        // and SmoothFollow.
        fire.fireRocket();
        var rocket = GameObject.FindWithTag("Rocket");
        Assert.Equal(1.2f, Time.timeScale);
        Assert.Same(rocket.transform, cam.GetComponent<SmoothFollow>().target);
        Assert.True(cam.GetComponent<ActionCamera>().enabled && cam.GetComponent<SmoothFollow>().enabled);
        // After the rocket is destroyed the camera stays for 0.5 s and is off by 1.1 s, with time
        // scale back to 1.
        Object.Destroy(rocket);
        EngineLoop.Run(0.5f);
        Assert.True(cam.activeSelf);
        EngineLoop.Run(0.6f);
        Assert.False(cam.activeSelf || cam.GetComponent<ActionCamera>().enabled || cam.GetComponent<SmoothFollow>().enabled);
        Assert.Equal(1f, Time.timeScale);

        var second = Make("cam2", null, typeof(SmoothLookAt), typeof(ActionCamera2));
        // ActionCamera2 moves to RayHitPoint + (20, 10, 20) as soon as it is made, without waiting
        // a frame.
        Assert.Equal(fire.RayHitPoint + new Vector3(20, 10, 20), second.transform.position);
        var inner = Tagged("RocketInner");
        inner.transform.position = new Vector3(1, 2, 3);
        // With RocketInner at (1, 2, 3), ActionCamera3 sets time scale 0.5 and sits at (1, 2, 8),
        // five further along z, facing yaw 180. One frame later it is at (1, 2.5, 5).
        var close = Add<ActionCamera3>("cam3");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(new Vector3(1, 2, 8), close.transform.localPosition);
        Assert.Equal(180f, close.transform.eulerAngles.y, 3);
        EngineLoop.Frame();
        Assert.Equal(new Vector3(1, 2.5f, 5), close.transform.localPosition);

        var shaker = Add<CameraHilly>("shaker");
        shaker.transform.localPosition = new Vector3(0, 5, 0);
        // Re-enabling the shaker starts a shake within a frame. It is back at (0, 5, 0) after 5.1
        // s.
        shaker.enabled = false;
        shaker.enabled = true;
        EngineLoop.Frame();
        Assert.NotEqual(new Vector3(0, 5, 0), shaker.transform.localPosition);
        EngineLoop.Run(5.1f);
        Assert.Equal(new Vector3(0, 5, 0), shaker.transform.localPosition);
    }

    [Fact]
    public void Job21_EnemyHitsOnTheBase()
    {
        EngineLoop.Scenes = new[] { "menu", "store", "rocketsScene1" };
        // Index 2 resolves to rocketsScene1 in this scene list.
        Application.LoadLevel(2);
        EngineLoop.Frame();
        rocketLauncherProject bunker = null;
        EngineLoop.Load(() =>
        {
            bunker = Add<rocketLauncherProject>("bunker");
            bunker.player = Make("player").transform;
            Add<shakerJS>("shaker", bunker.player);
            bunker.fire = EngineLoop.Prefab("fire");
            bunker.fire.tag = "Fire";
            bunker.healthbar = Add<Slider>("health");
            bunker.healthbar.maxValue = 100f;
            // With hurtRate 40, the first hit by 5.05 s takes health from 100 to 60, sets shake 1
            // and spawns one Fire object. By 35.05 s two more hits give -20 (100 − 3·40), show
            // game over and hide the top view. Fifteen more seconds change nothing.
            bunker.hurtRate = 40;
            bunker.gameover = Off("gameOver");
            bunker.topviewcam = Make("topView");
        });
        EngineLoop.Run(5.05f);
        Assert.Equal(60f, bunker.BunkerHealth);
        Assert.Equal(60f, bunker.healthbar.value);
        Assert.Equal(1f, bunker.player.GetComponentInChildren<shakerJS>().shake);
        Assert.Single(GameObject.FindGameObjectsWithTag("Fire"));
        EngineLoop.Run(30f);
        Assert.Equal(-20f, bunker.BunkerHealth);
        Assert.True(bunker.gameover.activeSelf && !bunker.topviewcam.activeSelf);
        EngineLoop.Run(15f);
        Assert.Equal(-20f, bunker.BunkerHealth);
    }

    [Fact]
    public void Job22_EnemyTurret()
    {
        var player = Tagged("Player");
        RWSP_RocketTurret turret = null;
        EngineLoop.Load(() =>
        {
            turret = Make("turret", null, typeof(RWSP_RocketTurret), typeof(EnemyTurretAI)).GetComponent<RWSP_RocketTurret>();
            // startTime 2 means the first rocket comes between 1.9 and 2.05 s. None follows until
            // 7.95 s, and two or three have been fired by 17.05 s.
            turret.GetComponent<EnemyTurretAI>().startTime = 2f;
        });
        EngineLoop.Frame();
        // Start-up must pick the "Player"-tagged object as the turret's target.
        Assert.Same(player.transform, turret.Target);
        EngineLoop.Run(1.9f);
        Assert.Equal(0, turret.RocketsFired);
        EngineLoop.Run(0.15f);
        Assert.Equal(1, turret.RocketsFired);
        EngineLoop.Run(5.9f);
        Assert.Equal(1, turret.RocketsFired);
        EngineLoop.Run(9.1f);
        Assert.InRange(turret.RocketsFired, 2, 3);
    }

    [Fact]
    public void Job23_Patrol()
    {
        patrolBehaviour patrol = null;
        EngineLoop.Load(() =>
        {
            patrol = Make("soldier", null, typeof(UnityEngine.AI.NavMeshAgent), typeof(patrolBehaviour)).GetComponent<patrolBehaviour>();
            patrol.navAgent = patrol.GetComponent<UnityEngine.AI.NavMeshAgent>();
            patrol.navAgent.speed = 5f;
            patrol.stopingDistance = 1;
            patrol.AllDestinations = new[] { Make("waypoint").transform };
            patrol.AllDestinations[0].position = new Vector3(10, 0, 0);
        });
        EngineLoop.Run(1f);
        // At speed 5 the soldier is about 5 along x after one second. By two seconds it stops
        // within stopingDistance of (10, 0, 0).
        Assert.Equal(5f, patrol.transform.position.x, 0);
        Assert.False(patrol.navAgent.isStopped);
        EngineLoop.Run(1f);
        Assert.True(patrol.navAgent.isStopped);
        Assert.True(Vector3.Distance(patrol.transform.position, patrol.AllDestinations[0].position) < 1f);
        var second = Make("waypoint2").transform;
        second.position = new Vector3(-10, 0, 0);
        // With a new waypoint the agent stays stopped for at least 1.7 s, then heads for it by 2.9
        // s.
        patrol.AllDestinations = new[] { second };
        EngineLoop.Run(1.7f);
        Assert.True(patrol.navAgent.isStopped);
        EngineLoop.Run(1.2f);
        Assert.False(patrol.navAgent.isStopped);
        Assert.Equal(second.position, patrol.navAgent.destination);
    }

    [Fact]
    public void Job24_HealthDisplays()
    {
        var player = Tagged("Player", typeof(RWSP_TargetBunker));
        var bunker = player.GetComponent<RWSP_TargetBunker>();
        bunker.BunkerHealth = 60f;
        HealthController bar = null;
        EngineLoop.Load(() =>
        {
            bar = Add<HealthController>("segments");
            bar.I1 = Add<Image>(); bar.I2 = Add<Image>(); bar.I3 = Add<Image>(); bar.I4 = Add<Image>(); bar.I5 = Add<Image>();
            bar.I6 = Add<Image>(); bar.I7 = Add<Image>(); bar.I8 = Add<Image>(); bar.I9 = Add<Image>(); bar.I10 = Add<Image>();
        });
        EngineLoop.Frame();
        // Dropping BunkerHealth from 60 to 45 must leave I8 to I10 red and the other seven
        // segments not red.
        bunker.BunkerHealth = 45f;
        EngineLoop.Frame();
        Assert.Equal(new[] { false, false, false, false, false, false, false, true, true, true },
            new[] { bar.I1, bar.I2, bar.I3, bar.I4, bar.I5, bar.I6, bar.I7, bar.I8, bar.I9, bar.I10 }.Select(i => i.color.Equals(Color.red)));

        // HealthBar needs a Fire controller for its radar check and a "MainCamera" to project
        // through.
        var fire = Add<Fire>("controller");
        var main = Add<Camera>("main");
        main.tag = "MainCamera";
        HealthBar hb = null;
        EngineLoop.Load(() =>
        {
            hb = Make("enemy", null, typeof(Renderer), typeof(RWSP_TargetBunker), typeof(HealthBar)).GetComponent<HealthBar>();
            hb.transform.position = new Vector3(0, 0, 10);
            hb.HealthTex = new Texture();
            hb.ActionCam = Off("actionCam");
            hb.Itself = hb.GetComponent<Renderer>();
            hb.Controller = fire.gameObject;
        });
        EngineLoop.Frame();
        // One bar is drawn, 100 × 1280 × 0.00015 = 19.2 wide. Its x is 640 − 9.6 = 630.4, centred
        // on the object straight ahead.
        var drawn = Assert.Single(EngineLoop.Drawn);
        Assert.Equal(100f * 1280 * 0.00015f, drawn.Key.width, 3);
        Assert.Equal(640f - 19.2f / 2, drawn.Key.x, 2);
        // Nothing is drawn while radar is on, or when the object is behind the camera at z −10.
        fire.RadarState = true;
        EngineLoop.Frame();
        Assert.Empty(EngineLoop.Drawn);
        fire.RadarState = false;
        hb.transform.position = new Vector3(0, 0, -10);
        EngineLoop.Frame();
        Assert.Empty(EngineLoop.Drawn);
        hb.gameObject.SetActive(false);

        var rig = Make("rig", null, typeof(RadarSystem));
        var border = Make("borderCam", rig.transform, typeof(Camera), typeof(CamBorder)).GetComponent<CamBorder>();
        // CamBorder draws nothing while its parent's RadarSystem is enabled. Once disabled, it
        // draws one rect covering 0, 0, 1280, 720.
        EngineLoop.Frame();
        Assert.Empty(EngineLoop.Drawn);
        rig.GetComponent<RadarSystem>().enabled = false;
        EngineLoop.Frame();
        var rect = Assert.Single(EngineLoop.Drawn).Key;
        Assert.Equal(new[] { 0f, 0f, 1280f, 720f }, new[] { rect.x, rect.y, rect.width, rect.height });

        EngineLoop.Scenes = new[] { "rocketsScene1", "MainMenu" };
        // back() must lead to MainMenu, index 1 in this list.
        bar.back();
        EngineLoop.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    /// <summary>
    /// Loads rocketsScene3 and stores the unlock count. It then builds a CountTarget and a
    /// controller that both expect two targets, with an inactive complete panel and an active
    /// top-view camera.
    /// </summary>
    MissionCompleteController Mission(int unlocked)
    {
        EngineLoop.Scenes = new[] { "Missions", "rocketsScene3" };
        Application.LoadLevel("rocketsScene3");
        EngineLoop.Frame();
        PlayerPrefs.SetInt("Unlockedmissions", unlocked);
        MissionCompleteController done = null;
        EngineLoop.Load(() =>
        {
            var counter = Add<CountTarget>("counter");
            counter.target = Add<Text>("count");
            counter.total = 2;
            done = Make("controller", null, typeof(Pause), typeof(MissionCompleteController)).GetComponent<MissionCompleteController>();
            done.targetsNum = 2;
            done.GetComponent<Pause>().missionCompletePanel = Off("complete");
            done.TopviewCam = Make("topView");
        });
        EngineLoop.Frame();
        return done;
    }

    [Fact]
    public void Job25_TargetsAndMissionComplete()
    {
        var done = Mission(3);
        var rocket = Tagged("Rocket");
        var targets = new[] { Add<RWSP_TargetBunker>("t1"), Add<RWSP_TargetBunker>("t2") };
        var playerBase = Tagged("Player", typeof(RWSP_TargetBunker));
        // Four rocket hits destroy a target and count it. The same hits on the "Player" base do
        // not count, so the counter reads "1/2".
        for (int hit = 0; hit < 4; hit++)
        {
            targets[0].SendMessage("OnCollisionEnter", new Collision(rocket));
            playerBase.SendMessage("OnCollisionEnter", new Collision(rocket));
        }
        EngineLoop.Frame();
        Assert.True(targets[0] == null);
        Assert.Equal("1/2", Object.FindObjectOfType<CountTarget>().target.text);
        Assert.False(done.GetComponent<Pause>().missionCompletePanel.activeSelf);
        // The second target makes the count 2. That shows the complete panel, hides the top view
        // and raises Unlockedmissions from 3 to 4.
        for (int hit = 0; hit < 4; hit++) targets[1].SendMessage("OnCollisionEnter", new Collision(rocket));
        EngineLoop.Frame();
        Assert.Equal(2, CountTarget.count);
        Assert.True(done.GetComponent<Pause>().missionCompletePanel.activeSelf);
        Assert.False(done.TopviewCam.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Unlockedmissions"));
    }

    [Fact]
    public void MissionComplete_NeedsTheExactCountAndNeverLowersTheUnlock()
    {
        var done = Mission(10);
        // A count of 3 does not equal targetsNum 2, so nothing completes. At 2 the panel shows,
        // but an unlock of 10 stays 10: completion only raises the stored count.
        CountTarget.count = 3;
        EngineLoop.Frame();
        Assert.False(done.GetComponent<Pause>().missionCompletePanel.activeSelf);
        CountTarget.count = 2;
        EngineLoop.Frame();
        Assert.True(done.GetComponent<Pause>().missionCompletePanel.activeSelf);
        Assert.Equal(10, PlayerPrefs.GetInt("Unlockedmissions"));
    }
}
