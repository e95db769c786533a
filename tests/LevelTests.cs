using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using Xunit;

/// <summary>Jobs 7 to 14: the GamePlay scene, built as its scene file would wire it.</summary>
public class LevelTests : Scene
{
    GameController gc;
    PlayerCarNew car;
    GameObject flyer;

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
    static GameObject[] Offs(string name, int n)
    {
        var all = new GameObject[n];
        for (int i = 0; i < n; i++) all[i] = Off(name + i);
        return all;
    }
    static RuntimeAnimatorController[] Clips() { return new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController() }; }

    void Build()
    {
        EngineLoop.Scenes = new[] { "MainMenu", "GamePlay" };
        Application.LoadLevel("GamePlay");
        EngineLoop.Frame();
        EngineLoop.Load(() =>
        {
            gc = Add<GameController>("controller");
            gc.panels = Offs("panel", 6);
            gc.panel_effect = Make("effect", null, typeof(Animator));
            gc.panel_effect.SetActive(false);
            gc.upBtn = Make("up", null, typeof(Animator));
            gc.downBtn = Make("down", null, typeof(Animator));
            gc.targetSet_Btn = Make("target", null, typeof(Animator));
            gc.targetSet_Btn.SetActive(false);
            gc.fireBtn = Off("fire");
            gc.slider_forLoading = Make("loading", null, typeof(Slider));
            gc.slider_forLoading.GetComponent<Slider>().maxValue = 100f;
            gc.slider_forLoading.SetActive(false);
            gc.healthBar = Add<Slider>("health");
            gc.healthBar.maxValue = gc.healthBar.value = 100f;
            gc.Levels_All = Parent("level", 2);
            gc.vehicles_Pos = Parent("spawn", 2);
            gc.enemies_targets = Parent("enemies", 2);
            gc.CameraStartAnimations = Clips();
            gc.CameraStart = Make("intro", null, typeof(Animator), typeof(CameraHide));
            gc.rccmainCamera = Off("carCamera");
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
            car.showBlastEffects = EngineLoop.Prefab("blast");
            car.showBlastEffects.tag = "blast";
            car.winCam = Off("winCam");
            car.AfterLoadingAnim = Clips();
            car.CameraStart = gc.CameraStart;
            car.minimapCanvas = Make("minimap");
            var map = Make("map", car.minimapCanvas.transform, typeof(bl_MiniMap));
            Make("mapCamera", map.transform, typeof(Camera));
            car.afterLoadingCam = Make("afterLoadingCam", null, typeof(Animator), typeof(HideAfterLoading));
            car.afterLoadingCam.SetActive(false);
        });
        EngineLoop.Frame();
    }

    static GameObject Tagged(string tag, params System.Type[] types)
    {
        var go = Make(tag, null, types);
        go.tag = tag;
        return go;
    }

    [Fact]
    public void Job09_IntroAndBriefing()
    {
        MainMenu.levels_select = 1;
        Build();
        gc.CameraStart.GetComponent<CameraHide>().closeCamera();
        Assert.False(gc.CameraStart.activeSelf);
        Assert.True(gc.rccmainCamera.activeSelf && gc.panels[5].activeSelf);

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
        Assert.Equal(15, briefing.textComponent.fontSize);
        Assert.Equal("G", briefing.textComponent.text);
        Assert.Equal("a", typed.text);
        EngineLoop.Run(0.6f);
        Assert.Equal("Go!", briefing.textComponent.text);
        Assert.Equal("ab", typed.text);
        Assert.True(briefing.button.activeSelf);

        briefing.GotIt();
        EngineLoop.Run(0.9f);
        Assert.True(gc.panels[5].activeSelf);
        EngineLoop.Run(0.2f);
        Assert.True(gc.panels[0].activeSelf);
        Assert.False(gc.panels[5].activeSelf);

        car.afterLoadingCam.SetActive(true);
        car.afterLoadingCam.SendMessage("hideAfterLoading");
        Assert.False(car.afterLoadingCam.activeSelf);
        Assert.True(gc.panels[1].activeSelf);
    }
}
