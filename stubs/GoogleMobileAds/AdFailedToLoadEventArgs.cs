// Stand-in for the Google Mobile Ads SDK: why an ad failed to load.
namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : System.EventArgs
    {
        public string Message { get; set; }
    }
}
