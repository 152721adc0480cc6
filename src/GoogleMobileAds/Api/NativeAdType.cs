/*
 * The kinds of native ad; CustomTemplate is the only member, with value zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
