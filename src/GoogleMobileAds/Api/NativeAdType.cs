/*
 * Native ad formats; custom templates are the only kind here.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
