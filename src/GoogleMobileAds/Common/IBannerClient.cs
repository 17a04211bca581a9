using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner contract. The view is placed either by an AdPosition preset or by x, y screen
    /// coordinates. Its lifetime runs from CreateBannerView to DestroyBannerView, with loading,
    /// showing and hiding in between.
    /// </summary>
    public interface IBannerClient
    {
        // Raised when an banner ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an banner ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a banner ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when a banner ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the banner ad is left the application..
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Craetes a banner view with the specified |adUnitId|, |adSize|, and
        // |position|.
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Creates a banner view with the specified |adUnitId|, |adSize|, and
        // screen coordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads ad.
        void LoadAd(AdRequest request);

        // Display the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
