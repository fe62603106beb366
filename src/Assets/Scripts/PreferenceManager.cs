using UnityEngine;

public static class PreferenceManager
{
	public static bool AdsRemoved
	{
		get { return PlayerPrefs.GetInt("AdsRemoved", 0) == 1; }
		set { PlayerPrefs.SetInt("AdsRemoved", value ? 1 : 0); }
	}

	public static int NumberOfTimesGameIsPlayed
	{
		get { return PlayerPrefs.GetInt("NumberOfTimesGameIsPlayed", 0); }
		set { PlayerPrefs.SetInt("NumberOfTimesGameIsPlayed", value); }
	}

	public static bool GetHasFinishedLevel(int level)
	{
		return PlayerPrefs.GetInt("FinishedLevel" + level, 0) == 1;
	}

	public static void SetHasFinishedLevel(int level, bool value)
	{
		PlayerPrefs.SetInt("FinishedLevel" + level, value ? 1 : 0);
	}

	public static float getAirGunCapacity(int gun)
	{
		return PlayerPrefs.GetFloat("AirGunCapacity" + gun, SingeltonBase<LoadGunData>.Instance.GunDataList[gun].GunClipSize);
	}

	public static float getAirGunStability(int gun)
	{
		return PlayerPrefs.GetFloat("AirGunStability" + gun, SingeltonBase<LoadGunData>.Instance.GunDataList[gun].GunStability);
	}

	public static float getAirGunRateOfFire(int gun)
	{
		return PlayerPrefs.GetFloat("AirGunRateOfFire" + gun, SingeltonBase<LoadGunData>.Instance.GunDataList[gun].GunRateOfFire);
	}

	public static int getAirGunRate1() { return PlayerPrefs.GetInt("AirGunRate1", 0); }
	public static int getAirGunRate2() { return PlayerPrefs.GetInt("AirGunRate2", 0); }
	public static int getAirGunRate3() { return PlayerPrefs.GetInt("AirGunRate3", 0); }
	public static int getAirGunRate4() { return PlayerPrefs.GetInt("AirGunRate4", 0); }

	public static int getSelectedGun()
	{
		return PlayerPrefs.GetInt("SelectedGun", 0);
	}

	public static void setSelectedGun(int gun)
	{
		PlayerPrefs.SetInt("SelectedGun", gun);
	}

	public static bool getGameTutorialShowin()
	{
		return Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial();
	}

	public static int getHuntsNumber() { return PlayerPrefs.GetInt("HuntsNumber", 0); }
	public static void setHuntsNumber(int value) { PlayerPrefs.SetInt("HuntsNumber", value); }

	public static bool getIsPromoShown() { return PlayerPrefs.GetInt("IsPromoShown", 0) == 1; }
	public static void resetIsPromoShown() { PlayerPrefs.SetInt("IsPromoShown", 0); }
	public static bool getIsPromoShownTwice() { return PlayerPrefs.GetInt("IsPromoShownTwice", 0) == 1; }
	public static void setIsPromoShownTwice() { PlayerPrefs.SetInt("IsPromoShownTwice", 1); }

	public static int getKillShots() { return PlayerPrefs.GetInt("KillShots", 0); }

	public static int getXP() { return PlayerPrefs.GetInt("XP", 0); }

	public static int getLatestLevel() { return PlayerPrefs.GetInt("LatestLevel", 1); }
	public static void setLatestLevel(int level) { PlayerPrefs.SetInt("LatestLevel", level); }

	public static void setLevelNumber(int level) { PlayerPrefs.SetInt("LevelNumber", level); }

	public static int getLeaderBoardScore() { return PlayerPrefs.GetInt("LeaderBoardScore", 0); }
	public static void setLeaderBoardScore(int score) { PlayerPrefs.SetInt("LeaderBoardScore", score); }

	public static bool getSoundStatus() { return PlayerPrefs.GetInt("SoundStatus", 1) == 1; }
	public static void setSoundStatus(bool status) { PlayerPrefs.SetInt("SoundStatus", status ? 1 : 0); }

	public static bool getSquad(int member) { return PlayerPrefs.GetInt("Squad" + member, 1) == 1; }
}
