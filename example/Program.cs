// The host's part of one level, done in code as a scene file and the engine would: it makes the
// objects the scripts use, wires their fields, sends what the engine sends (triggers, button
// presses, animation events) and runs frames. All game logic is the scripts' own.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;

static class Program
{
    /// <summary>
    /// The console writer saved before Main silences Console, so the Step lines and the one loading
    /// message are the only output, and anything the scripts print is dropped.
    /// </summary>
    static TextWriter output;

    /// <summary>
    /// Prints the step first and only then throws if it was not reached, so the run ends at the
    /// first failed step, with that step as its last printed line.
    /// </summary>
    static void Step(string what, bool reached)
    {
        output.WriteLine(what);
        if (!reached) throw new Exception("not reached: " + what);
    }

    /// <summary>
    /// Adds the components in the order given; inside EngineLoop.Load their Awake and OnEnable wait
    /// until the build ends, while outside it each component goes live as it is added.
    /// </summary>
    static GameObject Make(string name, params Type[] types)
    {
        var go = new GameObject(name);
        foreach (var t in types) go.AddComponent(t);
        return go;
    }
    /// <summary>
    /// It is switched off right after it is made, and it is only called inside Load, so no
    /// behaviour on it is awoken or goes live until a script activates it or a parent.
    /// </summary>
    static GameObject Off(string name, params Type[] types)
    {
        var go = Make(name, types);
        go.SetActive(false);
        return go;
    }
    static GameObject Child(GameObject parent, GameObject child)
    {
        child.transform.parent = parent.transform;
        return child;
    }
    /// <summary>
    /// Makes count inactive objects named by index from 0: Offs("panel ", 6) gives "panel 0"
    /// through "panel 5".
    /// </summary>
    static GameObject[] Offs(string name, int count)
    {
        var all = new GameObject[count];
        for (int i = 0; i < count; i++) all[i] = Off(name + i);
        return all;
    }
    /// <summary>
    /// Makes an active parent with two inactive children, one per level: child 0 sits at (0, 0, 10)
    /// and child 1 at (20, 0, 10). The level, spawn point and enemy lists all take this shape, so
    /// index 0 stands for level 1.
    /// </summary>
    static GameObject PerLevel(string name)
    {
        var parent = Make(name);
        for (int i = 0; i < 2; i++) Child(parent, Off(name + " " + i)).transform.position = new Vector3(20 * i, 0, 10);
        return parent;
    }
    static RuntimeAnimatorController[] Animations()
    {
        return new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController() };
    }

    /// <summary>
    /// Builds the menu inside Load so every field is wired before its Awake and OnEnable, then runs
    /// one frame so its Start runs. The panels go main, level list, quit, loading, and both level
    /// buttons start non-interactable, so the final check on level 2 shows only what the menu
    /// itself unlocked.
    /// </summary>
    static MainMenu BuildMainMenu()
    {
        MainMenu menu = null;
        EngineLoop.Load(() =>
        {
            menu = Make("menu", typeof(MainMenu)).GetComponent<MainMenu>();
            menu.panels = new[] { Make("main panel"), Off("level list"), Off("quit panel"), Off("loading panel") };
            menu.sound = new[] { Make("sound on icon"), Off("sound off icon") };
            menu.levelsAllForUnlock = Make("levels");
            menu.levelsAll = new Button[2];
            for (int i = 0; i < 2; i++)
            {
                menu.levelsAll[i] = Child(menu.levelsAllForUnlock, Make("level " + (i + 1), typeof(Button))).GetComponent<Button>();
                menu.levelsAll[i].interactable = false;
            }
        });
        EngineLoop.Frame();
        return menu;
    }

    static void Main()
    {
        output = Console.Out;
        Console.SetOut(TextWriter.Null);
        // The build list by index; the scene-name checks read it, with index 1 as GamePlay.
        EngineLoop.Scenes = new[] { "MainMenu", "GamePlay" };

        var menu = BuildMainMenu();
        Step("main menu: main panel shown = " + menu.panels[0].activeSelf, menu.panels[0].activeSelf);
        // PLAY is passed as its int value, the argument type AllFunctions takes.
        menu.AllFunctions((int)MainMenu.Buttons.PLAY);
        Step("PLAY: level list shown = " + menu.panels[1].activeSelf, menu.panels[1].activeSelf);
        menu.levels_selection(0);
        // A scene change takes effect only at the end of a frame, when the old scene's root
        // objects are destroyed, so this frame has to run before the scene name is checked.
        EngineLoop.Frame();
        Step("level 1 chosen: scene loaded = " + Application.loadedLevelName, Application.loadedLevelName == "GamePlay");

        GameController gc = null;
        PlayerCarNew car = null;
        GameObject bay = null;
        TextScript briefing = null;
        EngineLoop.Load(() =>
        {
            gc = Make("game controller", typeof(GameController)).GetComponent<GameController>();
            // Six inactive panels; the steps below read panel 0 as the driving controls, panel 3
            // as the win panel and panel 5 as the briefing.
            gc.panels = Offs("panel ", 6);
            gc.panel_effect = Off("effect panel", typeof(Animator));
            gc.upBtn = Make("up button", typeof(Animator));
            gc.downBtn = Make("down button", typeof(Animator));
            gc.targetSet_Btn = Off("target button", typeof(Animator));
            gc.fireBtn = Off("fire button");
            gc.slider_forLoading = Off("loading bar", typeof(Slider));
            // With maxValue 100 the bar is full at 100, which is the value the loading step checks
            // for.
            gc.slider_forLoading.GetComponent<Slider>().maxValue = 100f;
            gc.healthBar = Make("health bar", typeof(Slider)).GetComponent<Slider>();
            gc.healthBar.maxValue = 100f;
            gc.healthBar.value = 100f;
            gc.Levels_All = PerLevel("level");
            gc.vehicles_Pos = PerLevel("spawn point");
            gc.enemies_targets = PerLevel("enemies");
            gc.CameraStartAnimations = Animations();
            gc.CameraStart = Make("intro camera", typeof(Animator), typeof(CameraHide));
            gc.rccmainCamera = Off("car camera");

            // The truck carries the car controller and a Rigidbody alongside PlayerCarNew, and
            // gc.vehicle points at the same object.
            car = Make("missile truck", typeof(Rigidbody), typeof(RCC_CarControllerV3), typeof(PlayerCarNew)).GetComponent<PlayerCarNew>();
            gc.vehicle = car.gameObject;
            car.missile_Obj = Off("loaded missile");
            car.missile_Obj_forShoot = Off("flying missile");
            var flyer = Child(car.missile_Obj_forShoot, Make("missile body", typeof(MoverMissile), typeof(Damage), typeof(CapsuleCollider), typeof(AudioSource)));
            // The flying missile's mover, damage, collider and sound start disabled, so the body
            // stays where it is until the scripts turn them on for the shot.
            flyer.GetComponent<MoverMissile>().enabled = flyer.GetComponent<Damage>().enabled = false;
            flyer.GetComponent<CapsuleCollider>().enabled = flyer.GetComponent<AudioSource>().enabled = false;
            car.camera_last = Offs("final camera ", 2);
            car.camera_afterEffects = Offs("after-effects camera ", 2);
            car.afterEffectsPos = new[] { Make("missile start 1"), Make("missile start 2") };
            car.camPos = Make("loading camera point");
            car.cam_Car = Make("car camera rig", typeof(RCC_Camera), typeof(LookatTarget));
            car.cam_Car.GetComponent<LookatTarget>().enabled = false;
            car.shootCam_pos = Make("shoot camera point");
            car.newCamera_whileMissileLaunch = Make("launch camera");
            car.afterLoadingMissile_Base = new[] { Make("missile base 1"), Make("missile base 2") };
            car.loading_show = Make("loading percent", typeof(Text)).GetComponent<Text>();
            car.ps = Make("engine smoke", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            car.winCam = Off("win camera");
            car.AfterLoadingAnim = Animations();
            // The truck and the game controller are given the same intro camera object.
            car.CameraStart = gc.CameraStart;
            car.minimapCanvas = Make("minimap canvas");
            var map = Child(car.minimapCanvas, Make("minimap", typeof(bl_MiniMap)));
            Child(map, Make("minimap camera", typeof(Camera)));
            car.afterLoadingCam = Off("after-loading camera", typeof(Animator), typeof(HideAfterLoading));

            bay = Make("parking bay", typeof(BoxCollider));
            // This collider is the one the truck later gets in its trigger message, and the tag
            // marks it as the parking bay.
            bay.tag = "parking";
            // The briefing and its button are children of panel 5, which is inactive, so neither
            // one is live until that panel is shown.
            briefing = Child(gc.panels[5], Make("briefing", typeof(TextScript))).GetComponent<TextScript>();
            briefing.text = "Park, load, aim and fire.";
            briefing.characterRate = 0.05f;
            briefing.button = Child(gc.panels[5], Off("got it button"));
            Child(briefing.gameObject, Make("briefing text", typeof(Text)));
        });
        // One frame after the build runs every Start; the step then checks that level 1 is shown
        // and that the truck stands on spawn point 0.
        EngineLoop.Frame();
        Step("GamePlay: level 1 shown = " + gc.Levels_All.transform.GetChild(0).gameObject.activeSelf + ", truck at " + car.transform.position,
            gc.Levels_All.transform.GetChild(0).gameObject.activeSelf && car.transform.position == gc.vehicles_Pos.transform.GetChild(0).position);

        // Ends the intro by hand; Run(2f) is 120 frames of 1/60 s, for whatever the scripts
        // schedule after it.
        gc.CameraStart.GetComponent<CameraHide>().closeCamera();
        EngineLoop.Run(2f);
        Step("intro ended: briefing shown, text \"" + briefing.textComponent.text + "\"", gc.panels[5].activeSelf && briefing.button.activeSelf);
        briefing.GotIt();
        // 1.1 s is 66 frames: ceil(1.1 × 60 − 0.0001) = 66.
        EngineLoop.Run(1.1f);
        Step("Got it: driving controls shown = " + gc.panels[0].activeSelf, gc.panels[0].activeSelf && !gc.panels[5].activeSelf);

        // Stands in for the engine's trigger call. SendMessage reaches OnTriggerEnter even when
        // that method is private, on each component of the truck, with the bay's collider as the
        // argument.
        car.SendMessage("OnTriggerEnter", bay.GetComponent<Collider>());
        var loading = gc.slider_forLoading.GetComponent<Slider>();
        // Two half-second runs of 30 frames each, with a progress line between them; only after
        // the full second does the step expect the bar at 100 and the truck held kinematic.
        EngineLoop.Run(0.5f);
        output.WriteLine("parking bay entered: loading " + car.loading_show.text + "%");
        EngineLoop.Run(0.5f);
        Step("loaded: loading " + car.loading_show.text + "%, truck held = " + car.GetComponent<Rigidbody>().isKinematic,
            loading.value == 100f && car.GetComponent<Rigidbody>().isKinematic);

        // Holds the up button one frame at a time until the target button shows. The 50-degree
        // bound ends the loop if it never shows, and the step after the release then fails.
        car.btnUp_pointerDown();
        while (!gc.targetSet_Btn.activeSelf && car.rotation_val <= 50f) EngineLoop.Frame();
        car.btnUp_pointerUp();
        Step("aim raised to " + car.rotation_val + " degrees: target button shown", gc.targetSet_Btn.activeSelf);
        car.functionsAll("targetset");
        Step("target set: fire button shown = " + gc.fireBtn.activeSelf, gc.fireBtn.activeSelf);
        car.functionsAll("shootbtn");
        // Waits at most 3000 frames, 50 s at 60 frames a second, for the win panel.
        for (int frame = 0; frame < 3000 && !gc.panels[3].activeSelf; frame++) EngineLoop.Frame();
        Step("missile fired: win panel shown = " + gc.panels[3].activeSelf + ", LevelsUnlock = " + PlayerPrefs.GetInt("LevelsUnlock"),
            gc.panels[3].activeSelf && PlayerPrefs.GetInt("LevelsUnlock") == 1);

        // Next asks for a scene change, which the following frame applies. The menu is then
        // rebuilt by hand, as the scene would be, and must open on the level list with level 2
        // unlocked.
        gc.AllFuntions("Next");
        EngineLoop.Frame();
        menu = BuildMainMenu();
        Step("Next: " + Application.loadedLevelName + " level list shown = " + menu.panels[1].activeSelf + ", level 2 button interactable = " + menu.levelsAll[1].interactable,
            menu.panels[1].activeSelf && menu.levelsAll[1].interactable);
    }
}
