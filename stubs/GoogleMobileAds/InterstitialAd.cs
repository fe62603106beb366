// Stand-in for the Google Mobile Ads SDK: a full-screen ad that is loaded, then shown once.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public string AdUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            AdUnitId = adUnitId;
        }

        public void LoadAd()
        {
            loaded = true;
            UnityEngine.Debug.Log("[admob] interstitial loaded");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            UnityEngine.Debug.Log(loaded ? "[admob] interstitial shown" : "[admob] interstitial not loaded");
            loaded = false;
        }
    }
}
