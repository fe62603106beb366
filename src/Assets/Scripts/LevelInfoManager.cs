/*
 * Keeps the player's level progress in PlayerPrefs behind int properties: the selected mode, the
 * selected and unlocked mission and boss levels, the endless play count and several status flags.
 * Each getter first writes a default if its key is absent, then rereads the stored value into a
 * backing field and returns it. Each setter updates the field and writes the key at once, so the
 * fields only cache the last value read or written. IncrementSelectedLevel advances progress for
 * the current mode, and GetBaseEnemyHealth grows with the endless play count.
 */
using UnityEngine;

public class LevelInfoManager : SingeltonBase<LevelInfoManager> {

	public enum LevelType{
		Missions = 1,
		Boss = 2,
		Endless = 3,
		SpecialOffer = 4
	};

	/// <summary>
	/// Fixed at 31 and exposed read-only through UnlockBossAt and UnlockEndlessAt; nothing here
	/// changes them.
	/// </summary>
	int unlockBossAt = 31;
	int unlockEndlessAt = 31;

	private const int baseEnemyHealth = 28;

	/// <summary>
	/// Adds 3 health per recorded endless play to the base of 28; after 4 endless plays it returns
	/// 28 + 12 = 40.
	/// </summary>
	public int GetBaseEnemyHealth()
	{
		return baseEnemyHealth + 3*TimesPlayedEndlessLevel;
	}

	private LevelType selectedLevelType;

	private int prefSetForOldPlayers;
	private int unlockBossFirstTime;
	private int unlockEndlessFirstTime;
	private int selectedSniperLevel;
	private int unlockedSniperLevel;

	private int unlockedBossLevel;

	private int bossLevelsCompleted;

	private int selectedBossLevel;

	private int timesPlayedEndlessLevel;

	private int prevBossMissionStatus;
	private int prevEndlessMissionStatus;

	private int numOfBossesUnlocked;

	void Start () {

	}

	void Update () {
	
	}





	public int UnlockBossAt{

		get{ 

			return unlockBossAt;
		}

	}
	
	public int UnlockEndlessAt{
		
		get{ 
			
			return unlockEndlessAt;
		}
		
	}

	public int NumOfBossesUnlocked{
		
		get{ 
			if(!PlayerPrefs.HasKey("num_bosses_unlocked"))
			{
				PlayerPrefs.SetInt("num_bosses_unlocked" , 0);
			}			
			
			numOfBossesUnlocked = PlayerPrefs.GetInt("num_bosses_unlocked");

			return numOfBossesUnlocked;
		}
		set 
		{

			numOfBossesUnlocked = value;
			PlayerPrefs.SetInt("num_bosses_unlocked" , numOfBossesUnlocked);
		}		
	
		
	}


	public int UnlockBossFirstTime{
		
		get{ 
			if(!PlayerPrefs.HasKey("unlock_boss_first_time"))
			{
				PlayerPrefs.SetInt("unlock_boss_first_time" , 0);
			}			
			
			unlockBossFirstTime = PlayerPrefs.GetInt("unlock_boss_first_time");
			
			return unlockBossFirstTime;
		}
		set 
		{
			
			unlockBossFirstTime = value;
			PlayerPrefs.SetInt("unlock_boss_first_time" , unlockBossFirstTime);
		}		
	}

	public int UnlockEndlessFirstTime{
		
		get{ 
			if(!PlayerPrefs.HasKey("unlock_endless_first_time"))
			{
				PlayerPrefs.SetInt("unlock_endless_first_time" , 0);
			}			
			
			unlockEndlessFirstTime = PlayerPrefs.GetInt("unlock_endless_first_time");
			
			return unlockEndlessFirstTime;
		}
		set 
		{
			
			unlockEndlessFirstTime = value;
			PlayerPrefs.SetInt("unlock_endless_first_time" , unlockEndlessFirstTime);
		}		
	}


	public  LevelType SelectedLevelType{
		
		get{ 
			// Defaults to 1, which casts to LevelType.Missions; the mode is stored as its enum
			// int, and SpecialOffer (4) has no branch in IncrementSelectedLevel.
			if(!PlayerPrefs.HasKey("selected_level_type"))
			{
				PlayerPrefs.SetInt("selected_level_type" , 1);
			}			
			
			selectedLevelType = (LevelType)PlayerPrefs.GetInt("selected_level_type");
			
			return selectedLevelType;
		}
		set 
		{
			
			selectedLevelType = value;
			PlayerPrefs.SetInt("selected_level_type" , (int)selectedLevelType);
		}		
	}

	public  int SelectedSniperLevel{
		
		get{ 
			if(!PlayerPrefs.HasKey("selected_sniper_level"))
			{
				PlayerPrefs.SetInt("selected_sniper_level" , 1);
			}			
			
			selectedSniperLevel = PlayerPrefs.GetInt("selected_sniper_level");


			// A value above 30 reads back as 30 and the clamped value is written back, so a larger
			// stored or set value never leaves this getter; values below 1 are not changed.
			if(selectedSniperLevel > 30)
			{
				selectedSniperLevel = 30;
				PlayerPrefs.SetInt("selected_sniper_level" , selectedSniperLevel);
			}

			return selectedSniperLevel;
		}
		set 
		{
			
			selectedSniperLevel = value;
			PlayerPrefs.SetInt("selected_sniper_level" , selectedSniperLevel);
		}		
	}
	

	public int UnlockedSniperLevel{
		
		get{ 
			if(!PlayerPrefs.HasKey("unlocked_sniper_level"))
			{
				PlayerPrefs.SetInt("unlocked_sniper_level" , 1);
			}			
			
			unlockedSniperLevel = PlayerPrefs.GetInt("unlocked_sniper_level");
			
			return unlockedSniperLevel;
		}
		set 
		{
			
			unlockedSniperLevel = value;
			PlayerPrefs.SetInt("unlocked_sniper_level" , unlockedSniperLevel);
		}		
	}



	public int UnlockedBossLevel{
		
		get{ 
			if(!PlayerPrefs.HasKey("unlocked_boss_level"))
			{
				PlayerPrefs.SetInt("unlocked_boss_level" , 1);
			}			
			
			unlockedBossLevel = PlayerPrefs.GetInt("unlocked_boss_level");
			
			return unlockedBossLevel;
		}
		set 
		{
			
			unlockedBossLevel = value;
			PlayerPrefs.SetInt("unlocked_boss_level" , unlockedBossLevel);
		}		
	}



	public int BossLevelsCompleted{
		
		get{ 
			if(!PlayerPrefs.HasKey("boss_levels_completed"))
			{
				PlayerPrefs.SetInt("boss_levels_completed" , 0);
			}			
			
			bossLevelsCompleted = PlayerPrefs.GetInt("boss_levels_completed");
			
			return bossLevelsCompleted;
		}
		set 
		{
			
			bossLevelsCompleted = value;
			PlayerPrefs.SetInt("boss_levels_completed" , bossLevelsCompleted);
		}		
	}



	/// <summary>
	/// Counts endless runs; because GetBaseEnemyHealth reads it, each increment raises base enemy
	/// health by 3.
	/// </summary>
	public int TimesPlayedEndlessLevel{
		
		get{ 
			if(!PlayerPrefs.HasKey("Times_Played_endless_level"))
			{
				PlayerPrefs.SetInt("Times_Played_endless_level" , 0);
			}			
			
			timesPlayedEndlessLevel = PlayerPrefs.GetInt("Times_Played_endless_level");
			
			return timesPlayedEndlessLevel;
		}
		set 
		{
			
			timesPlayedEndlessLevel = value;
			PlayerPrefs.SetInt("Times_Played_endless_level" , timesPlayedEndlessLevel);
		}		
	}
	
	public int SelectedBossLevel{
		
		get{ 

			if(!PlayerPrefs.HasKey("selected_boss_level"))
			{
				PlayerPrefs.SetInt("selected_boss_level" , 1);
			}			
			
			selectedBossLevel = PlayerPrefs.GetInt("selected_boss_level");
			
			return selectedBossLevel;
		}
		set 
		{
			
			selectedBossLevel = value;
			PlayerPrefs.SetInt("selected_boss_level" , selectedBossLevel);
		}		
	}
	
	public int SetPreferenceForOldPlayers{
		
		get{ 

			if(!PlayerPrefs.HasKey("Preference_for_Old_Players"))
			{
				PlayerPrefs.SetInt("Preference_for_Old_Players" , 0);
			}			
			
			prefSetForOldPlayers = PlayerPrefs.GetInt("Preference_for_Old_Players");
			
			return prefSetForOldPlayers;
		}
		set 
		{
			
			prefSetForOldPlayers = value;
			PlayerPrefs.SetInt("Preference_for_Old_Players" , prefSetForOldPlayers);
		}		
	}


	public int PrevBossMissionStatus{
		
		get{ 
			
			if(!PlayerPrefs.HasKey("prev_boss_status"))
			{
				PlayerPrefs.SetInt("prev_boss_status" , 0);
			}			
			
			prevBossMissionStatus = PlayerPrefs.GetInt("prev_boss_status");
			
			return prevBossMissionStatus;
		}
		set 
		{
			
			prevBossMissionStatus = value;
			PlayerPrefs.SetInt("prev_boss_status" , prevBossMissionStatus);
		}		
	}



	public int PrevEndlessMissionStatus{
		
		get{ 
			
			if(!PlayerPrefs.HasKey("prev_endless_status"))
			{
				PlayerPrefs.SetInt("prev_endless_status" , 0);
			}			
			
			prevEndlessMissionStatus = PlayerPrefs.GetInt("prev_endless_status");
			
			return prevEndlessMissionStatus;
		}
		set 
		{
			
			prevEndlessMissionStatus = value;
			PlayerPrefs.SetInt("prev_endless_status" , prevEndlessMissionStatus);
		}		
	}


	/// <summary>
	/// Advances the selected level for the current mode and unlocks the next one only when the
	/// player was on the highest unlocked level. Missions cap at 30 and boss levels at 5; Endless
	/// only bumps the play count, and any other mode does nothing.
	/// </summary>
	public void IncrementSelectedLevel()
	{
		switch(SelectedLevelType)
		{
		case LevelType.Missions:
			// The comparison runs before SelectedSniperLevel is increased; done afterwards it
			// would never match and no new level would unlock. Example: unlocked 5, selected 5
			// gives unlocked 6, selected 6; unlocked 5, selected 3 gives selected 4 and unlocked
			// stays 5. At 30 and 30 neither changes.
			if(UnlockedSniperLevel == SelectedSniperLevel)
			{
				if((UnlockedSniperLevel + 1) <= 30)
					UnlockedSniperLevel = UnlockedSniperLevel+1;
			}
			if((SelectedSniperLevel + 1) <= 30)
				SelectedSniperLevel = SelectedSniperLevel+1;
			break;
		case LevelType.Boss:
			// Same rule as missions with a cap of 5: unlocked 5 and selected 5 leave both
			// unchanged.
			if(UnlockedBossLevel == SelectedBossLevel)
			{
				if((UnlockedBossLevel + 1) <= 5)
					UnlockedBossLevel = UnlockedBossLevel+1;
			}
			if((SelectedBossLevel + 1) <= 5)
				SelectedBossLevel = SelectedBossLevel+1;
			break;
		case LevelType.Endless:
			// The ++ goes through the property, so it reads the stored count and writes the new
			// value back at once.
			TimesPlayedEndlessLevel ++;
			break;

		}
	}

}
