using GoogleMobileAds.Api;

using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Same events and lifecycle as IBannerClient, for a native express ad view. It is placed by
    /// AdPosition or by x, y coordinates, then loaded, shown, hidden and destroyed.
    /// </summary>
    public interface INativeExpressAdClient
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

        // Craetes a native express ad view with the specified |adUnitId|,
        // |adSize|, and |position|.
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Creates a native express ad view with the specified |adUnitId|,
        // |adSize|, and screen coordinates.
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, int x, int y);

        // Loads ad.
        void LoadAd(AdRequest request);

        // Displays the native express ad view on the screen.
        void ShowNativeExpressAdView();

        // Hides the native express ad view.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
