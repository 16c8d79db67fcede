// Stand-in for GoogleMobileAds.Api.CustomNativeTemplateAd (Google Mobile Ads): the ad type, empty.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
