// Stand-in for the Google Mobile Ads SDK: a banner ad that can be shown and hidden.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public void Show()
        {
            UnityEngine.Debug.Log("[admob] banner shown");
        }

        public void Hide()
        {
            UnityEngine.Debug.Log("[admob] banner hidden");
        }
    }
}
