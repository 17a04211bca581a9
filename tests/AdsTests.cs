/*
 * Drives AdmobAds' static methods against the stub ad services and checks the console lines and
 * PlayerPrefs they leave. Each test starts from GameTest's reset of AdmobAds' static interstitial
 * and admobLoadOk fields.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
	[Fact]
	public void AnAdShowsBetweenScreensAndTheFirstStoresItsStartDate()
	{
		AdmobAds.showAds();
		Assert.Equal(new[] { "Unity ad shown" }, Lines());
		Assert.NotEqual(string.Empty, PlayerPrefs.GetString("AdStartDate", string.Empty));
	}

	[Fact]
	public void TheInterstitialLoadsThenShowsAndOutlivesTheScene()
	{
		Add<AdmobAds>("Ads");
		Frame.Run();
		AdmobAds.ShowInterstitial();
		AdmobAds.LoadAndShowInterstitialAds(true);
		// Loading a scene clears its objects but not AdmobAds' static fields, so the later
		// "Interstitial shown" line is expected to survive the scene change.
		Frame.Load("Level");
		Add<AdmobAds>("Ads");
		Frame.Run();
		AdmobAds.LoadAndShowInterstitialAds(false);
		Assert.Equal(new[] { "Interstitial is not ready yet.", "Interstitial shown" }, Lines());
	}

	[Fact]
	public void AfterAFailedLoadUnityAdsStandInUntilTheNextLoadRequest()
	{
		Add<AdmobAds>("Ads");
		Frame.Run();
		// Raises the failure handler directly, with a null sender, as the ad service would; from
		// then on a plain show is expected to fall back to Unity Ads until a load is requested.
		AdmobAds.HandleInterstitialFailedToLoad(null, new AdFailedToLoadEventArgs { Message = "No fill" });
		AdmobAds.LoadAndShowInterstitialAds(false);
		AdmobAds.LoadAndShowInterstitialAds(true);
		AdmobAds.LoadAndShowInterstitialAds(false);
		Assert.Equal(new[] { "Unity ad shown", "Interstitial shown" }, Lines());
	}
}
