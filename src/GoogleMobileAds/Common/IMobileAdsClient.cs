namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Initialize takes the app id, not an ad unit id.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes the Google Mobile Ads SDK.
        void Initialize(string appId);
    }
}
