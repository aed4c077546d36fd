// Stand-in for Google Mobile Ads' GoogleMobileAds.Api.AdSize: named by the plug-in's client interfaces in src/.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
