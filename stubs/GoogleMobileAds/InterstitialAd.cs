// Stand-in for the Google Mobile Ads SDK: a full-screen ad.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
    }
}
