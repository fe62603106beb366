using UnityEngine;
using Xunit;

public class MissionFlowTests
{
	static void Kill(string target)
	{
		int remaining = LMC.g_enemyUnitsRemaining;
		TestGame.Run("press MouseLook.LookAtEnemy " + target, "wait 2");
		for (int i = 0; i < 4 && LMC.g_enemyUnitsRemaining == remaining; i++)
		{
			TestGame.Run("key Space", "wait 1.5");
		}
	}

	static void KillDirectly(params string[] targets)
	{
		foreach (string target in targets)
		{
			GameObject.Find(target).GetComponent<EnemyScript>().setDamage(1000f, Vector3.zero, false);
		}
	}

	static void Fail()
	{
		TestGame.Load("Level4");
		TestGame.Run("wait 1", "press MouseLook.OnBeginPressed", "press ExitBehavior.OnExit", "wait 6");
	}

	[Fact]
	public void LevelStartSpawnsTheTargets()
	{
		TestGame.Load("Level4");
		TestGame.Run("wait 0.5", "press MouseLook.OnBeginPressed");
		Assert.Same(TestGame.Find<LevelData>(), LMC.currentLevelData);
		Assert.True(GameObject.Find("Truck").activeInHierarchy);
		Assert.Equal(4, LMC.g_enemyUnitsRemaining);
		Assert.Equal(4, TestGame.Find<Sniper3DEnemyHandler>().totalEnemies);
		Assert.Equal("0/4", TestGame.Text("EnemyCount"));
	}

	[Fact]
	public void WinningShowsTheResultsAndNextGoesToTheMenu()
	{
		TestGame.Load("Level4");
		Constants.CashReward = 180;
		TestGame.Run("wait 1", "press MouseLook.OnBeginPressed", "wait 1");
		Kill("Robot");
		Kill("Truck");
		Kill("Soldier1");
		Kill("Soldier2");
		TestGame.Run("wait 15");
		LevelWinFail results = TestGame.Find<LevelWinFail>();
		Assert.True(results.WinTitle.activeSelf);
		Assert.False(results.LoseTitle.activeSelf);
		Assert.Equal("180", TestGame.Text("CashReward"));
		int total = int.Parse(TestGame.Text("TimeBonus")) + int.Parse(TestGame.Text("Accuracy"));
		Assert.InRange(int.Parse(TestGame.Text("TimeBonus")), 11, 99);
		Assert.Equal(total.ToString(), TestGame.Text("TotalReward"));
		Assert.Equal(total, LeaderboardService.GetScore(LeaderBoardManager.ScoreBoard));
		Assert.Equal(6, LevelInfoManager.Instance.UnlockedSniperLevel);
		Assert.True(PreferenceManager.GetHasFinishedLevel(5));
		Assert.Equal(Vector3.zero, results.MainScreen.transform.localPosition);

		TestGame.Run("press LevelWinFail.OnNext", "wait 0.1");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		TestGame.Run("wait 1.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("6 / 30", TestGame.Text("MissionTitle"));
	}

	[Fact]
	public void HitsOfAlertedSoldiersFailTheMissionAndRetryLoadsItAgain()
	{
		TestGame.Load("Level4");
		Constants.CashReward = 180;
		TestGame.Run("wait 2", "press MouseLook.OnBeginPressed", "key Space", "wait 60");
		LevelWinFail results = TestGame.Find<LevelWinFail>();
		Assert.Equal(0f, TestGame.Find<PlayerScript>().playerCurrentHealth);
		Assert.True(results.LoseTitle.activeSelf);
		Assert.True(GameObject.Find("RetryButton").activeSelf);
		Assert.Equal("0", TestGame.Text("CashReward"));
		Assert.Equal("0", TestGame.Text("TotalReward"));
		Assert.Contains("[GA] design Mission5:Failure", TestGame.Log);
		Assert.False(PreferenceManager.GetHasFinishedLevel(5));

		TestGame.Run("press LevelWinFail.OnRetry", "wait 0.1");
		Assert.Equal(9, EnergyManager.EnergyValue);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		TestGame.Run("wait 1.5");
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.Equal(4, LMC.g_enemyUnitsRemaining);
	}

	[Fact]
	public void ExitEndsInTheFailScreenAndMainMenuGoesToTheMenu()
	{
		Fail();
		Assert.True(TestGame.Find<LevelWinFail>().LoseTitle.activeSelf);
		TestGame.Run("press LevelWinFail.OnMainMenu", "wait 1.5");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ContinueHidesTheStartAndGivesControlBack()
	{
		TestGame.Load("Level4");
		TestGame.Run("wait 1");
		KillDirectly("Soldier1", "Soldier2", "Robot", "Truck");
		Assert.False(TestGame.Find<MouseLook>().enabled);
		TestGame.Run("press LevelCompleteFailScript.OnContinue");
		Assert.True(TestGame.Find<MouseLook>().enabled);
		Assert.Null(GameObject.Find("StartPosition"));
		Assert.Equal(0, Constants.getLevelKP());
	}

	[Fact]
	public void TimeBonusIsHeldBetweenTenAndHundred()
	{
		TestGame.Load("Level4");
		TestGame.Run("wait 0.5", "press MouseLook.OnBeginPressed");
		KillDirectly("Soldier2", "Robot", "Truck");
		Kill("Soldier1");
		TestGame.Run("wait 15");
		Assert.Equal("100", TestGame.Text("TimeBonus"));

		TestGame.Load("Level4");
		TestGame.Run("wait 0.5", "press MouseLook.OnBeginPressed", "wait 200");
		KillDirectly("Soldier2", "Robot", "Truck");
		Kill("Soldier1");
		TestGame.Run("wait 15");
		Assert.Equal("10", TestGame.Text("TimeBonus"));
	}

	[Fact]
	public void WinIsStoredAsFinishedOnlyAfterTheServersSuccess()
	{
		TestGame.Load("Level4");
		TestGame.Run("wait 2", "press MouseLook.OnBeginPressed", "key Space");
		KillDirectly("Soldier1", "Soldier2", "Robot", "Truck");
		for (int i = 0; i < 90 && TestGame.Find<LevelWinFail>() == null; i++)
		{
			Host.Step();
		}
		Assert.Equal(6, LevelInfoManager.Instance.UnlockedSniperLevel);
		Assert.False(PreferenceManager.GetHasFinishedLevel(5));
		TestGame.Run("wait 0.1");
		Assert.True(PreferenceManager.GetHasFinishedLevel(5));
	}

	[Fact]
	public void RetryWithoutEnergyGoesOnAndTheServerRefusesAnEmptyStart()
	{
		Fail();
		EnergyManager.EnergyValue = 0;
		TestGame.Run("press LevelWinFail.OnRetry", "wait 1.5");
		Assert.DoesNotContain(TestGame.Log, line => line.StartsWith("[server] start"));
		Assert.Contains("[GA] design Mission5:Victory:Next", TestGame.Log);
		Assert.Equal("Menu", Application.loadedLevelName);

		ServerConstants.ResponceStatusCodes answer = ServerConstants.ResponceStatusCodes.Success;
		ServerCallHandler.SyncMissionStart(TestGame.Find<MainMenuManager>(), 0, 100f, 3f, 1, 5, (code, message) => answer = code);
		TestGame.Run("wait 0.1");
		Assert.Equal(ServerConstants.ResponceStatusCodes.NotEnoughEnergy, answer);
	}
}
