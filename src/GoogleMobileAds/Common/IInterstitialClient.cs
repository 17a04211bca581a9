using GoogleMobileAds.Api;

using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interstitial contract. IsLoaded lets a caller check before ShowInterstitial.
    /// DestroyInterstitial ends the ad made by CreateInterstitialAd. Outcomes arrive through the
    /// events.
    /// </summary>
    public interface IInterstitialClient
    {
        // Raised when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is left the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an interstitial ad.
        void LoadAd(AdRequest request);

        // Returns true if an ad is loaded.
        bool IsLoaded();

        // Displays an interstitial ad.
        void ShowInterstitial();

        // Destroys an interstitial ad.
        void DestroyInterstitial();
    }
}
