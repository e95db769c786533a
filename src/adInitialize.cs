/*
 * Sets up every ad network once per run from IDs and sizes set in the inspector, and exposes
 * wrappers that forward show, hide and request calls to the AdsManager singleton. The static
 * initializeOnce flag is shared by all instances, so only the first instance to Awake does the
 * setup; later instances skip it but still work as wrappers. Native ads are picked by the keys
 * small, medium and large.
 */
using UnityEngine;




public class adInitialize : MonoBehaviour
{
		/// <summary>
		/// Being static, it keeps its value across scene loads and is not reset when a new instance
		/// is created.
		/// </summary>
		static public bool initializeOnce = true;
		[SerializeField]
		string BannerId;
		[SerializeField]
		string InterstitialId;

		[SerializeField]
		string unityid;
		[SerializeField]
		string heyzappid;

		[SerializeField]
		string admobRewardedVideo;

		[SerializeField]
		string ApplovinSDK_Key;

		public string smallNativeID;
		public string mediumNativeID;

		public string largeNativeID;
		public GoogleMobileAds.Api.AdPosition smallNativePosition;
		public GoogleMobileAds.Api.AdPosition mediumNativePosition;
		public GoogleMobileAds.Api.AdPosition largeNativePosition;

		/// <summary>
		/// Native ad sizes are passed to AdsManager as width then height; all three default to a
		/// width of 280.
		/// </summary>
		public int smallheight = 80;
		public int smallwidth = 280;

		public int mediumheight = 132;
		public int mediumwidth = 280;

		public int largeheight = 250;
		public int largewidth = 280;
		void Awake ()
		{
				//TimeScale fixed for utilizing unitys Time.deltaTime functionality
				Time.timeScale = 1;

				// The flag is cleared before any SDK call, so if a later call throws, setup is
				// still not attempted again.
				if (initializeOnce) {
						initializeOnce = false;
						AppLovin.SetSdkKey (ApplovinSDK_Key);
						AppLovin.InitializeSdk ();
						// BannerAtLeft is set before the banner is created, so it is already in
						// place when initAdmobBanner runs.
						AdsManager.BannerAtLeft = true;
						AdsManager.Instance.initAdmobBanner (BannerId);
						AdsManager.Instance.initAdmobInterstitial (InterstitialId);
						AdsManager.Instance.InitUnityadd (unityid);
					
						AdsManager.Instance.InitHeyzap (heyzappid);
						AdsManager.Instance.initSmallNativeAd (smallNativeID, smallwidth, smallheight, smallNativePosition);
						AdsManager.Instance.initMediumNativeAd (mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
						AdsManager.Instance.initLargeNativeAd (largeNativeID, largewidth, largeheight, largeNativePosition);
					
				}
		}

		public void hideInterstitial ()
		{
			AdsManager.Instance.HideAdmobInterstitial();
		}
		/// <summary>
		/// Only requests a rewarded video; showAdmobRewarded is the call that displays it.
		/// </summary>
		public void requestAdmobRewarded ()
		{
				AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);
		}
		public void showAdmobRewarded()
		{
			AdsManager.Instance.ShowRewardBasedVideo ();
		}

		//show small native ad
		public void showSmallNativeAd ()
		{
				// The three native show methods differ only in the size key passed here.
				AdsManager.Instance.showNativeAds ("small");
		}

		public void showmediumNativeAd ()
		{
				AdsManager.Instance.showNativeAds ("medium");
		}

		public void showlargeNativeAd ()
		{
				AdsManager.Instance.showNativeAds ("large");
		}

		public void showAdmobBanner ()
		{
				AdsManager.Instance.showBanner ();
		}

		public void hideSmallNativeAd ()
		{
				AdsManager.Instance.hideSmallNativeAd ();
		}

		public void hideMediumNativeAd ()
		{
				AdsManager.Instance.hideMediumNativeAd ();
		}

		public void hideLargeNativeAd ()
		{
				AdsManager.Instance.hideLargeNativeAd ();
				Debug.Log ("hide large native ad");

		}

		public void hideAdmobBanner ()
		{
				AdsManager.Instance.hideBanner ();
		}

		public void showAdmobInterstitial ()
		{
				AdsManager.Instance.ShowInterstitail ();
		}

		public void showUnityAD ()
		{
				AdsManager.Instance.ShowUnityADS ();
		}

		public void showHeyzap ()
		{
				AdsManager.Instance.heyzapShow ();
		}

		public	void showTestSuite ()
		{
				AdsManager.Instance.showTestSuite ();
		}

}
