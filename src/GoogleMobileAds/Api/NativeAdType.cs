/*
 * Kinds of native ad; CustomTemplate is the sole member.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
