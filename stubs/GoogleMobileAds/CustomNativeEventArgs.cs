// Stand-in for Google Mobile Ads' GoogleMobileAds.Api.CustomNativeEventArgs: named by the plug-in's client interfaces in src/.
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
