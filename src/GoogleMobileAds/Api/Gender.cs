/*
 * Gender values for ad requests, with Unknown as zero, the default for an unset field.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
