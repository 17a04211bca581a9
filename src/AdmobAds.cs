/*
 * Wraps Google Mobile Ads and Unity Ads in static members, so any script can request or show ads
 * without holding a reference. Start creates the interstitial object once. Callers then pass true
 * to LoadAndShowInterstitialAds to request a load, and false to show whatever is ready, with Unity
 * Ads as the fallback. The interstitial load callbacks set admobLoadOk, which the load branch
 * reads to decide whether to request again. showAds is a separate path that shows Unity Ads
 * directly, gated by stored PlayerPrefs values.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdmobAds : MonoBehaviour
{
	/// <summary>
	/// Static fields, so the ad objects, flags and counter are shared by every AdmobAds instance
	/// and by every static caller.
	/// </summary>
	private static BannerView bannerView;
	private static InterstitialAd interstitial;
	private static RewardBasedVideoAd rewardBasedVideo;
	private static string outputMessage = string.Empty;
	public static bool BannerViewLoaded;
	/// <summary>
	/// Counts showAds calls since the last reset; showAds resets it to 0 once count + 1 reaches
	/// watch.
	/// </summary>
	private static int count = 0;
	private const int totalWatchCount = 0;
	/// <summary>
	/// True until an interstitial load fails, and again after a successful load.
	/// While it is false, only LoadAndShowInterstitialAds(true) requests a new load.
	/// </summary>
	private static bool admobLoadOk = true;

	public static string OutputMessage
	{
		set { outputMessage = value; }
	}

	// Use this for initialization
	private void Start()
	{
		// Because the field is static, only the first AdmobAds to start creates the interstitial;
		// later instances reuse it.
		if (interstitial == null)
		{
			RequestInterstitial();
		}
	}

	private static void RequestBanner()
	{
		const string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		// SmartBanner matches the screen width and is anchored to the top; handlers are attached
		// before LoadAd so the load result reaches them.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdOpening += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
		bannerView.LoadAd(createAdRequest());
	}

	/// <summary>
	/// Only constructs the interstitial and subscribes its callbacks; no request is sent here, so
	/// IsLoaded stays false until LoadAndShowInterstitialAds calls LoadAd.
	/// </summary>
	public static void RequestInterstitial()
	{
		const string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
	}

	private static AdRequest createAdRequest()
	{
		// Builds a new request with default settings for each load.
		return new AdRequest.Builder().Build();
	}

	private static void RequestRewardBasedVideo()
	{
		const string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
		rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
	}

	public static void LoadAndShowInterstitialAds(bool loadAds)
	{
		if (interstitial == null)
		{
			// A call that finds no interstitial only creates it; nothing is loaded or shown on
			// that call.
			RequestInterstitial();
		}
		else
		{
			// When loadAds is true, this method never shows anything. It only requests a load when
			// nothing is loaded; after a failed load a call to show falls back to Unity Ads instead.
			if (interstitial != null && !interstitial.IsLoaded() && (admobLoadOk || loadAds))
			{
				interstitial.LoadAd(createAdRequest());
			}
			else if (interstitial.IsLoaded() && !loadAds)
			{
				interstitial.Show();
			}
			else if (Advertisement.IsReady() && !loadAds)
			{
				Advertisement.Show();
			}
		}
	}

	public static void ShowInterstitial()
	{
		// Has no Unity Ads fallback and needs the interstitial to have been created already.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}

	public static void showAds()
	{
		// A stored purchase value equal to this string skips every ad, and count is left
		// untouched.
		if (PlayerPrefs.GetString("ProPurchaseFVSL", "Test") == "SomSuccessPri")
		{
			return;
		}

		// The number of calls needed between ads; every branch below leaves it at 0.
		int watch = 0;
		try
		{
			// The first call stores the current time; later calls parse it and measure elapsed
			// days. The empty catch ignores a stored string that DateTime.Parse rejects, and watch
			// stays 0.
			string dt = PlayerPrefs.GetString("AdStartDate", string.Empty);
			if (dt == string.Empty)
			{
				watch = 0;
				PlayerPrefs.SetString("AdStartDate", System.DateTime.Now.ToString());
			}
			else
			{
				var dt2 = System.DateTime.Parse(dt);
				var ts = System.DateTime.Now - dt2;
				if (ts.TotalDays <= 1)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 2)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 3)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 4)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 5)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 6)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 7)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 8)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 9)
				{
					watch = 0;
				}
				else if (ts.TotalDays == 10)
				{
					watch = 0;
				}
				else if (ts.TotalDays > 10)
				{
					watch = 0;
				}
			}
		}
		catch
		{
		}

		// Trace: count is at least 1 here, so with watch 0 the test count + 1 >= watch holds on
		// every call. The Unity ad shows whenever it is ready and the stored int is not 11.
		count++;
		int iVal = PlayerPrefs.GetInt("Purchsed123", 0);
		if (iVal != 11)
		{
			if (count + 1 >= watch && Advertisement.IsReady())
			{
				Advertisement.Show();
			}
		}

		// The reset runs even when the ad was skipped because it was not ready or because of the
		// stored int, so count returns to 0 after every call.
		if (count + 1 >= watch)
		{
			count = 0;
		}
	}

	private static void ShowRewardBasedVideo()
	{
		if (rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
		}
		else
		{
			MonoBehaviour.print("Reward based video ad is not ready yet.");
		}
	}

	/// <summary>
	/// These banner handlers, and the reward video handlers below, only print to the console.
	/// </summary>
	public static void HandleAdLoaded(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}

	public static void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public static void HandleAdOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}

	private static void HandleAdClosing(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}

	public static void HandleAdClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}

	public static void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}

	/// <summary>
	/// Sets the flag back so that LoadAndShowInterstitialAds(false) can request loads again.
	/// </summary>
	public static void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		admobLoadOk = true;
	}

	public static void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// After a failed load, only LoadAndShowInterstitialAds(true) sends a new request until a
		// later successful load sets the flag back.
		admobLoadOk = false;
	}

	public static void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}

	private static void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
	}

	public static void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
	}

	public static void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}

	public static void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoLoaded event received.");
	}

	public static void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
	}

	public static void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
	}

	public static void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
	}

	public static void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
	}

	/// <summary>
	/// The reward type and amount are only printed; nothing is granted here.
	/// </summary>
	public static void HandleRewardBasedVideoRewarded(object sender, GoogleMobileAds.Api.Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
		MonoBehaviour.print(
			"HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
	}

	public static void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
	}
}
