using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static MainMenuManager Menu { get { return TestGame.Find<MainMenuManager>(); } }
	static LevelWindowManager Window { get { return TestGame.Find<LevelWindowManager>(); } }

	[Fact]
	public void MainMenuBringsBarsInAndFromGameplayOpensLevelWindowThenLevelUp()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 2");
		Assert.True(TestGame.In(Menu.TopBar) && TestGame.In(Menu.MainMenuBottomBar));
		Assert.True(Menu.MainMenuBottomBar.GetComponentInChildren<UnityEngine.UI.Button>().transform.localScale != Vector3.one);

		TestGame.Load("Menu");
		Constants.isComingFromGameplay = true;
		TestGame.Run("wait 2");
		Assert.True(TestGame.In(Menu.LevelModes) && TestGame.In(Menu.BackButton) && !TestGame.In(Menu.LevelUp));
		TestGame.Run("wait 3");
		Assert.True(TestGame.In(Menu.LevelUp));
		TestGame.Run("press MainMenuManager.OnBackButtonPressed", "wait 1", "press MainMenuManager.OnBackButtonPressed", "wait 1");
		Assert.True(!TestGame.In(Menu.LevelUp) && !TestGame.In(Menu.LevelModes) && TestGame.In(Menu.MainMenuBottomBar));
	}

	[Fact]
	public void EachMenuButtonBringsItsPanelIn()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 2", "press MainMenuManager.OnPlayNew", "wait 1.1");
		MainMenuManager menu = Menu;
		IAPScreenManager iap = menu.IAPScreen.GetComponent<IAPScreenManager>();
		Tuple<string, AnimateTweenUsingPositionArray>[] buttons =
		{
			Tuple.Create("onRateUs", menu.RateUs),
			Tuple.Create("OnEnergyPressed", menu.Energy),
			Tuple.Create("OnEpisode 2", menu.LevelsEpisode),
			Tuple.Create("OnLevelUpScreen", menu.LevelUp),
			Tuple.Create("OnStoreButtonPressed", menu.StoreMenu.CategoryScreenUpgrdaesection),
			Tuple.Create("OnAdCoinsPressed", menu.IAPScreen),
			Tuple.Create("OnIAPGetCoins", iap.CoinsPanel),
			Tuple.Create("OnIAPGetCash", iap.CashPanel),
			Tuple.Create("OnCongratspanel", menu.CongratsPanel)
		};
		Assert.True(TestGame.In(menu.LevelModes));
		foreach (Tuple<string, AnimateTweenUsingPositionArray> button in buttons)
		{
			Assert.False(TestGame.In(button.Item2));
			TestGame.Run("press MainMenuManager." + button.Item1, "wait 1.1");
			Assert.True(TestGame.In(button.Item2), button.Item1);
		}
		Assert.Equal("10", menu.Energy.GetComponent<GetMoreEnergyScript>().EnergyText.text);
		Assert.Equal(2, Constants.CURRENT_EPISODE);
		Assert.True(menu.StoreMenu.MachineGunCategory.activeSelf);
	}

	[Fact]
	public void SecondClickWithinASecondIsIgnoredAndBackPopsTheNewestPanelOnly()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 2", "press MainMenuManager.OnPlayNew", "press MainMenuManager.OnEnergyPressed", "wait 1");
		Assert.False(TestGame.In(Menu.Energy));
		TestGame.Run("press MainMenuManager.OnEnergyPressed", "wait 1", "press MainMenuManager.OnBackButtonPressed", "wait 1");
		Assert.True(!TestGame.In(Menu.Energy) && TestGame.In(Menu.LevelModes));
		TestGame.Run("press MainMenuManager.OnBackButtonPressed", "wait 1");
		Assert.True(!TestGame.In(Menu.LevelModes) && TestGame.In(Menu.MainMenuBottomBar));
	}

	[Fact]
	public void MissionsTabShowsTheMissionAndArrowsStayWithinOneAndTheUnlockedMission()
	{
		TestGame.Load("Menu");
		PreferenceManager.setLatestLevel(3);
		TestGame.Run("wait 2");
		LevelWindowManager window = Window;
		Assert.Equal("3 / 30", window.MissionTitle.text);
		Assert.Equal("Gang courier", window.MissionTarget.text);
		Assert.Equal("The courier carries the\npayroll for the gang.", window.MissionDescription.text);
		Assert.Equal("1", window.EnergyValue.text);
		Assert.Equal("140", window.GoldValue.text);
		Assert.False(window.NextButton.enabled);
		TestGame.Run("press LevelWindowManager.OnPreviousMission", "press LevelWindowManager.OnPreviousMission", "press LevelWindowManager.OnPreviousMission");
		Assert.Equal("1 / 30", window.MissionTitle.text);
		Assert.False(window.PrevButton.enabled);
		TestGame.Run("press LevelWindowManager.OnNextMission");
		Assert.Equal("2 / 30", window.MissionTitle.text);
		Assert.True(window.PrevButton.enabled && window.NextButton.enabled);
	}

	[Fact]
	public void BossAndEndlessSayLockedUntilTheUnlockMissionThenTheBossShowsItsCamera()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 2", "press LevelWindowManager.showBossUnlockRequirementMsg");
		LevelWindowManager window = Window;
		Assert.Equal("Play 30 Missions to unlock", window.bossOverlayText.text);
		Assert.False(window.StartButton.activeSelf);
		TestGame.Run("press LevelWindowManager.showEndlessUnlockRequirementMsg");
		Assert.Equal("Play 30 Missions to unlock", window.EndlessOverlayText.text);

		TestGame.Load("Menu");
		LevelInfoManager.Instance.SetPreferenceForOldPlayers = 1;
		LevelInfoManager.Instance.UnlockedSniperLevel = LevelInfoManager.Instance.UnlockBossAt;
		TestGame.Run("wait 2", "press LevelWindowManager.showBossUnlockRequirementMsg");
		window = Window;
		Assert.Equal(1, LevelInfoManager.Instance.UnlockBossFirstTime);
		Assert.False(window.bossOverlay.activeSelf);
		Assert.Equal("1 / 5", window.MissionTitle.text);
		Assert.True(window._3DModelsCameras[0].activeSelf && window.RenderPlane.activeSelf);
	}

	[Fact]
	public void SpecialOfferShowsTheGunCountsDownRenewsAtExpiryAndBuysWithCoins()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 2", "press LevelWindowManager.onSpecialOffersClicked");
		LevelWindowManager window = Window;
		Assert.Equal("Hunter", window.SniperName.text);
		Assert.Equal("300", window.OriginalPriceText.text);
		Assert.Equal("210", window.DiscountedPriceText.text);
		Assert.Equal("30%", window.DiscountText.text);
		Assert.True(window.GunsModels[1].activeSelf && window.BuyButton.activeSelf);
		Assert.StartsWith("02:23:59:5", window.SpecialOfferTimer.text);

		SmartDiscountManager.Instance.OfferEndTime = DateTime.Now.AddSeconds(-1);
		TestGame.Run("wait 0.1");
		Assert.StartsWith("02:23:59:5", window.SpecialOfferTimer.text);
		Assert.Contains("design SpecialOffer:Gun1:Started", GameAnalyticsSDK.GameAnalytics.Events);

		TestGame.Run("press LevelWindowManager.onSpecialOfferBuyClicked", "wait 1");
		Assert.Equal(290, Constants.getPlayerCoins());
		Assert.True(Constants.getIsGunUnLocked(2));
		Assert.Equal(1, PreferenceManager.getSelectedGun());
		Assert.True(TestGame.In(Menu.CongratsPanel) && window.RewardGuns[1].activeSelf);
		Assert.Equal("Ranger", SmartDiscountManager.Instance.RunningOfferObject.GunName);
	}

	[Fact]
	public void BuyingTheOfferWithoutCoinsAsksBillingWhichRefusesAndGrantsNothing()
	{
		TestGame.Load("Menu");
		Constants.decrementPlayerCoins(Constants.getPlayerCoins());
		TestGame.Run("wait 2", "press LevelWindowManager.onSpecialOfferBuyClicked", "wait 1");
		Assert.Contains("[billing] purchase gun_offer_2: not paid", TestGame.Log);
		Assert.False(Constants.getIsGunUnLocked(2));
		Assert.Equal(0, PreferenceManager.getSelectedGun());
		Assert.False(TestGame.In(Menu.CongratsPanel));
	}

	[Fact]
	public void StartPlaysTheSelectedMissionAndNeedsEnergy()
	{
		TestGame.Load("Menu");
		PreferenceManager.setLatestLevel(3);
		TestGame.Run("wait 2", "press MainMenuManager.OnPlayNew", "press LevelWindowManager.OnStartPressed", "wait 3");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(3, Constants.Selected_Level);
		Assert.Equal("Courier", Constants.MissionTitle);
		Assert.Equal(EnergyManager.MaxEnergy - 1, EnergyManager.EnergyValue);

		TestGame.Load("Menu");
		EnergyManager.EnergyValue = 0;
		TestGame.Run("wait 2", "press LevelWindowManager.OnStartPressed", "wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AdsRemovedOnlyWhenBillingReportsTheProductBought()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 1");
		Assert.Contains("Ad Status = False", TestGame.Log);
		Assert.False(PreferenceManager.AdsRemoved);

		AppStoreBilling.Approve = true;
		InAppHandler.Purchase_Gold(InAppHandler.RemoveAdsProduct);
		Host.LoadScene("Menu");
		TestGame.Run("wait 1");
		Assert.True(PreferenceManager.AdsRemoved);
		Assert.Contains("Banner is now Hide", TestGame.Log);
	}

	[Fact]
	public void MissionsTutorialShowsItsHintMovesTheHandAndDisableAllHidesThem()
	{
		TestGame.Load("Menu");
		TestGame.Run("wait 2", "press MissionsScreenTutorialManager.EnforcePlayButton", "wait 2.1");
		MissionsScreenTutorialManager tutorial = TestGame.Find<MissionsScreenTutorialManager>();
		Assert.True(tutorial.PlayEnforcer.activeSelf && tutorial.HandObject.activeSelf);
		Assert.True(tutorial.PlayButtonPosition.position == tutorial.HandObject.transform.position);
		TestGame.Run("press MissionsScreenTutorialManager.EnforceEndlessTutorial", "wait 2.1");
		Assert.True(tutorial.EndlessEnforcer.activeSelf && !tutorial.PlayEnforcer.activeSelf);
		Assert.True(tutorial.EndlessButtonPosition.position == tutorial.HandObject.transform.position);
		TestGame.Run("press MissionsScreenTutorialManager.DisableAll");
		Assert.False(tutorial.EndlessEnforcer.activeSelf || tutorial.PlayEnforcer.activeSelf);
	}
}
