using UnityEngine;

public class TapdaqManager : SingeltonBase<TapdaqManager>
{
	public void LoadAd(AdTypes adType)
	{
		AdNetwork.Load(AdTypeName(adType));
	}

	public bool IsAdLoaded(AdTypes adType)
	{
		return AdNetwork.IsLoaded(AdTypeName(adType));
	}

	public void ShowVideo()
	{
		AdNetwork.Show(AdTypeName(AdTypes.Video));
	}

	public void ShowInterstitial()
	{
		AdNetwork.Show(AdTypeName(AdTypes.Interstitial));
	}

	string AdTypeName(AdTypes adType)
	{
		return adType.ToString().ToLower();
	}
}
