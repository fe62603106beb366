using System;
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

public class OffersTests
{
	static void Lose()
	{
		TestGame.Run("wait 2", "press MouseLook.OnBeginPressed", "wait 1", "key Space", "wait 60");
	}

	static GameplaySpecialOfferUIHandler Offer
	{
		get { return TestGame.Find<GameplaySpecialOfferUIHandler>(); }
	}

	[Fact]
	public void SecondLossOffersTheNextGunBoughtWithCoinsOrRefusedByTheStore()
	{
		TestGame.Load("Level4");
		SmartDiscountManager.Instance.LevelFailedTimes = 1;
		Lose();
		Assert.True(TestGame.In(Offer.panel));
		Assert.Equal("Hunter", Offer.GunName.text);
		Assert.Equal("300", Offer.OriginalPrice.text);
		Assert.Equal("210", Offer.discountedPrice.text);
		Assert.Equal(0, SmartDiscountManager.Instance.LevelFailedTimes);

		TestGame.Run("press GameplaySpecialOfferUIHandler.onBuyPressed", "wait 1");
		Assert.True(Constants.getIsGunUnLocked(2));
		Assert.Equal(290, Constants.getPlayerCoins());
		Assert.True(TestGame.Find<MouseLook>().GunsSection[1].activeSelf);
		Assert.False(TestGame.In(Offer.panel));

		TestGame.Run("press LevelWinFail.OnRetry", "wait 3");
		SmartDiscountManager.Instance.LevelFailedTimes = 1;
		Lose();
		Assert.Equal("315", Offer.discountedPrice.text);
		TestGame.Run("press GameplaySpecialOfferUIHandler.onBuyPressed", "wait 1");
		Assert.Contains("[billing] purchase gun_offer_3: not paid", TestGame.Log);
		Assert.False(Constants.getIsGunUnLocked(3));
		Assert.Equal(290, Constants.getPlayerCoins());
	}

	[Fact]
	public void FirstBossLossOffersATrialThatRestartsWithThatGun()
	{
		TestGame.Load("Level4");
		LevelInfoManager.Instance.SelectedLevelType = LevelInfoManager.LevelType.Boss;
		Lose();
		Assert.True(TestGame.In(Offer.TryGunScreen));
		Assert.Equal("Hunter", Offer.TryGunName.text);
		Assert.True(Offer.tryGunModels[1].activeSelf);
		Assert.False(TestGame.In(Offer.panel));

		TestGame.Run("press GameplaySpecialOfferUIHandler.onTryPressed", "wait 3");
		Assert.Equal(1, SmartDiscountManager.Instance.TryGunOfferActive);
		MouseLook look = TestGame.Find<MouseLook>();
		Assert.True(look.GunsSection[1].activeSelf);
		Assert.False(look.GunsSection[0].activeSelf);
	}

	[Fact]
	public void LaterBossOpensWithTheOfferAndItsLossWrapsTheWarningAtFifty()
	{
		TestGame.Load("Level4");
		LevelInfoManager.Instance.SelectedLevelType = LevelInfoManager.LevelType.Boss;
		LevelInfoManager.Instance.SelectedBossLevel = 2;
		TestGame.Run("wait 1");
		Assert.True(TestGame.In(Offer.panel));
		TestGame.Run("press GameplaySpecialOfferUIHandler.onNoThanxPressed", "wait 1");
		Assert.False(TestGame.In(Offer.panel) || Offer.GunsModels[1].activeSelf);

		Lose();
		Assert.True(TestGame.In(Offer.panel) && Offer.GunsModels[1].activeSelf);
		Assert.Equal("I warned you earlier that it will be hard. Try\nthis gun for more damage", Offer.descriptionText.text);
		Assert.Equal(0, SmartDiscountManager.Instance.BossFailedTimes);
	}

	[Fact]
	public void PauseAndQuitShowsTheLoadedAdButNoneAnywhereOnceAdsAreRemoved()
	{
		TestGame.Load("Level4");
		TestGame.Run("wait 2", "press HudScript.onPause", "press HudScript.onPauseYes");
		Assert.Contains("[ads] load video: loaded", TestGame.Log);
		Assert.Contains("[ads] show video", TestGame.Log);

		TestGame.Load("Level4");
		PreferenceManager.AdsRemoved = true;
		Lose();
		TestGame.Run("press LevelWinFail.OnMainMenu", "wait 5");
		Assert.DoesNotContain(TestGame.Log, line => line.StartsWith("[ads]"));
	}

	[Fact]
	public void EvenLevelEndsWithAnInterstitialOrCrossPromotionWhenNoneLoaded()
	{
		TestGame.Load("Level5");
		Lose();
		Assert.Contains("[ads] load interstitial: loaded", TestGame.Log);
		Assert.Contains("[ads] show interstitial", TestGame.Log);
		Assert.DoesNotContain("[ads] cross promotion, level 6", TestGame.Log);

		TestGame.Load("Level5");
		AdNetwork.HasInventory = false;
		Lose();
		Assert.Contains("[ads] show interstitial: none loaded", TestGame.Log);
		Assert.Contains("[ads] cross promotion, level 6", TestGame.Log);
	}

	[Fact]
	public void LossAndFlowStringsReachAnalytics()
	{
		TestGame.Load("Level4");
		Lose();
		Assert.Contains("design Mission5:Failure", GameAnalytics.Events);
		Assert.Contains("progression Fail CartoonEnv:Fail:Mission5 score 0", GameAnalytics.Events);

		string flow = "Menu:Play";
		Constants.AppendIfContainsAndLog(ref flow, ":Buy", ":Shop");
		Assert.Equal("Menu:Play", flow);
		Constants.AppendIfContainsAndLog(ref flow, ":Buy", ":Play");
		Assert.Equal("design Menu:Play:Buy", GameAnalytics.Events[GameAnalytics.Events.Count - 1]);
	}

	[Fact]
	public void OfferSkipsUnlockedGunsAndFindsNoneWhenAllAreUnlocked()
	{
		TestGame.Load("Level4");
		SmartDiscountManager discount = SmartDiscountManager.Instance;
		Constants.setIsGunUnLocked(2, true);
		discount.CalculateDiscountForCurrentGun();
		Assert.Equal(2, discount.RunningOfferObject.GunId);
		Assert.Equal(315, discount.RunningOfferObject.DiscountedPrice);
		Assert.Equal("gun_offer_3", discount.RunningOfferObject.inappString);
		Assert.Equal(1, discount.GunFound);

		for (int i = 1; i <= 12; i++)
		{
			Constants.setIsGunUnLocked(i, true);
		}
		discount.CalculateDiscountForCurrentGun();
		Assert.Equal(0, discount.GunFound);
	}

	[Fact]
	public void OfferTimerCountsDownToOfferEndTimeWhichOutlastsTheScene()
	{
		TestGame.Load("Level4");
		TimeSpan left = SmartDiscountManager.Instance.RemainingOfferTime();
		Assert.Equal(2, left.Days);
		Assert.Equal(23, left.Hours);

		SmartDiscountManager.Instance.OfferEndTime = DateTime.Now.AddDays(-1);
		TestGame.Run("wait 0.1");
		Assert.Equal("00:00:00:00", Offer.Timer.text);
		SmartDiscountManager.Instance.OfferEndTime = DateTime.Now.AddHours(5).AddSeconds(30);
		TestGame.Run("wait 0.1");
		Assert.StartsWith("00:05:00:", Offer.Timer.text);

		TestGame.Run("press HudScript.onPause", "press HudScript.onPauseYes", "wait 3");
		Assert.NotNull(TestGame.Find<MainMenuManager>());
		Assert.Equal(5, SmartDiscountManager.Instance.RemainingOfferTime().Hours);
	}
}
