/*
 * Loads ads from a request, reporting a custom native template ad or a failure through events.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads ad.
        void LoadAd(AdRequest request);
    }
}
