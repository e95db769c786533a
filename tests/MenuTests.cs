/*
 * Covers the menu scenes: MainMenu with its Buttons enum and level list, a second main menu in
 * MainMenuController, the Missions select screen, and the Menu and start_loading helpers. Each
 * test builds its objects inside EngineLoop.Load and runs a frame so start-up code sees the
 * wiring. It then calls button handlers and checks panels, PlayerPrefs keys, static fields, opened
 * URLs and quit requests. A scene switch shows in Application.loadedLevelName only after the next
 * EngineLoop.Frame, which is why loads are followed by one.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>
    /// Panels are main, levels, quit and loading at indexes 0 to 3. Sound icons are an on/off pair.
    /// Every level button starts non-interactable, so each test sees exactly which ones start-up
    /// unlocks.
    /// </summary>
    MainMenu Menu(int levels = 3)
    {
        MainMenu menu = null;
        EngineLoop.Load(() =>
        {
            menu = Add<MainMenu>("menu");
            menu.panels = new[] { Make("main"), Off("levels"), Off("quit"), Off("loading") };
            menu.sound = new[] { Make("soundOn"), Off("soundOff") };
            menu.levelsAllForUnlock = Make("list");
            menu.levelsAll = new UnityEngine.UI.Button[levels];
            for (int i = 0; i < levels; i++)
            {
                menu.levelsAll[i] = Add<UnityEngine.UI.Button>("level" + i, menu.levelsAllForUnlock.transform);
                menu.levelsAll[i].interactable = false;
            }
        });
        EngineLoop.Frame();
        return menu;
    }

    [Fact]
    public void Job01_MainMenuNavigation()
    {
        var menu = Menu();
        // PLAY swaps main for the level list, and BACKLEVELS returns. NO closes the quit dialog
        // opened by QUIT.
        menu.AllFunctions((int)MainMenu.Buttons.PLAY);
        Assert.True(menu.panels[1].activeSelf);
        Assert.False(menu.panels[0].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.BACKLEVELS);
        Assert.True(menu.panels[0].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.QUIT);
        Assert.True(menu.panels[2].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.NO);
        Assert.True(menu.panels[0].activeSelf && !menu.panels[2].activeSelf);
        // LIKEUS and RATEUS each open one URL. Quitting happens only on YES.
        menu.AllFunctions((int)MainMenu.Buttons.LIKEUS);
        menu.AllFunctions((int)MainMenu.Buttons.RATEUS);
        Assert.Equal(2, EngineLoop.OpenedURLs.Count);
        Assert.False(EngineLoop.QuitCalled);
        menu.AllFunctions((int)MainMenu.Buttons.YES);
        Assert.True(EngineLoop.QuitCalled);
    }

    [Fact]
    public void Job02_MainMenuSoundAndMusic()
    {
        var menu = Menu();
        Assert.False(AudioListener.pause);
        Assert.True(menu.sound[0].activeSelf && !menu.sound[1].activeSelf);
        // SOUNDOFF stores 2 under "sound", pauses the AudioListener and swaps the icons. SOUNDON
        // stores 1. Music uses the same 1/2 values under "music".
        menu.AllFunctions((int)MainMenu.Buttons.SOUNDOFF);
        EngineLoop.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("sound"));
        Assert.True(AudioListener.pause);
        Assert.True(!menu.sound[0].activeSelf && menu.sound[1].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.SOUNDON);
        EngineLoop.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.False(AudioListener.pause);
        Assert.True(menu.sound[0].activeSelf && !menu.sound[1].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.MUSICOFF);
        Assert.Equal(2, PlayerPrefs.GetInt("music"));
        menu.AllFunctions((int)MainMenu.Buttons.MUSICON);
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
    }

    [Fact]
    public void Job03_LevelListAndLevelChoice()
    {
        EngineLoop.Scenes = new[] { "MainMenu", "GamePlay" };
        // LevelsUnlock 1 must enable buttons 0 and 1 and leave button 2 locked, so the buttons up
        // to the stored value, inclusive, open.
        PlayerPrefs.SetInt("LevelsUnlock", 1);
        // With fornext set, start-up opens the level list directly and clears the flag.
        GameController.fornext = true;
        var menu = Menu();
        Assert.True(menu.levelsAll[0].interactable && menu.levelsAll[1].interactable);
        Assert.False(menu.levelsAll[2].interactable);
        Assert.True(menu.panels[1].activeSelf && !menu.panels[0].activeSelf);
        Assert.False(GameController.fornext);

        // Choosing level 2 shows an interstitial and the loading panel and stores 2 in the static
        // levels_select. The next frame loads GamePlay.
        menu.levels_selection(2);
        Assert.Contains("ShowInterstitail", AdsManager.Instance.Calls);
        Assert.True(menu.panels[3].activeSelf && !menu.panels[1].activeSelf);
        Assert.Equal(2, MainMenu.levels_select);
        EngineLoop.Frame();
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void Job04_SecondMainMenu()
    {
        EngineLoop.Scenes = new[] { "Menu", "Missions" };
        MainMenuController m = null;
        EngineLoop.Load(() =>
        {
            m = Make("menu", null, typeof(AudioSource), typeof(MainMenuController)).GetComponent<MainMenuController>();
            m.quitdialog = Off("quit"); m.Menu = Make("buttons"); m.HelpScreen = Off("help"); m.setting_dialogue = Off("settings");
            m.soundButton = Make("sound", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            m.MusicButton = Make("music", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            m.S_on = new Sprite(); m.S_off = new Sprite(); m.Music_on = new Sprite(); m.Music_off = new Sprite();
            m.DollarText = Add<Text>("cash");
            m.click = new AudioClip();
            m.GetComponent<AudioSource>().clip = new AudioClip();
        });
        // "cash" reads 0 even with a default of -1, so start-up has written the key, and the text
        // shows it.
        Assert.Equal(0, PlayerPrefs.GetInt("cash", -1));
        Assert.Equal("0", m.DollarText.text);
        Assert.Same(m.S_on, m.soundButton.image.sprite);
        Assert.Same(m.Music_on, m.MusicButton.image.sprite);

        // Each music call toggles both the button sprite and the AudioSource.
        m.music();
        Assert.Same(m.Music_off, m.MusicButton.image.sprite);
        Assert.False(m.GetComponent<AudioSource>().isPlaying);
        m.music();
        Assert.True(m.GetComponent<AudioSource>().isPlaying);

        m.HelpScreenDialog();
        Assert.True(m.HelpScreen.activeSelf && !m.Menu.activeSelf);
        // Space closes the help screen. The click count is taken here so the later more, share and
        // Rate calls can be shown to add none.
        EngineLoop.Press(KeyCode.Space);
        EngineLoop.Frame();
        Assert.True(!m.HelpScreen.activeSelf && m.Menu.activeSelf);
        Assert.Equal(2, EngineLoop.ClipsPlayed.Count);

        // The first Escape closes the settings dialog without opening quit. The next Escape opens
        // quit and hides the menu.
        m.enable_setting_dialogue();
        EngineLoop.Press(KeyCode.Escape);
        EngineLoop.Frame();
        Assert.False(m.setting_dialogue.activeSelf || m.quitdialog.activeSelf);
        EngineLoop.Press(KeyCode.Escape);
        EngineLoop.Frame();
        Assert.True(m.quitdialog.activeSelf && !m.Menu.activeSelf);
        m.Dissmissquit();
        Assert.True(!m.quitdialog.activeSelf && m.Menu.activeSelf);
        m.ExitButton();
        Assert.True(m.quitdialog.activeSelf);
        // With the quit dialog up, Escape dismisses it instead of quitting.
        EngineLoop.Press(KeyCode.Escape);
        EngineLoop.Frame();
        Assert.True(!m.quitdialog.activeSelf && m.Menu.activeSelf);

        // Here sound off stores 0, unlike MainMenu's 2, and shows the off sprite.
        m.sound();
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Same(m.S_off, m.soundButton.image.sprite);
        int clicks = EngineLoop.ClipsPlayed.Count;
        m.more(); m.share(); m.Rate();
        Assert.Equal(clicks, EngineLoop.ClipsPlayed.Count);
        Assert.Equal(3, EngineLoop.OpenedURLs.Count);
        m.sound();
        Assert.Same(m.S_on, m.soundButton.image.sprite);
        m.QuitApp();
        Assert.True(EngineLoop.QuitCalled);
        m.play();
        EngineLoop.Frame();
        Assert.Equal("Missions", Application.loadedLevelName);
    }

    /// <summary>
    /// Lists six scenes so both mission names and the menu and store scenes resolve. The three
    /// mission buttons start without their unlock sprites.
    /// </summary>
    Missions MissionSelect()
    {
        EngineLoop.Scenes = new[] { "MainMenu", "StoreController", "rocketsScene1", "rocketsScene2", "rocketsScene3", "rocketsScene4" };
        Missions m = null;
        EngineLoop.Load(() =>
        {
            m = Add<Missions>("missions");
            m.loading_temp = Off("loading");
            m.Mission2 = Make("m2", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            m.Mission3 = Make("m3", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            m.Mission4 = Make("m4", null, typeof(Image), typeof(Button)).GetComponent<Button>();
            m.Mission2unLock = new Sprite(); m.Mission3unLock = new Sprite(); m.Mission4unLock = new Sprite();
        });
        EngineLoop.Frame();
        return m;
    }

    [Fact]
    public void Job05_MissionSelect()
    {
        // Unlockedmissions 3 gives missions 2 and 3 their unlock sprites, while mission 4 keeps a
        // null sprite.
        PlayerPrefs.SetInt("Unlockedmissions", 3);
        var m = MissionSelect();
        Assert.Same(m.Mission2unLock, m.Mission2.image.sprite);
        Assert.Same(m.Mission3unLock, m.Mission3.image.sprite);
        Assert.Null(m.Mission4.image.sprite);

        // A mission beyond the unlock count shows no loading panel, and the next frame lands on
        // MainMenu. An unlocked mission shows the loading panel, then loads.
        m.LoadLevel("rocketsScene4");
        EngineLoop.Frame();
        Assert.False(m.loading_temp.activeSelf);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        m.LoadLevel("rocketsScene3");
        Assert.True(m.loading_temp.activeSelf);
        EngineLoop.Frame();
        Assert.Equal("rocketsScene3", Application.loadedLevelName);

        // A new screen is built each time, because the previous scene switch destroyed the old
        // one.
        m = MissionSelect();
        m.back();
        EngineLoop.Frame();
        Assert.Equal("StoreController", Application.loadedLevelName);
        m = MissionSelect();
        EngineLoop.Press(KeyCode.Escape);
        EngineLoop.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void Job06_MissionButtonsAndLoadingBar()
    {
        EngineLoop.Scenes = new[] { "MainMenu", "StoreController", "rocketsScene1", "rocketsScene2", "rocketsScene3", "rocketsScene4" };
        // Starting Menu should keep the screen from sleeping.
        var menu = Add<Menu>("menu");
        EngineLoop.Frame();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        menu.scene4();
        EngineLoop.Frame();
        Assert.Equal("rocketsScene4", Application.loadedLevelName);

        // The scene that loads is the one named by the static loading_levelValue.
        start_loading.loading_levelValue = "rocketsScene2";
        start_loading bar = null;
        EngineLoop.Load(() =>
        {
            bar = Add<start_loading>("loader");
            bar.loading_slider = Add<Slider>("bar");
            bar.loading_levelName = "";
        });
        EngineLoop.Run(0.5f);
        // 0.5 s is 30 frames, and 0.24 over 30 frames means 0.008 per frame, reaching 1 after 125
        // frames. The switch is expected after 2.1 s but by 2.2 s.
        Assert.Equal(0.008f * 30, bar.loading_slider.value, 3);
        EngineLoop.Run(1.6f);
        Assert.Equal("rocketsScene4", Application.loadedLevelName);
        EngineLoop.Run(0.1f);
        Assert.Equal("rocketsScene2", Application.loadedLevelName);
    }
}
