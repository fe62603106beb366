// Stand-in for the Google Mobile Ads SDK: a banner ad that can be shown and hidden.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public string AdUnitId;
        public bool IsShown;

        public BannerView(string adUnitId)
        {
            AdUnitId = adUnitId;
        }

        public void Show()
        {
            IsShown = true;
            UnityEngine.Debug.Log("[admob] banner shown");
        }

        public void Hide()
        {
            IsShown = false;
            UnityEngine.Debug.Log("[admob] banner hidden");
        }
    }
}
