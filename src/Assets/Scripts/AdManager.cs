using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager {
    #region Constants
    public static bool isRateUsShowing = false;
    public const string FB_LIKE = "https://www.facebook.com";

    public const string CB_APPID = "YOUR_CHARTBOOST_APP_ID";
    public const string CB_APPSIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";

    public const string HeyzapSDK_PublisherID = "YOUR_HEYZAP_PUBLISHER_ID";

    public const string AdMob_BannerAd = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    public const string AdMob_AllInterstitial = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

    public const string PH_GAMELAUNCH = "game_launch";
    public const string PH_GAMELAUNCH_ADS = "ads_game_launch";
    public const string PH_GAMERESUME = "game_resume";
    public const string PH_LEVELCOMPLETE = "level_complete";
    public const string PH_STOREOPEN = "store_open";
    public const string PH_MAINMENU = "main_menu";
    public const string PH_MOPUB = "mopub_ads";

    public const string PH_MOREGAMES = "more_games";
    public const string PH_GANGWARSPROMO = "gangwars_promo";
    public const string PH_GANGWARSLEADERBOARDPROMO = "gangwars_leaderboard_promo";
    public const string PH_INAPPOPEN = "iap_open";

    public const int P_ANDROID = 0;
    public const int P_AMAZON = 1;

    public const int PLATFORM = P_ANDROID;

    // MP Keys
    public const string MP_AllInterstitial = "YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID";
    public const string MP_VIDEO = "YOUR_MOPUB_VIDEO_AD_UNIT_ID";
    #endregion
    #region Variables
    public static BannerView bannerView;
    public static InterstitialAd interstitial;
    #endregion

    #region AdMod

    public static bool Islaunched = false;
    public static void RequestAdmobBanner()
    {
    }

    public static void ShowAdmobBanner()
    {
        if (bannerView != null)
        {
            bannerView.Show();
        }
    }

    public static void HideAdmobBanner()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    public static void RequestAdMobInterstitial()
    {
        if (PreferenceManager.AdsRemoved)
        {
            return;
        }
		UnityEngine.Debug.Log ("Mopub Inside RequestAdMobInterstitial");
		if (Constants.Selected_Level % 2 != 0)
		{
			UnityEngine.Debug.Log ("Tapdaq video load request");
			SingeltonBase<TapdaqManager>.Instance.LoadAd (AdTypes.Video);
			loadedAdType = AdTypes.Video;
		}
		else if (Constants.Selected_Level % 2 == 0)
		{
			SingeltonBase<TapdaqManager>.Instance.LoadAd (AdTypes.Interstitial);
			loadedAdType = AdTypes.Interstitial;
			UnityEngine.Debug.Log ("Tapdaq full load request");
		}
		else
		{
			UnityEngine.Debug.Log ("Tapdaq No request sent");
		}
    }

    public static void ShowAdmonInterstitial()
    {
        if (PreferenceManager.AdsRemoved)
        {
            return;
        }
		UnityEngine.Debug.Log ("Mopub Inside ShowAdmonInterstitial");
		if (AdManager.loadedAdType == AdTypes.Video)
		{
			UnityEngine.Debug.Log ("Tapdaq video show request");
			SingeltonBase<TapdaqManager>.Instance.ShowVideo ();
		}
		else if (AdManager.loadedAdType == AdTypes.Interstitial)
		{
			UnityEngine.Debug.Log ("Tapdaq full show request");
			SingeltonBase<TapdaqManager>.Instance.ShowInterstitial ();
		}
    }


    public static void cacheChartBoost(){
    }
    public static void showChartBoost(){
    }

    public static void loadBanner()
    {
        if (!PreferenceManager.AdsRemoved)
        {
            try
            {

            }
            catch
            {
            }
        }

    }

    public static void showAdmob()
    {
        if (!PreferenceManager.AdsRemoved)
        {
            try
            {
            }
            catch
            {
            }
        }
    }

    public static void hideAdmob()
    {
        try
        {

            UnityEngine.Debug.Log("Banner is now Hide");
        }
        catch
        {

        }
    }

    public static void ShowPHContent(string tag)
    {
    }

    #endregion

    static public AdTypes loadedAdType;
    static public bool isBannerLoaded = false;
    static public bool areAdsInitialized = false;
    static public bool isExitPressed = false;
    static public bool showInterstatialWhenLoaded = false;

    #region Mopub Methods

    static public UpsightAdmanager upSightAdmanager
    {
        get { return UnityEngine.GameObject.FindGameObjectWithTag("UpsightManager").GetComponent<UpsightAdmanager>(); }
    }

    public static void LoadMopubInterstitial()
    {
        if (PreferenceManager.AdsRemoved)
        {
            return;
        }
    }

    public static void ShowMopubInterstitial()
    {
        if (PreferenceManager.AdsRemoved)
        {
            return;
        }
        UnityEngine.Debug.Log("Mopub full show");
        try
        {
        }
        catch
        {
        }
    }

    public static void LoadMopubVideo()
    {
        if (PreferenceManager.AdsRemoved)
        {
            return;
        }
        try
        {
        }
        catch
        {
        }
    }

    public static void ShowMopubVideo()
    {
        if (PreferenceManager.AdsRemoved)
        {
            return;
        }
        UnityEngine.Debug.Log("Mopub video show");
        try
        {
        }
        catch
        {
        }
    }

    #endregion

    #region Google Admob Delegate Functions

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleAdLoaded event received.");
        showAdmob();
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        UnityEngine.Debug.Log("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleAdLeftApplication event received");
    }

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        UnityEngine.Debug.Log("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        UnityEngine.Debug.Log("HandleInterstitialLeftApplication event received");
    }
    #endregion
}
