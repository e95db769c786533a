// Stand-ins for the ad SDKs (the ads manager, AppLovin, Google Mobile Ads), not the SDKs: no ad is
// shown and no network is reached. AdsManager records each call in Calls for a host to read.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();
    public static bool BannerAtLeft;
    public readonly List<string> Calls = new List<string>();
    void Record([CallerMemberName] string call = null) { Calls.Add(call); }

    public void initAdmobBanner(string id) { Record(); }
    public void initAdmobInterstitial(string id) { Record(); }
    public void InitUnityadd(string id) { Record(); }
    public void InitHeyzap(string id) { Record(); }
    public void initSmallNativeAd(string id, int width, int height, GoogleMobileAds.Api.AdPosition position) { Record(); }
    public void initMediumNativeAd(string id, int width, int height, GoogleMobileAds.Api.AdPosition position) { Record(); }
    public void initLargeNativeAd(string id, int width, int height, GoogleMobileAds.Api.AdPosition position) { Record(); }
    public void showBanner() { Record(); }
    public void hideBanner() { Record(); }
    public void ShowInterstitail() { Record(); }
    public void HideAdmobInterstitial() { Record(); }
    public void showUnityAdmob() { Record(); }
    public void ShowUnityADS() { Record(); }
    public void heyzapShow() { Record(); }
    public void showTestSuite() { Record(); }
    public void showNativeAds(string size) { Record("showNativeAds " + size); }
    public void hideSmallNativeAd() { Record(); }
    public void hideMediumNativeAd() { Record(); }
    public void hideLargeNativeAd() { Record(); }
    public void RequestRewardBasedVideo(string id) { Record(); }

    // There is no video to show, so the reward fails.
    public void ShowRewardBasedVideo()
    {
        Record();
        PlayerPrefs.SetInt("Reward", 2);
    }
}

public static class AppLovin
{
    public static void SetSdkKey(string key) { }
    public static void InitializeSdk() { }
}

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }
}
