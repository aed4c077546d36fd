using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines an interface for banner ad clients.
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when an ad is closed. This is falled before control is returned to the app.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the user is about to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view. 
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a banner view. 
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad on the screen.
        void ShowBannerView();

        // Hides the ad from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
