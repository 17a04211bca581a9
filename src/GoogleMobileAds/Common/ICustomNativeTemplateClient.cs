using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Access to one custom native template ad: its template id, named assets as text or image
    /// bytes, and click and impression reporting.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Gets the ID specified when creating the native ad template.
        string GetTemplateId();

        // Gets the image corresponding to the key as a byte array.
        byte[] GetImageByteArray(string key);

        // Returns list of available assets in native template.
        List<string> GetAvailableAssetNames();

        // Return the text associated with the given key.
        string GetText(string key);

        // Indicate that a click has occurred on a custom native template ad.
        void PerformClick(string assetName);

        // Record that an impression has occurred with the underlying
        // CustomNativeAd.
        void RecordImpression();

    }
}
