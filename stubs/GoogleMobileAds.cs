// Stand-in for the Google Mobile Ads classes that src/ calls and src/GoogleMobileAds lacks, an ad
// service: LoadAd marks the ad loaded and raises OnAdLoaded; Show prints a line.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs { }

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class Ad
	{
		private readonly string kind;
		private bool loaded;

		protected Ad(string kind)
		{
			this.kind = kind;
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		/// <summary>
		/// Marks the ad loaded and raises OnAdLoaded before returning, so a load never fails here;
		/// the real SDK loads over the network and raises OnAdLoaded or OnAdFailedToLoad later.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Show() => Console.WriteLine(kind + " shown");
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base("Interstitial") { }
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("Banner") { }
	}

	public class RewardBasedVideoAd : Ad
	{
		public RewardBasedVideoAd() : base("Reward based video") { }

		public void LoadAd(AdRequest request, string adUnitId) => LoadAd(request);
	}
}
