#if UNITY_ANDROID || UNITY_IOS || UNITY_EDITOR

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types supported by the Google Mobile Ads Unity plugin.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom native template ad. See <see 
        /// cref="AdLoader.LoadAd(AdRequest)"/> and <see
        /// cref="CustomNativeTemplateAd.PerformClick(string)"/> for more
        /// information.
        /// </summary>
        CustomTemplate = 0
    }
}
#endif
