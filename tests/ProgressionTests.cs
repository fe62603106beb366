using Xunit;

public class ProgressionTests
{
	[Fact]
	public void MissionsStopAtThirtyBossesAtFiveAndEndlessRaisesHealth()
	{
		TestGame.Load("LoadingScene");
		LevelInfoManager info = LevelInfoManager.Instance;
		info.UnlockedSniperLevel = 29;
		info.SelectedSniperLevel = 29;
		info.IncrementSelectedLevel();
		info.IncrementSelectedLevel();
		Assert.Equal(30, info.UnlockedSniperLevel);
		Assert.Equal(30, info.SelectedSniperLevel);

		info.SelectedLevelType = LevelInfoManager.LevelType.Boss;
		info.UnlockedBossLevel = 5;
		info.SelectedBossLevel = 5;
		info.IncrementSelectedLevel();
		Assert.Equal(5, info.UnlockedBossLevel);

		info.SelectedLevelType = LevelInfoManager.LevelType.Endless;
		int health = info.GetBaseEnemyHealth();
		info.IncrementSelectedLevel();
		Assert.Equal(health + 3, info.GetBaseEnemyHealth());
	}

	[Fact]
	public void ReplayingAnEarlierMissionKeepsTheUnlockedOne()
	{
		TestGame.Load("LoadingScene");
		LevelInfoManager info = LevelInfoManager.Instance;
		info.UnlockedSniperLevel = 5;
		info.SelectedSniperLevel = 2;
		info.IncrementSelectedLevel();
		Assert.Equal(5, info.UnlockedSniperLevel);
		Assert.Equal(3, info.SelectedSniperLevel);
	}
}
