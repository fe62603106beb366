public static class LMC
{
	public static LevelData currentLevelData;
	public static int g_enemyUnitsRemaining;
	public static bool isTestMode;
}
