using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public static class Constants
{
	public enum Android_Scene
	{
		GAMEPLAY,
		LEVELFAILCOMPLETE
	}

	public class WeaponInfo
	{
		public int id;
	}

	public class GangBO
	{
		public int experiencePoints;
	}

	public static Android_Scene Current_Scene;
	public static WeaponInfo discountedWeaponInfo;
	public static GangBO CachedServerData_GangBO = new GangBO();

	public static int Selected_Level = 1;
	public static int CURRENT_EPISODE = 1;
	public static string LevelType;

	public static string MissionTitle = "";
	public static string Objective = "";
	public static string Target = "";
	public static string Intel = "";
	public static string WinMessage = "";
	public static string FailMessage = "";
	public static string Level_Message = "";
	public static int CashReward;
	public static int Level_XP;
	public static bool CurrentLevelRequiresSniper;

	public static int KillCount;
	public static int Bullet_Fired;
	public static int HeadShots;
	public static int WingShots;
	public static int Total_Dragons;
	public static int KIll_count_dragons;

	public static bool isGameOver;
	public static bool LevelFail;
	public static bool missionEnded;
	public static bool isDeadByBite;
	public static bool IsKilledByPlayer;
	public static bool IsFirstBulletFired;
	public static bool KillShotActive;
	public static bool BeginPressed;
	public static bool DoubleFoldBegin;
	public static bool DontPause;
	public static bool ZoomPressed;
	public static bool SNIPER_3D_GAMEPLAY_TUTORIAL;

	public static bool MenuFromPause;
	public static bool PlayPressed;
	public static bool StoreFromMenu;
	public static bool IsLevelSelected;
	public static bool isComingFromGameplay;
	public static bool isComingFromLevels;
	public static bool isComingFromTutorial;
	public static bool shoulShowSuggestionScreen;
	public static bool shouldShowPromoWeapon;
	public static bool hasPlayedWithPromo;

	public static string EventFlowString = "";
	public static string EventFlowString2 = "";
	public static string EventTutorialString = "";
	public static string EventTutorialFinish = "";

	public static void reset()
	{
		KillCount = 0;
		Bullet_Fired = 0;
		isGameOver = false;
		LevelFail = false;
		missionEnded = false;
		isDeadByBite = false;
		IsKilledByPlayer = false;
		IsFirstBulletFired = false;
		KillShotActive = false;
		BeginPressed = false;
		DontPause = false;
		ZoomPressed = false;
	}

	public static int getLevelKP()
	{
		return KillCount;
	}

	public static int getLevelCash()
	{
		return CashReward;
	}

	public static int getPlayerCoins()
	{
		return PlayerPrefs.GetInt("PlayerCoins", 500);
	}

	public static int getPlayerCash()
	{
		return PlayerPrefs.GetInt("PlayerCash", 1000);
	}

	public static void decrementPlayerCoins(int amount)
	{
		PlayerPrefs.SetInt("PlayerCoins", getPlayerCoins() - amount);
	}

	public static bool getIsGunUnLocked(int id)
	{
		return PlayerPrefs.GetInt("GunUnLocked" + id, id == 1 ? 1 : 0) == 1;
	}

	public static void setIsGunUnLocked(int id, bool value)
	{
		PlayerPrefs.SetInt("GunUnLocked" + id, value ? 1 : 0);
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}

	public static string ResolveTextSize(string text, int charactersPerLine)
	{
		string[] words = text.Split(' ');
		string result = "";
		string line = "";
		foreach (string word in words)
		{
			if (line.Length > 0 && line.Length + 1 + word.Length > charactersPerLine)
			{
				result += line + "\n";
				line = word;
			}
			else
			{
				line = line.Length > 0 ? line + " " + word : word;
			}
		}
		return result + line;
	}

	public static void AnimateText(MonoBehaviour host, Text text, int from, int to, float seconds)
	{
		host.StartCoroutine(CountText(text, from, to, seconds));
	}

	private static IEnumerator CountText(Text text, int from, int to, float seconds)
	{
		float timer = 0f;
		while (timer < seconds)
		{
			text.text = Mathf.RoundToInt(Mathf.Lerp(from, to, timer / seconds)).ToString();
			timer += Time.deltaTime;
			yield return null;
		}
		text.text = to.ToString();
	}

	public static void AppendIfContainsAndLog(ref string eventString, string append, string contains)
	{
		if (eventString.Contains(contains))
		{
			eventString += append;
			LogGAEvent(eventString);
		}
	}

	public static void LogGAEvent(string eventString)
	{
		SingeltonBase<GAManager>.Instance.LogDesignEvent(eventString);
	}

	public static void ReportEventFlowString()
	{
		LogGAEvent(EventFlowString);
	}

	public static AudioClip getAudioFromContainer(string name)
	{
		return Resources.Load<AudioClip>(name);
	}
}
