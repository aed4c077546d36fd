using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The client for the NativeExpressAdView object. 
    internal interface INativeExpressAdClient
    {
        // Raised when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the NativeExpressAdView.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when an ad is closed. This is falled before control is returned to the app.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when an ad leaves the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a native express ad view. 
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a native express ad view. 
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad on the screen
        void ShowNativeExpressAdView();

        // Hides the ad from the screen.
        void HideNativeExpressAdView();

        // Destroys the NativeExpressAdView.
        void DestroyNativeExpressAdView();
    }
}
