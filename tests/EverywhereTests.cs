/*
 * Tests scene scripts against the stub engine: sound, music and control panels chosen from saved
 * PlayerPrefs, with Escape going back to scene 0; ad calls and the rewarded-video panels; and
 * spinning blades, a door that switches itself off, and a collision trigger. Each test builds
 * objects in an EngineLoop.Load callback or with the Scene helpers, runs one or more frames, and
 * then checks state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 26 to 28: scripts used in every scene.</summary>
public class EverywhereTests : Scene
{
    [Fact]
    public void Job26_SoundMusicAndControls()
    {
        EngineLoop.Scenes = new[] { "menu", "rocketsScene1" };
        // Starting in scene 1 lets the later check for level 0 show that Escape changed the scene;
        // LoadLevel only sets the pending level, and the following Frame applies it.
        Application.LoadLevel(1);
        EngineLoop.Frame();
        // Both keys are set before Load so the scripts can read them as they start; with value 2
        // the checks below expect silent effects, playing music and the advanced controls shown.
        PlayerPrefs.SetInt("sound", 2);
        PlayerPrefs.SetInt("control", 2);
        AudioSource sfx = null, music = null;
        ControlSwitch controls = null;
        EngineLoop.Load(() =>
        {
            sfx = Make("sfx", null, typeof(AudioSource), typeof(soundController)).GetComponent<AudioSource>();
            music = Make("music", null, typeof(AudioSource), typeof(soundController1)).GetComponent<AudioSource>();
            // Only music gets a clip because the stub AudioSource reports isPlaying as false for a
            // source without one.
            music.clip = new AudioClip();
            controls = Add<ControlSwitch>("controls");
            // Every panel starts inactive, so the checks below show which ones the script switches
            // on.
            controls.SimpleControl = Off(); controls.simpleFireButton = Off(); controls.simpleSlider = Off();
            controls.AdvancedControl = Off(); controls.advancedFirebutton = Off(); controls.advancedChangeButton = Off();
            controls.MouseClickControler = Off();
        });
        Assert.False(sfx.isPlaying);
        Assert.True(music.isPlaying);
        Assert.True(controls.AdvancedControl.activeSelf && controls.advancedFirebutton.activeSelf && controls.advancedChangeButton.activeSelf && controls.MouseClickControler.activeSelf);
        Assert.False(controls.SimpleControl.activeSelf || controls.simpleFireButton.activeSelf || controls.simpleSlider.activeSelf);
        EngineLoop.Press(KeyCode.Escape);
        EngineLoop.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Job27_Ads()
    {
        adInitialize.initializeOnce = true;
        // Setting 0.5 first means the later check for 1 shows that the script resets timeScale.
        Time.timeScale = 0.5f;
        var ads = Add<adInitialize>("ads");
        Add<adInitialize>("adsInNextScene");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(AdsManager.BannerAtLeft);
        Assert.Equal(7, AdsManager.Instance.Calls.Count);
        Assert.Single(AdsManager.Instance.Calls, "initAdmobBanner");
        // Clearing the recorded calls makes the next check list only the ten calls below, in
        // order.
        AdsManager.Instance.Calls.Clear();
        ads.showAdmobBanner(); ads.hideAdmobBanner(); ads.showAdmobInterstitial(); ads.hideInterstitial();
        ads.showmediumNativeAd(); ads.hideMediumNativeAd(); ads.showUnityAD(); ads.showHeyzap();
        ads.requestAdmobRewarded(); ads.showAdmobRewarded();
        Assert.Equal(new[] { "showBanner", "hideBanner", "ShowInterstitail", "HideAdmobInterstitial", "showNativeAds medium",
            "hideMediumNativeAd", "ShowUnityADS", "heyzapShow", "RequestRewardBasedVideo", "ShowRewardBasedVideo" }, AdsManager.Instance.Calls);

        watchVideo video = null;
        EngineLoop.Load(() =>
        {
            video = Add<watchVideo>("video");
            video.rewardedVideospanel = Make("offer"); video.successpanel = Make("success"); video.failedpanel = Off("failed");
        });
        // After one frame the success panel is expected to be hidden, even though Make left it
        // active.
        EngineLoop.Frame();
        Assert.False(video.successpanel.activeSelf);
        video.rewardedVideo();
        Assert.True(video.failedpanel.activeSelf && !video.successpanel.activeSelf);
        video.closefailedpanel();
        // Without a Reward value the video counts as failed; setting Reward to 1 makes the same
        // call show the success panel instead.
        PlayerPrefs.SetInt("Reward", 1);
        video.rewardedVideo();
        Assert.True(video.successpanel.activeSelf && !video.failedpanel.activeSelf);
        video.closesuccesspanel();
        video.closewatchVideopanel();
        Assert.False(video.successpanel.activeSelf || video.rewardedVideospanel.activeSelf);
    }

    [Fact]
    public void Job28_SmallEffects()
    {
        var blades = Add<rotateBlades>("blades");
        EngineLoop.Run(0.5f);
        // Precision 1 compares the y angle to 140 at one decimal place.
        Assert.Equal(140f, blades.transform.localEulerAngles.y, 1);

        var door = Make("door", null, typeof(Animator), typeof(activefalse));
        door.GetComponent<activefalse>().SetFalse();
        Assert.False(door.activeSelf || door.GetComponent<Animator>().enabled);

        var trigger = Add<rockettrigger>("trigger");
        var fire = Tagged("Fire", typeof(BoxCollider));
        var rock = Make("rock", null, typeof(BoxCollider));
        trigger.SendMessage("OnCollisionEnter", new Collision(fire));
        trigger.SendMessage("OnCollisionEnter", new Collision(rock));
        // The null checks run after a Frame, since destroyed objects are only removed once the
        // frame ends.
        EngineLoop.Frame();
        Assert.True(fire == null);
        Assert.False(rock == null);
    }
}
