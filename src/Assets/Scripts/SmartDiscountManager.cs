using UnityEngine;
using System;

public class SmartDiscountManager : SingeltonBase<SmartDiscountManager>
{
	[System.Serializable]
	public class DiscountedGunData
	{
		public int GunId;
		public int gunModelIndex;
		public string GunName;
		public int OriginalPrice;
		public int DiscountedPrice;
		public int DiscountPercentage;
		public string inappString;
	}

	public int OfferDays = 3;
	public int OfferDiscount = 30;
	public string[] GunNames = { "Classic", "Hunter", "Ranger", "Marksman", "Viper", "Falcon", "Nighthawk", "Predator", "Reaper", "Phantom", "Titan", "Annihilator" };
	public int[] GunPrices = { 0, 300, 450, 600, 800, 1000, 1250, 1500, 1800, 2100, 2500, 3000 };

	public DiscountedGunData RunningOfferObject;

	void Awake()
	{
		CalculateDiscountForCurrentGun();
		if (!PlayerPrefs.HasKey("offer_end_time"))
		{
			OfferEndTime = DateTime.Now.AddDays(OfferDays);
		}
	}

	public void CalculateDiscountForCurrentGun()
	{
		// When every gun is unlocked the offer stays on the last gun, with GunFound 0.
		int gun = GunNames.Length - 1;
		GunFound = 0;
		for (int i = 0; i < GunNames.Length; i++)
		{
			if (!Constants.getIsGunUnLocked(i + 1))
			{
				gun = i;
				GunFound = 1;
				break;
			}
		}

		RunningOfferObject = new DiscountedGunData();
		RunningOfferObject.GunId = gun;
		RunningOfferObject.gunModelIndex = gun;
		RunningOfferObject.GunName = GunNames[gun];
		RunningOfferObject.OriginalPrice = GunPrices[gun];
		RunningOfferObject.DiscountPercentage = OfferDiscount;
		RunningOfferObject.DiscountedPrice = GunPrices[gun] * (100 - OfferDiscount) / 100;
		RunningOfferObject.inappString = "gun_offer_" + (gun + 1);
	}

	public TimeSpan RemainingOfferTime()
	{
		TimeSpan remaining = OfferEndTime - DateTime.Now;
		if (remaining.TotalSeconds < 0)
		{
			return TimeSpan.Zero;
		}
		return remaining;
	}

	public DateTime OfferEndTime
	{
		get
		{
			return new DateTime(long.Parse(PlayerPrefs.GetString("offer_end_time", "0")));
		}
		set
		{
			PlayerPrefs.SetString("offer_end_time", value.Ticks.ToString());
		}
	}

	public int LevelFailedTimes
	{
		get { return PlayerPrefs.GetInt("level_failed_times", 0); }
		set { PlayerPrefs.SetInt("level_failed_times", value); }
	}

	public int BossFailedTimes
	{
		get { return PlayerPrefs.GetInt("boss_failed_times", 0); }
		set { PlayerPrefs.SetInt("boss_failed_times", value); }
	}

	public int NormalMissionCompleteTimes
	{
		get { return PlayerPrefs.GetInt("normal_mission_complete_times", 0); }
		set { PlayerPrefs.SetInt("normal_mission_complete_times", value); }
	}

	public int EndlessMissionCompleteTimes
	{
		get { return PlayerPrefs.GetInt("endless_mission_complete_times", 0); }
		set { PlayerPrefs.SetInt("endless_mission_complete_times", value); }
	}

	public int ShouldShowTryGunScreen
	{
		get { return PlayerPrefs.GetInt("should_show_try_gun_screen", 0); }
		set { PlayerPrefs.SetInt("should_show_try_gun_screen", value); }
	}

	public int TryGunOfferActive
	{
		get { return PlayerPrefs.GetInt("try_gun_offer_active", 0); }
		set { PlayerPrefs.SetInt("try_gun_offer_active", value); }
	}

	public int GunShownInTryOffer
	{
		get { return PlayerPrefs.GetInt("gun_shown_in_try_offer", 0); }
		set { PlayerPrefs.SetInt("gun_shown_in_try_offer", value); }
	}

	public int LastIAPClaimed
	{
		get { return PlayerPrefs.GetInt("last_iap_claimed", 0); }
		set { PlayerPrefs.SetInt("last_iap_claimed", value); }
	}

	public int GunFound
	{
		get { return PlayerPrefs.GetInt("gun_found", 0); }
		set { PlayerPrefs.SetInt("gun_found", value); }
	}
}
