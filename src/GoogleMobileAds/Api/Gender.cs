/*
 * Gender values for ad targeting, with fixed integer values.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        /// <summary>
        /// Explicit numbers keep 0, 1 and 2 stable if the members are reordered.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
