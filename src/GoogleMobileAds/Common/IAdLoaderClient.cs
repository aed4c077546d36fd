using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface defining the events exposed by the AdLoader class.
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Results arrive through the events above, so LoadAd itself returns nothing.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
