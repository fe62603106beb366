using UnityEngine;

public static class Sniper3DTutorialPreferenceManager
{
	private static bool Get(string key)
	{
		return PlayerPrefs.GetInt(key, 0) == 1;
	}

	private static void Set(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static bool GetHasBeenThroughGamePlayTutorial() { return Get("Tutorial_GamePlay"); }
	public static void SetHasBeenThroughGamePlayTutorial(bool value) { Set("Tutorial_GamePlay", value); }

	public static bool GetHasBeenThroughGamePlayTutorial2() { return Get("Tutorial_GamePlay2"); }
	public static void SetHasBeenThroughGamePlayTutorial2(bool value) { Set("Tutorial_GamePlay2", value); }

	public static bool GetHasBeenThroughGamePlayTutorial3() { return Get("Tutorial_GamePlay3"); }
	public static void SetHasBeenThroughGamePlayTutorial3(bool value) { Set("Tutorial_GamePlay3", value); }

	public static bool GetHasBeenThroughGamePlayMovementTutorial() { return Get("Tutorial_GamePlayMovement"); }
	public static void SetHasBeenThroughGamePlayMovementTutorial(bool value) { Set("Tutorial_GamePlayMovement", value); }

	public static bool GetHasBeenThroughEndlessTutorial() { return Get("Tutorial_Endless"); }
	public static void SetHasBeenThroughEndlessTutorial(bool value) { Set("Tutorial_Endless", value); }

	public static void SetHasBeenThroughMenuTutorial(bool value) { Set("Tutorial_Menu", value); }

	public static bool GetHasBeenThroughSquadChangeTutorial() { return Get("Tutorial_SquadChange"); }

	public static bool GetHasBeenThroughStoreTutorialBuyGun() { return Get("Tutorial_StoreBuyGun"); }
}
