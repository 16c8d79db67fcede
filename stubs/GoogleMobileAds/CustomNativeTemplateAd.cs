// Stand-in for GoogleMobileAds.Api.CustomNativeTemplateAd (Google Mobile Ads), empty.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
