using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the interface for interstitial ad clients.
    internal interface IInterstitialClient
    {
        // Called when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request filed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called just before presenting an interstitial.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the interstitial is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the user is about to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial instance.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Checks if the interstitial is loaded.
        bool IsLoaded();

        // Shows the loaded interstitial.
        void ShowInterstitial();

        // Destroys the interstitial.
        void DestroyInterstitial();
    }
}
