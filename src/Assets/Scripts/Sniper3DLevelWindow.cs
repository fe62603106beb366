public class Sniper3DLevelWindow
{
	public enum LevelType
	{
		Missions,
		Boss,
		Survival
	}
}
