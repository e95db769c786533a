using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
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
        menu.AllFunctions((int)MainMenu.Buttons.PLAY);
        Assert.True(menu.panels[1].activeSelf);
        Assert.False(menu.panels[0].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.BACKLEVELS);
        Assert.True(menu.panels[0].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.QUIT);
        Assert.True(menu.panels[2].activeSelf);
        menu.AllFunctions((int)MainMenu.Buttons.NO);
        Assert.True(menu.panels[0].activeSelf && !menu.panels[2].activeSelf);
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
}
