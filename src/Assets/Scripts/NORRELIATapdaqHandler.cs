using UnityEngine;

public class NORRELIATapdaqHandler : SingeltonBase<NORRELIATapdaqHandler>
{
	bool noInventoryAtLevelEnd;

	public void LoadAd(int level)
	{
		AdManager.RequestAdMobInterstitial();
	}

	public void RequestLevelEndAd(int level)
	{
		if (!SingeltonBase<TapdaqManager>.Instance.IsAdLoaded(AdManager.loadedAdType))
		{
			AdManager.RequestAdMobInterstitial();
		}
	}

	public void ShowAd()
	{
		AdManager.ShowAdmonInterstitial();
	}

	public void ShowLevelEndAd()
	{
		noInventoryAtLevelEnd = !SingeltonBase<TapdaqManager>.Instance.IsAdLoaded(AdManager.loadedAdType);
		AdManager.ShowAdmonInterstitial();
	}

	public void ShowCrossPromotionOnNoInventory(int level)
	{
		if (noInventoryAtLevelEnd && !PreferenceManager.AdsRemoved)
		{
			Debug.Log("[ads] cross promotion, level " + level);
			AdManager.ShowPHContent(AdManager.PH_GANGWARSPROMO);
		}
	}

	public void CloseMenuAd()
	{
		AdManager.HideAdmobBanner();
		AdManager.hideAdmob();
	}
}
