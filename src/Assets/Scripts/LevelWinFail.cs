/*
 * Runs the end-of-mission results screen when its object is enabled. OnEnable finds the MouseLook
 * and enemy handler, counts a hunt, hides the HUD and calls SetValues. SetValues works out the
 * time and accuracy bonuses, updates tutorial and progression flags, picks the win or fail layout,
 * logs analytics and leaderboard scores, and starts two coroutines. One coroutine counts the
 * numbers up on screen. The other reports the result to the server and repeats until the server
 * answers with success, and only then slides the result panels in. The menu, retry and next
 * buttons reset the mission counters and load LoadingScene, with SwitchScreenScript.Target naming
 * the scene that comes after it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelWinFail : MonoBehaviour
{

    public AnimateTweenUsingPositionArray MainScreen;
    public AnimateTweenUsingPositionArray BottomArea;
    public GameObject bgscreenWin;
    public GameObject bgscreenFail;
    public Text CashReward;
    public Text TimeBonusText;
    public Text AccuracyText;
    public Text HeadShots;
    public Text TotalReward;
    public Text TotalRewardGems;
    public Text Message;
    public Text totalKP;
    public GameObject WinTitle;
    public GameObject LoseTitle;
    public GameObject MenuButton;
    public GameObject HudItems;
    public GameObject GameItems;
    public MouseLook ControlScript;
    int reward,xp;
    public Text connectingScreenTxt;
    public Transform[] WinContextComponents;
    public Transform[] FailContextComponents;
    public AnimateTweenUsingPositionArray retryOnlyDialouge;
    public AnimateTweenUsingPositionArray MissionCash; 
    public AnimateTweenUsingPositionArray TimeBonusCash;
    public AnimateTweenUsingPositionArray AccuracyCash; 
    public AnimateTweenUsingPositionArray HeadShotCash;
    private Sniper3dEpisodeInfo _EpisodeInfo;
    private const string TrainingLevel = "TrainingLevel";
    private Sniper3DEnemyHandler enemyhandler;
    /// <summary>
    /// Set in SetValues from the mission time, then shown as text and added into the total reward.
    /// </summary>
    private float timeBonusValue;


    /// <summary>
    /// Start runs after the first OnEnable. It marks the mission as ended and asks the ad handler
    /// for the level-end ad and a cross promotion for the selected level.
    /// </summary>
    private void Start()
    {
        _EpisodeInfo = FindObjectOfType<Sniper3dEpisodeInfo>();
        Constants.missionEnded = true;
        SingeltonBase<NORRELIATapdaqHandler>.Instance.ShowLevelEndAd();
        SingeltonBase<NORRELIATapdaqHandler>.Instance.ShowCrossPromotionOnNoInventory(Constants.Selected_Level);
    }

    private void Update()
    {

    }

    void OnEnable()
    {
        // These lookups have to come before SetValues, which reads the mission time and bullets
        // fired from MouseLook and the enemy count from the enemy handler.
        ControlScript = FindObjectOfType<MouseLook>();
        enemyhandler = FindObjectOfType<Sniper3DEnemyHandler>();
        Constants.Current_Scene = Constants.Android_Scene.LEVELFAILCOMPLETE;
        if (Constants.shouldShowPromoWeapon == true && Constants.hasPlayedWithPromo == false)
        {
            Constants.hasPlayedWithPromo = true;
        }
        else
        {
           
        }
        
        Methods.resumeGame();

        // Adds one hunt each time the screen is enabled. SetValues then submits this stored count
        // to play services.
        PreferenceManager.setHuntsNumber(PreferenceManager.getHuntsNumber() + 1);

        HudItems.SetActive(false);
        GameItems.SetActive(false);
        Constants.BeginPressed = false;
        SetValues();
        
        // On game over both branches set waitTime to 0 and invoke ShowLevelWinFail right away.
        // Because this happens after SetValues has started ServerCallMissionComplete, that
        // coroutine reads the reset waitTime only after its first one-second wait.
        if (Constants.isGameOver)        
        {
            if (Constants.isDeadByBite)
            {
                Constants.isDeadByBite = false;
                waitTime = 0f;
                Invoke("ShowLevelWinFail", waitTime);
            }
            else
            {
                waitTime = 0f;
                Invoke("ShowLevelWinFail", waitTime);
            }
        }
        else
        {
        }
    }

    void ShowLevelWinFail()
    {
        

    }
    /// <summary>
    /// Starts at 4 seconds. OnEnable sets it to 0 on game over, and ServerCallMissionComplete uses
    /// it to delay the failure report.
    /// </summary>
    private float waitTime = 4f;

    void ShowAdd()
    {
        Debug.Log("Mopub show request to admanager");
        SingeltonBase<NORRELIATapdaqHandler>.Instance.ShowAd();

    }

    /// <summary>
    /// Resets the kill and shot counters and then picks which flag the menu receives. The tutorial
    /// flag is set if the game tutorial has not been shown. Otherwise the gameplay flag is set, but
    /// only when the suggestion screen or the promo weapon is pending. The loading scene then loads
    /// with Menu as its target.
    /// </summary>
    public void OnMainMenu()
    {
        Constants.isComingFromLevels = true;
        ShowAdd();
        Constants.reset();
        Constants.Total_Dragons = 0;
        Constants.KIll_count_dragons = 0;
        Constants.WingShots = 0;
        Constants.HeadShots = 0;
        if (!PreferenceManager.getGameTutorialShowin())
        {
            Constants.isComingFromTutorial = true;
        }
        else
        {
            if (Constants.shoulShowSuggestionScreen || Constants.hasPlayedWithPromo)
            {
                Constants.isComingFromGameplay = true;
            }
        }

        Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":Menu", ":Play");
        SwitchScreenScript.Target = "Menu";
        Application.LoadLevel("LoadingScene");
        SingeltonBase<MainMenuManager>.Instance.LoadMenuItems();
        
    }

    public void RestartMission()
    {
        OnRetry();
    }

    /// <summary>
    /// Retry only goes ahead with enough energy. On Success it spends energy, zeroes the bullets
    /// fired and reloads the current scene through LoadingScene. NotEnoughEnergy falls through to
    /// OnNext. Any other code calls OnRetry again, which repeats the ad, the reset and the server
    /// request until one of the first two responses arrives.
    /// </summary>
    public void OnRetry()
    {

        ShowAdd();
        Constants.reset();
        Constants.Total_Dragons = 0;
        Constants.KIll_count_dragons = 0;
        Constants.WingShots = 0;
        Constants.HeadShots = 0;
        // The Retry marker is appended only once for each event flow string.
        if (!Constants.EventFlowString.Contains("Retry"))
        {
            Constants.AppendIfContainsAndLog(ref Constants.EventFlowString, ":Retry", "FreeDialogue");
        }
        // If the local energy check fails, no server request is made and the flow goes straight to
        // OnNext.
        if (EnergyManager.HasEnoughEnergyToPlay())
        {
            ServerCallHandler.SyncMissionStart(this, EnergyManager.EnergyValue, HealthManager.HealthValue, 3f,  1, Constants.Selected_Level, (code, msg) =>
            {
                switch (code)
                {
                    case ServerConstants.ResponceStatusCodes.Success:
                        {
                            EnergyManager.UseEnergy();
                            Constants.Bullet_Fired = 0;
                            SwitchScreenScript.Target = Application.loadedLevelName;
                            Application.LoadLevel("LoadingScene");
                        }
                        break;
                    case ServerConstants.ResponceStatusCodes.NotEnoughEnergy:
                        OnNext();
                        break;
                    default:
                        OnRetry();
                        break;
                }
            });
        }
        else
        {
            OnNext();
        }
       
    }

    void OnMoreGames()
    {
    }

    /// <summary>
    /// Logs a Next design event for the level, resets the counters and flags gameplay or tutorial
    /// for the next screen, then loads LoadingScene towards either a level or the menu.
    /// </summary>
    public void OnNext()
    {
        Constants.isComingFromLevels = true;
        SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level.ToString() + ":Victory:Next");
        
        ShowAdd();
        Constants.reset();
        Constants.Total_Dragons = 0;
        Constants.KIll_count_dragons = 0;
        Constants.WingShots = 0;
        Constants.HeadShots = 0;
        if (!PreferenceManager.getGameTutorialShowin())
        {
            Constants.isComingFromTutorial = true;
        }
        else
        {
            Constants.isComingFromGameplay = true;
        }
        Constants.AppendIfContainsAndLog(ref Constants.EventTutorialFinish, ":Next", "TutorialComplete");
        Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":Next", ":Play");
        // Levels up to 2 load a scene named from the current number before it is incremented. For
        // example, at Selected_Level 2 the target is Level2 and Selected_Level becomes 3. Level 3
        // and above return to the menu.
        if (Constants.Selected_Level <= 2)
        {
            SwitchScreenScript.Target = "Level" + Constants.Selected_Level;
            Constants.Selected_Level++;
        }
        else
        {
            SwitchScreenScript.Target = "Menu";
        }
        
        Application.LoadLevel("LoadingScene");
        SingeltonBase<MainMenuManager>.Instance.LoadMenuItems();
    }

    /// <summary>
    /// Static, so it works without an instance. It copies one level's text, cash, message and
    /// minimum XP into Constants and always marks the level as needing a sniper.
    /// </summary>
    public static void setMissionDetails(Sniper3DLevelData data)
    {
        Constants.MissionTitle = data.Title;
        Constants.Objective = data.Objective;
        Constants.Target = data.Target;
        Constants.Intel = data.Intel;
        Constants.WinMessage = data.WinCaseMessage;
        Constants.FailMessage = data.FailCaseMessage;
        Constants.CashReward = data.CashCost;
        Constants.Level_Message = data.Message1;
        Constants.Level_XP = data.MinimumXP;
        Constants.CurrentLevelRequiresSniper = true;
    }

    /// <summary>
    /// Fills the results screen and records progress. It needs ControlScript and enemyhandler to be
    /// set first, which OnEnable does, and it reads Constants.isGameOver to choose between the win
    /// and fail paths.
    /// </summary>
    void SetValues()
    {
        int _Cash = Constants.getLevelCash();
        int _Gold = Constants.HeadShots;
        int _Kp;
        float time = ControlScript.getMissionCompleteTime();
        float bulletfired = ControlScript.getTotalBulletsFired();
        // 1000 divided by the seconds taken is rounded and clamped to 10..100. For example, 25 s
        // gives 40, 5 s gives 200 and is clamped to 100, and 200 s gives 5 and is raised to 10.
        timeBonusValue = Mathf.Clamp(Mathf.Round(1000 / time), 10, 100);
        // This is enemies divided by bullets, times ten, rounded. For example, 5 enemies and 8
        // bullets give 0.625 × 10 = 6.25, which rounds to 6.
        AccuracyValue = Mathf.Round((enemyhandler.totalEnemies / bulletfired) * 10);

        // Only scenes whose name contains TrainingLevel send one kill point to the server; all
        // others send 0.
        if (Application.loadedLevelName.Contains(TrainingLevel))
        {
            _Kp = 1;
        }
        else
        {
            _Kp = 0;
        }

        // A zero from getLevelKP sets the failure flag. This value is sent as the XP argument, and
        // it is zeroed below after the first level's tutorial, for an already finished level, or
        // on game over.
        int killPoints = Constants.getLevelKP();
        if (killPoints == 0)
        {
            IsMissionAFailure = true;
        }
        bool nextMissionNeedsTutorial = false;
        // True when the selected level is one of the tutorial levels whose tutorial has not been
        // completed yet. It is read only on a win, to hide the menu button.
        if ((Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomShootTutorialNum &&
            !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
            ||
			(Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomInShootTutorialNum &&
             !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2()) &&
             !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2() ||
			(Constants.Selected_Level == Sniper3DGameplayTutorialManager.SlowMoTutorialNum &&
             !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3()))
        {
            nextMissionNeedsTutorial = true;
        }
        else
        {
            if(Constants.Selected_Level - 1 >= 3)
            {
                nextMissionNeedsTutorial = false;
            }
        }

        // This branch runs for Selected_Level 1 when the movement tutorial is not yet done. It
        // marks the movement and menu tutorials as done, gives no kill points and logs the
        // tutorial-complete events.
        if(Constants.Selected_Level - 1 == 0 && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayMovementTutorial())
        {
            Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayMovementTutorial(true);
            Sniper3DTutorialPreferenceManager.SetHasBeenThroughMenuTutorial(true);
            killPoints = 0;
            Constants.EventTutorialString += ":TutorialComplete";
            Constants.LogGAEvent(Constants.EventTutorialString);
            Constants.EventTutorialFinish = "TutorialComplete";
            Constants.LogGAEvent(Constants.EventTutorialFinish);
		}


		// These flags are set after nextMissionNeedsTutorial has been computed, so that value
		// still reflects the state before this run.
		if(Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomInShootTutorialNum &&
	   		!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2())
		{
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial2(true);
		}

		if(Constants.Selected_Level == Sniper3DGameplayTutorialManager.SlowMoTutorialNum &&
	   		!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3())
		{
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial3(true);
		}

		if(Constants.Selected_Level - 1 == 1 && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
        {
            Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial(true);
        }

		// A level that has been finished before earns no kill points. Otherwise, on a win, the
		// latest level is saved from LevelInfoManager.
		if (PreferenceManager.GetHasFinishedLevel(Constants.Selected_Level))
		{
			killPoints = 0;
		}
		else if(!Constants.isGameOver)
		{
			PreferenceManager.setLatestLevel(SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel);
	    }
        Debug.Log("Cash : " + _Cash);
        Debug.Log("Gold : " + _Gold);
        Debug.Log("KillPoints : " + _Kp);

        // On a failure, the fail components are shown in place of the win components and the
        // failure is logged to analytics.
        if (Constants.isGameOver)
        {

            foreach (Transform t in WinContextComponents)
            {
                t.gameObject.SetActive(false);
            }
            foreach (Transform t in FailContextComponents)
            {
                t.gameObject.SetActive(true);
            }

			if(Constants.Selected_Level >= 0)
			{
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level.ToString() + ":Failure");
				SingeltonBase<GAManager>.Instance.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail,
                                                                      "CartoonEnv", "Fail",
                                                                      "Mission" + Constants.Selected_Level.ToString(), 0);
			}

            // Failure turns the suggestion screen on, and OnMainMenu checks this flag.
            Constants.shoulShowSuggestionScreen = true;
            LoseTitle.SetActive(true);
            WinTitle.SetActive(false);
            reward = _Cash;
            // XP is 0.5% of the level cash, cut to an integer. For example, 1000 cash gives 5 and
            // 150 cash gives 0.
            Constants.Level_XP = (int)(reward * 0.005f);
        }
        else
        {
			if(Constants.Selected_Level >= 0)
			{
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level.ToString() + ":Success");
				SingeltonBase<GAManager>.Instance.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete,
                                                                      "CartoonEnv", "Success", "Mission" + Constants.Selected_Level.ToString(), 0);
			}
			LoseTitle.SetActive(false);

            WinTitle.SetActive(true);

            MenuButton.SetActive(true);
            // The menu button is hidden while a tutorial mission is pending, which leaves only the
            // other exits.
            if (nextMissionNeedsTutorial)
            {
                MenuButton.SetActive(false);
            }
            else
            {
                MenuButton.SetActive(true);
            }

            foreach (Transform t in WinContextComponents)
            {
                t.gameObject.SetActive(true);
            }
            foreach (Transform t in FailContextComponents)
            {
                t.gameObject.SetActive(false);
            }

            Constants.shoulShowSuggestionScreen = false;

            // Only Missions and Endless advance the selected level. Boss and Endless each record a
            // status of 1 for their last mission, and Endless also marks its tutorial as seen.
            if(SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions ||
               SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
            {
                SingeltonBase<LevelInfoManager>.Instance.IncrementSelectedLevel();
            }

            if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
            {
                SingeltonBase<LevelInfoManager>.Instance.PrevBossMissionStatus = 1;
            }
            else if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
            {
                SingeltonBase<LevelInfoManager>.Instance.PrevEndlessMissionStatus = 1;
                Sniper3DTutorialPreferenceManager.SetHasBeenThroughEndlessTutorial(true);
			}
        }

        // This stays 0 on game over, so neither the server nor the leaderboard gets a reward for a
        // failed mission.
        int temp_total = 0;
        if (Constants.isGameOver)
        {
            CashReward.text = "0";
            HeadShots.text = "0";
            TotalReward.text = "0";
            TotalRewardGems.text = "0";

            // On game over kill points and cash are cleared. The headshot count in _Gold is still
            // passed to the server unchanged.
            killPoints = 0;
            _Cash = 0;
            CashReward.text = _Cash.ToString();
        }
        else
        {
            CashReward.text = _Cash.ToString();
            TimeBonusText.text = timeBonusValue.ToString();
            AccuracyText.text = AccuracyValue.ToString();
            HeadShots.text = Constants.HeadShots.ToString();
            // Each headshot adds 10 to _Cash. The cash text was set one line earlier, so the
            // screen shows the base cash only.
            _Cash = _Cash + (Constants.HeadShots * 10);
            // The total shown and sent is the time bonus plus accuracy, and cash is not included.
            // For example, 40 + 6 gives 46.
            temp_total = System.Convert.ToInt32(Mathf.Round(timeBonusValue + AccuracyValue));
            TotalReward.text = temp_total.ToString();
            TotalRewardGems.text = _Gold.ToString();
        }

        StartCoroutine(AnimateStats());

		Constants.AppendIfContainsAndLog(ref Constants.EventTutorialFinish, ":LoadingStart", "TutorialComplete");
		Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":Result", ":Play");
        // The stored leaderboard score builds up across missions: the new total is submitted and
        // then saved for the next run.
        int score = PreferenceManager.getLeaderBoardScore() + temp_total;
        SingeltonBase<LeaderBoardManager>.Instance.OnAddScoreToLeaderBorad(score);
        // Arguments in order: the total becomes cash, headshots become gold, the training point
        // becomes kill points, and killPoints becomes XP. The last argument is true when the
        // mission was won.
        StartCoroutine(ServerCallMissionComplete(temp_total, _Gold, _Kp, killPoints, !Constants.isGameOver));
        PreferenceManager.setLeaderBoardScore(score);
        PlayServicesManager.SubmitScoreXP(PreferenceManager.getXP());
        PlayServicesManager.SubmitScoreKILLS(PreferenceManager.getKillShots());
        PlayServicesManager.SubmitScoreHUNTS(PreferenceManager.getHuntsNumber());
    }

    /// <summary>
    /// Hides every stat and waits 2 seconds. It then reveals each stat in turn, 0.25 s apart,
    /// counting up from 0 to the integer it reads back from the text that SetValues wrote.
    /// </summary>
    IEnumerator AnimateStats()
    {
        CashReward.gameObject.SetActive(false);
        TimeBonusText.gameObject.SetActive(false);
        AccuracyText.gameObject.SetActive(false);
        HeadShots.gameObject.SetActive(false);
        TotalReward.gameObject.SetActive(false);
        TotalRewardGems.gameObject.SetActive(false);
        yield return new WaitForSeconds(2);
        CashReward.gameObject.SetActive(true);
        Constants.AnimateText(this, CashReward,0, System.Convert.ToInt32(CashReward.text), 0.2f);
        yield return new WaitForSeconds(0.25f);

        TimeBonusText.gameObject.SetActive(true);
        Constants.AnimateText(this, TimeBonusText, 0, System.Convert.ToInt32(TimeBonusText.text), 0.2f); 
        yield return new WaitForSeconds(0.25f);

        AccuracyText.gameObject.SetActive(true);
        Constants.AnimateText(this, AccuracyText, 0, System.Convert.ToInt32(AccuracyText.text), 0.2f);
        yield return new WaitForSeconds(0.25f);

        HeadShots.gameObject.SetActive(true);
        Constants.AnimateText(this, HeadShots, 0, System.Convert.ToInt32(HeadShots.text), 0.2f);
        yield return new WaitForSeconds(0.25f);

        yield return new WaitForSeconds(0.25f);
        int total = System.Convert.ToInt32(TotalReward.text);
        // The totals are zeroed so the chained tweens can count them up. TotalReward first rises
        // to the time bonus and then to time bonus plus accuracy, for example 0 to 40 and then 40
        // to 46. The gems count up to the headshot count, and only if that count is not zero.
        TotalReward.text = "0";
        TotalRewardGems.text = "0";
        TotalReward.gameObject.SetActive(true);
        TotalRewardGems.gameObject.SetActive(true);
        TimeBonusCash.MoveToPostion(0, true, 1f, () =>
        {
            Constants.AnimateText(this, TotalReward, 0, System.Convert.ToInt32(TimeBonusText.text), 0.2f);
            AccuracyCash.MoveToPostion(0, true, 1f, () =>
            {
                Constants.AnimateText(this, TotalReward, System.Convert.ToInt32(TimeBonusText.text), System.Convert.ToInt32(TimeBonusText.text) + System.Convert.ToInt32(AccuracyText.text), 0.2f);
                if(HeadShots.text != "0")
                {
                    HeadShotCash.MoveToPostion(0, true, 0.3f, () =>
                    {
                        Constants.AnimateText(this, TotalRewardGems, 0, System.Convert.ToInt32(HeadShots.text), 0.2f);
                    });
                }
            });
        });
    }

    private bool IsMissionAFailure;
    private float AccuracyValue;

    /// <summary>
    /// Sends the mission result to the server. A game over waits before sending. Success unlocks
    /// the result panels, and any other response resends with the same arguments.
    /// </summary>
    IEnumerator ServerCallMissionComplete(int cashToGive, int goldToGive, int killPointsToGive, int xpToGive, bool won)
    {
        // The second wait reads waitTime when the coroutine resumes. On game over OnEnable has
        // already set it to 0 by then.
        if (Constants.isGameOver)
        {
            yield return new WaitForSeconds(1);
            yield return new WaitForSeconds(waitTime - 1);
        }
        else
        {
            yield return null;
        }
        Constants.AppendIfContainsAndLog(ref Constants.EventTutorialFinish, ":CallSent", "TutorialComplete");

        ServerCallHandler.SyncMissionComplete(this, EnergyManager.EnergyValue, HealthManager.HealthValue, 3f, killPointsToGive, xpToGive,
                                              goldToGive, cashToGive, 1,Constants.Selected_Level, (code, msg) =>
        {
            switch (code)
            {
                // A win marks the level as finished. On a loss the promo weapon is offered when
                // the discounted weapon is still locked, the player has at least 11 XP, and the
                // promo has been shown once but not twice. The shown-twice flag then blocks any
                // further offer.
                case ServerConstants.ResponceStatusCodes.Success:
                    {
                        Constants.AppendIfContainsAndLog(ref Constants.EventTutorialFinish, ":CallReceiveSuccess", "TutorialComplete");
                        if (won)
                        {
                            PreferenceManager.SetHasFinishedLevel(Constants.Selected_Level, true);
                        }
                        else if(Constants.discountedWeaponInfo != null &&
						        !Constants.getIsGunUnLocked(Constants.discountedWeaponInfo.id) &&
						        Constants.CachedServerData_GangBO.experiencePoints >= 11 &&
						        PreferenceManager.getIsPromoShown() &&
						        !PreferenceManager.getIsPromoShownTwice())
                        {
                            Constants.shouldShowPromoWeapon = true;

                            PreferenceManager.resetIsPromoShown();
                            PreferenceManager.setIsPromoShownTwice();
                            if(retryOnlyDialouge != null)
                            {
                                Constants.EventFlowString += ":FreeDialogue";
                                Constants.ReportEventFlowString();
                                retryOnlyDialouge.MoveToPostion(0);
                            }
                        }
						// The result panels slide in only after a successful response, so the
						// screen stays hidden until the server confirms.
						BottomArea.MoveToPostion(0, false, 0.2f);
						MainScreen.MoveToPostion(0, false, 0.6f);
						if (Constants.isGameOver)
						{
                            bgscreenFail.SetActive(true);
                            bgscreenWin.SetActive(false);
						}
						else
						{
                            bgscreenWin.SetActive(true);
                            bgscreenFail.SetActive(false);
						}
                        Constants.AppendIfContainsAndLog(ref Constants.EventTutorialFinish, ":LoadingEnd", "TutorialComplete");
                    }
                    break;
                // Any code other than Success logs the failure and starts this coroutine again,
                // which repeats the game-over delay before the next request.
                default:
                    {
                        Constants.AppendIfContainsAndLog(ref Constants.EventTutorialFinish, ":CallFail", "TutorialComplete");
                        StartCoroutine(ServerCallMissionComplete(cashToGive, goldToGive, killPointsToGive, xpToGive, won));
                    }
                    break;
            }
        });
    }
}
