// Stand-in for Google Mobile Ads' GoogleMobileAds.Api.InterstitialAd: no ad network; a load finishes on
// the next frame, and a shown interstitial is printed.
using System;
using Engine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;
        bool destroyed;

        public event EventHandler<EventArgs> OnAdLoaded;

        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public InterstitialAd( string adUnitId )
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Never raises OnAdLoaded inside this call.
        /// </summary>
        public void LoadAd( AdRequest request )
        {
            Stage.NextFrame( ( ) =>
            {
                if ( !destroyed )
                {
                    loaded = true;
                    OnAdLoaded?.Invoke( this, EventArgs.Empty );
                }
            } );
        }

        /// <summary>
        /// A destroyed interstitial neither finishes loading nor shows.
        /// </summary>
        public void Destroy( )
        {
            destroyed = true;
            loaded = false;
        }

        public void Show( )
        {
            if ( loaded )
            {
                Console.WriteLine( "AdMob: interstitial " + adUnitId + " shown" );
            }
        }
    }
}
