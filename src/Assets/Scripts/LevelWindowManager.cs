/*
 * Runs the level-selection screen, which has four tabs: normal missions, boss missions, endless
 * and a special gun offer. Each tab handler marks its buttons, sets
 * LevelInfoManager.SelectedLevelType and refreshes the texts and models. It then calls
 * AnimatePanelsOnScreenView, which slides the panels according to that type. Progress and the
 * current selection live in the LevelInfoManager singleton, so the arrow handlers, UpdateLevelInfo
 * and OnStartPressed all share SelectedSniperLevel and SelectedBossLevel. Start syncs the unlocked
 * level, advances boss unlocks, picks the opening tab and sizes the progress bars, then reads the
 * running offer a frame later. Update polls the offer countdown and restarts the offer when it
 * runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelWindowManager : MonoBehaviour
{

    #region Public Variables
    #region Level Info Variables
    /// <summary>
    /// Only episode 0 of each asset is read, and level numbers are 1-based indices into its
    /// _LevelData.
    /// </summary>
    public Sniper3dEpisodeInfo NormalLevelsInfo;
    public Sniper3dEpisodeInfo BossLevelInfo;
    #endregion Level Info Variables

    #region Panels
    public GameObject LevelsPanel; //Actuall panel 
    public GameObject EndlessPanel; //Actuall panel 
    /// <summary>
    /// In AnimatePanelsOnScreenView the selected tab's panel is moved to position index 0 and the
    /// other panels to index 1.
    /// </summary>
    public AnimateTweenUsingPositionArray SpecialOfferPanel;
    public AnimateTweenUsingPositionArray MissionsPanel;
    public AnimateTweenUsingPositionArray EndlessPanelTween;
    //Buttons panels
    public AnimateTweenUsingPositionArray MissionsButtons;
    #endregion Panels

    #region Level Description Variables
    public Text MissionTitle;
    public Text MissionTarget;
    public Text MissionDescription;
    public Image PrevButton;
    public Image NextButton;
    public GameObject BossLockedButton;
    public GameObject EndlessLockedButton;
    public GameObject MissionsFillBar;
    public GameObject BossFillBar;
    public Text EnergyValue;
    public Text GoldValue;
    public Text XPValue;

    /// <summary>
    /// Both arrays are indexed by tab: 0 normal, 1 boss, 2 endless, 3 special offer. Entry 3 of
    /// DisabledButtons also has its Button made non-interactable whenever no offer gun is found.
    /// </summary>
    public GameObject[] DisabledButtons;
    public GameObject[] SelectedButtons;
    #endregion Level Description Variables

    #region Models Variables
    public GameObject menuScreenModel;

    /// <summary>
    /// One camera per boss level, indexed by SelectedBossLevel - 1, so it needs as many entries as
    /// the boss levels that can be selected.
    /// </summary>
    public GameObject[] _3DModelsCameras;
    public GameObject RenderPlane;

    public GameObject bossOverlay;
    public GameObject EndlessOverlay;
    public GameObject StartButton;
    public GameObject BuyButton;
    public Text bossOverlayText;
    public Text EndlessOverlayText;

    public Text OriginalPriceText;
    public Text DiscountedPriceText;
    public Text DiscountText;
    public Text DiscountText1;
    public Text SpecialOfferTimer;
    public Text SniperName;
    /// <summary>
    /// GunsModels and RewardGuns are both indexed by the running offer's gunModelIndex.
    /// </summary>
    public GameObject[] GunsModels;

    public AnimateTweenUsingPositionArray CongratsPanel;
    public GameObject[] RewardGuns;
    public Text RewardAmount;
    public Text RewardType;
    public Text GunBuyRewradDescription;
    public GameObject rewardIcon;
    #endregion Models Variables
    #endregion Public Variables

    #region Private Variables
    SmartDiscountManager discountManager;

    /// <summary>
    /// Limits the old-player migration in SetLatestLevel to one run per component instance.
    /// </summary>
    bool isFirstTime = true;
    int LatestNormalLevel;
    NewStoreScript storeScript;
    public MissionsScreenTutorialManager missionTutorialManager;
    /// <summary>
    /// Set when Start opens the boss tab, so that Start's later else-branch does not open the
    /// normal tab over it.
    /// </summary>
    bool MissionTypeClicked;

    TimeSpan ts;
    /// <summary>
    /// A snapshot of SmartDiscountManager.RunningOfferObject, taken in Start and each time the
    /// offer tab opens. The buy handlers take the price, gun id and in-app string from it.
    /// </summary>
    SmartDiscountManager.DiscountedGunData discountedGunData;
    #endregion Private Variables

    #region Monobehavior Functions

    /// <summary>
    /// Declared as a coroutine so the offer data can be read after a one-frame wait.
    /// </summary>
    IEnumerator Start()
    {
        SingeltonBase<MainMenuManager>.Instance.LevelModes = GetComponent<AnimateTweenUsingPositionArray>();

        // Must run before the unlock checks below, because it may rewrite UnlockedSniperLevel and
        // always resets SelectedSniperLevel.
        SetLatestLevel();

        // The boss threshold grows by 5 for each boss already unlocked. With UnlockBossAt 10 and
        // NumOfBossesUnlocked 2, this needs UnlockedSniperLevel >= 20. Every pass that meets it
        // increments NumOfBossesUnlocked, which raises the next threshold.
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel >= (SingeltonBase<LevelInfoManager>.Instance.UnlockBossAt + (5 * SingeltonBase<LevelInfoManager>.Instance.NumOfBossesUnlocked)))
        {
            // The first unlock opens the boss tab straight away and leaves UnlockedBossLevel
            // unchanged. Later unlocks raise UnlockedBossLevel by one, capped at 5.
            if (SingeltonBase<LevelInfoManager>.Instance.UnlockBossFirstTime == 0)
            {
                SingeltonBase<LevelInfoManager>.Instance.UnlockBossFirstTime = 1;
                MissionTypeClicked = true;
                onBossMissionsClicked();
                SingeltonBase<LevelInfoManager>.Instance.NumOfBossesUnlocked++;
            }
            else
            {
                SingeltonBase<LevelInfoManager>.Instance.NumOfBossesUnlocked++;
                if ((SingeltonBase<LevelInfoManager>.Instance.UnlockedBossLevel + 1) <= 5)
                {
                    SingeltonBase<LevelInfoManager>.Instance.UnlockedBossLevel += 1;
                }
            }
        }

        // On the first endless unlock the normal tab opens even if the boss tab was opened just
        // above. Otherwise the normal tab opens unless the boss tab was.
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel >= SingeltonBase<LevelInfoManager>.Instance.UnlockEndlessAt && SingeltonBase<LevelInfoManager>.Instance.UnlockEndlessFirstTime == 0)
        {
            SingeltonBase<LevelInfoManager>.Instance.UnlockEndlessFirstTime = 1;
            onNormalMissionsClicked();
        }
        else if(!MissionTypeClicked)
        {
            onNormalMissionsClicked();
        }

        // Dividing by 30f keeps the result fractional: level 1 gives scale 0, level 16 gives 0.5
        // and level 31 gives 1.
        MissionsFillBar.transform.localScale = new Vector3(((SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel - 1) / 30f), 1, 1);
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel < SingeltonBase<LevelInfoManager>.Instance.UnlockBossAt)
        {
            BossFillBar.transform.localScale = new Vector3(0, 1, 1);
        }
        else
        {
            // Fills in fifths, so 3 completed boss levels give scale 0.6.
            BossFillBar.transform.localScale = new Vector3((SingeltonBase<LevelInfoManager>.Instance.BossLevelsCompleted / 5f), 1, 1);
        }

        // storeScript is used by the coin purchase path, and discountManager for the
        // LastIAPClaimed counter.
        discountManager    = FindObjectOfType<SmartDiscountManager>();
        storeScript        = FindObjectOfType<NewStoreScript>();

        // Resumes at the end of the first frame, after the other objects' Start calls for that
        // frame have run.
        yield return new WaitForEndOfFrame();
        discountedGunData = SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject;
        // GunFound 0 means no offer gun: the offer tab's button is made non-interactable and the
        // timer shows dashes.
        if (SingeltonBase<SmartDiscountManager>.Instance.GunFound == 0)
        {
            DisabledButtons[3].GetComponent<Button>().interactable = false;
            SpecialOfferTimer.text = "--:--";
        }
    }
    
    void Update()
    {
        ts = SingeltonBase<SmartDiscountManager>.Instance.RemainingOfferTime();
        if (SingeltonBase<SmartDiscountManager>.Instance.GunFound != 0)
        {
            // Each field is padded to two digits, so 1 day, 3 h, 5 min, 9 s reads "01:03:05:09".
            SpecialOfferTimer.text = string.Format("{0:00}:{1:00}:{2:00}:{3:00}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        }
        // This check runs even when GunFound is 0. On expiry the "Ended" event logs the old
        // offer's index. The discount is recalculated and the end time is set to now plus
        // OfferDays. The "Started" event then reads RunningOfferObject again after the
        // recalculation.
        if (ts.TotalSeconds <= 0)
        {
            SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.gunModelIndex + ":Ended");

            SingeltonBase<SmartDiscountManager>.Instance.CalculateDiscountForCurrentGun();
            SingeltonBase<SmartDiscountManager>.Instance.OfferEndTime = DateTime.Now;
            SingeltonBase<SmartDiscountManager>.Instance.OfferEndTime = SingeltonBase<SmartDiscountManager>.Instance.OfferEndTime.AddDays(SingeltonBase<SmartDiscountManager>.Instance.OfferDays);

            SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.gunModelIndex + ":Started");
        }
    }

    #endregion Monobehavior Functions

    #region Level onClick metohds, called by buttons
    /// <summary>
    /// Opens the normal missions tab at the selected sniper level, hides all boss cameras and the
    /// render plane, and shows the Start button.
    /// </summary>
    public void onNormalMissionsClicked()
    {
        Constants.IsLevelSelected = true;
        setDisabledButtons(0);
        setSelectedButton(0);

        SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType = LevelInfoManager.LevelType.Missions;
        // SelectedLevelType must be set before UpdateArrowButtons and AnimatePanelsOnScreenView,
        // because both branch on it.
        UpdateLevelInfo(NormalLevelsInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel, MissionTitle, MissionTarget, MissionDescription);
        UpdateArrowButtons();


        foreach (GameObject _3DCamera in _3DModelsCameras)
        {
            _3DCamera.SetActive(false);
        }
        RenderPlane.SetActive(false);

        StartButton.SetActive(true);
        bossOverlay.SetActive(false);
        EndlessOverlay.SetActive(false);

        // Also hides the Buy button that the offer tab left visible.
        DisableSpecialOffersPanel();
        AnimatePanelsOnScreenView();
    }

    /// <summary>
    /// Like the normal tab, but shows the selected boss level's text and its 3D camera.
    /// Constants.IsLevelSelected is not touched here.
    /// </summary>
    public void onBossMissionsClicked()
    {
        setDisabledButtons(1);
        setSelectedButton(1);

        SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType = LevelInfoManager.LevelType.Boss;
        UpdateLevelInfo(BossLevelInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel, MissionTitle, MissionTarget, MissionDescription);
        UpdateArrowButtons();
        Update3DModelCamera();

        StartButton.SetActive(true);
        bossOverlay.SetActive(false);
        EndlessOverlay.SetActive(false);

        DisableSpecialOffersPanel();
        AnimatePanelsOnScreenView();
    }

    /// <summary>
    /// Turns every boss camera off, then turns on only the selected one: SelectedBossLevel 2 turns
    /// on element 1. A value outside 1 to the array length throws.
    /// </summary>
    public void Update3DModelCamera()
    {
        foreach (GameObject _3DCamera in _3DModelsCameras)
        {
            _3DCamera.SetActive(false);
        }
        _3DModelsCameras[SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel - 1].SetActive(true);
        RenderPlane.SetActive(true);
    }

    /// <summary>
    /// Shows the Play-button tutorial hand only until the endless tutorial is recorded as done.
    /// UpdateLevelInfo is not called, so the mission texts keep the values from the previous tab.
    /// </summary>
    public void onEndlessMissionsClicked()
    {
        if(!Sniper3DTutorialPreferenceManager.GetHasBeenThroughEndlessTutorial()) { missionTutorialManager.EnforcePlayButton(); }

        setDisabledButtons(2);
        setSelectedButton(2);

        SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType = LevelInfoManager.LevelType.Endless;

        RenderPlane.SetActive(false);

        StartButton.SetActive(true);
        bossOverlay.SetActive(false);
        EndlessOverlay.SetActive(false);

        DisableSpecialOffersPanel();
        AnimatePanelsOnScreenView();
    }

    //In App Purchase Tab
    public void onSpecialOffersClicked()
    {
        // Opens the offer tab: Start is hidden, Buy is shown, and only the offered gun's model is
        // active.
        setDisabledButtons(3);
        setSelectedButton(3);

        SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType = LevelInfoManager.LevelType.SpecialOffer;

        StartButton.SetActive(false);
        BuyButton.SetActive(true);

        // Refreshes the snapshot so the Buy handler acts on the offer shown now.
        discountedGunData = SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject;

        // The offer texts are updated only when gunModelIndex falls inside GunsModels. Otherwise
        // every model is hidden and the texts stay as they were.
        for (int i = 0; i < GunsModels.Length; i++)
        {
            if (i == discountedGunData.gunModelIndex)
            {
                GunsModels[discountedGunData.gunModelIndex].SetActive(true);
                UpdateSpecialOfferTextes(discountedGunData);
            }
            else
            {
                GunsModels[i].SetActive(false);
            }
        }
        AnimatePanelsOnScreenView();

        // Logs the event with the singleton's index, which matches the snapshot taken just above.
        SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.gunModelIndex + ":LevelSelection:Show");
    }
    //After exit from in App Purchase Tab
    public void DisableSpecialOffersPanel()
    {
        // Called by every other tab handler. The panel move passes a zero time argument, unlike
        // the 0.1f used elsewhere.
        BuyButton.SetActive(false);
        SpecialOfferPanel.MoveToPostion(1, false, 0f);
    }
    /// <summary>
    /// With enough coins the gun is bought here and the offer is restarted. Otherwise only an
    /// in-app purchase is started, and none of the offer bookkeeping runs in this method.
    /// </summary>
    public void onSpecialOfferBuyClicked()
    {
        if (Constants.getPlayerCoins() >= discountedGunData.DiscountedPrice)
        {
            // Hands the offered gun id and discounted price to the store before OnBuyGun and
            // OnSelectGun are called.
            storeScript.gunMoveCounter = discountedGunData.GunId;
            storeScript.DiscountedPrice = discountedGunData.DiscountedPrice;
            storeScript.OnBuyGun();
            if (FindObjectOfType<CongratsPanel>()) FindObjectOfType<CongratsPanel>().InAnimation();
            RewardGuns[discountedGunData.gunModelIndex].SetActive(true);
            storeScript.OnSelectGun();
            // Going back to the normal tab hides the Buy button and slides the offer panel away.
            onNormalMissionsClicked();

            // Counts the claimed offer, then restarts the offer the same way as Update's expiry
            // branch, giving a fresh end time of now plus OfferDays.
            discountManager.LastIAPClaimed++;
            SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.gunModelIndex + ":Ended");

            SingeltonBase<SmartDiscountManager>.Instance.CalculateDiscountForCurrentGun();
            SingeltonBase<SmartDiscountManager>.Instance.OfferEndTime = DateTime.Now;
            SingeltonBase<SmartDiscountManager>.Instance.OfferEndTime = SingeltonBase<SmartDiscountManager>.Instance.OfferEndTime.AddDays(SingeltonBase<SmartDiscountManager>.Instance.OfferDays);

            SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.gunModelIndex + ":Started");


            // If the recalculation found no gun, the offer tab is locked as in Start.
            if (SingeltonBase<SmartDiscountManager>.Instance.GunFound == 0)
            {
                DisabledButtons[3].GetComponent<Button>().interactable = false;
                SpecialOfferTimer.text = "--:--";
            }

            // Uses the snapshot's index, i.e. the gun just bought, while the events above read the
            // singleton, which may already point to the next offer.
            SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + discountedGunData.gunModelIndex + ":BuyButton:GunPurchased");
        }
        else
        {
            SingeltonBase<GAManager>.Instance.LogDesignEvent("SpecialOffer:Gun" + SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.gunModelIndex + ":BuyButton:IAPCalled");
            InAppHandler.Purchase_Gold(discountedGunData.inappString);
        }
    }
    /// <summary>
    /// Unlike the coin path, this neither resets OfferEndTime nor logs offer events.
    /// </summary>
    public void onSpecialOfferConfirmation() // Will be called by in app store scripts when a gun is purchased
    {
        storeScript.OnSelectGun();
        onNormalMissionsClicked();

        discountManager.LastIAPClaimed++;
        SingeltonBase<SmartDiscountManager>.Instance.CalculateDiscountForCurrentGun();
        if (SingeltonBase<SmartDiscountManager>.Instance.GunFound == 0)
        {
            DisabledButtons[3].GetComponent<Button>().interactable = false;
            SpecialOfferTimer.text = "--:--";
        }
    }

    /// <summary>
    /// Does nothing without enough energy. Energy is spent and the scene loads only after the
    /// server answers with Success; other codes are ignored.
    /// </summary>
    public void OnStartPressed()
    {
        if (EnergyManager.HasEnoughEnergyToPlay())
        {
            // Captured before the asynchronous call, so the callback uses the level selected at
            // the moment of the press. It always reads SelectedSniperLevel and NormalLevelsInfo.
            int level = SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel;
            ServerCallHandler.SyncMissionStart(this, EnergyManager.EnergyValue, HealthManager.HealthValue, 3f, 1, level, (code, msg) =>
            {
                if (code == ServerConstants.ResponceStatusCodes.Success)
                {
                    EnergyManager.UseEnergy();
                    Constants.Selected_Level = level;
                    LevelWinFail.setMissionDetails(NormalLevelsInfo._EpisodeData[0]._LevelData[level - 1]);
                    // The scene suffix is zero-based: level 5 loads target "Level4".
                    SwitchScreenScript.Target = "Level" + (level - 1);
                    Application.LoadLevel("LoadingScene");
                }
            });
        }
    }

    #endregion Level onClick metohds, called by buttons

    #region Level Description Functions

    /// <summary>
    /// Missions are bounded by the asset's level count, and bosses by the boss asset's count. The
    /// Next image is disabled separately by UpdateArrowButtons at the unlocked level. The Endless
    /// and SpecialOffer tabs do nothing here.
    /// </summary>
    public void OnNextMission()
    {
        switch (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType)
        {
            case LevelInfoManager.LevelType.Missions:
                if (SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel < NormalLevelsInfo._EpisodeData[0]._LevelData.Length)
                {
                    Constants.IsLevelSelected = true;
                    // The arrows are refreshed before the text, so they reflect the new selection.
                    SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel = SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel + 1;
                    UpdateArrowButtons();
                    UpdateLevelInfo(NormalLevelsInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel, MissionTitle, MissionTarget, MissionDescription);
                }
                break;

            case LevelInfoManager.LevelType.Boss:
                if (SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel < BossLevelInfo._EpisodeData[0]._LevelData.Length)
                {
                    SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel = SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel + 1;
                    UpdateArrowButtons();
                    UpdateLevelInfo(BossLevelInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel, MissionTitle, MissionTarget, MissionDescription);
                    Update3DModelCamera();
                }
                break;
        }
    }
    /// <summary>
    /// Mirrors OnNextMission, with a lower bound of level 1.
    /// </summary>
    public void OnPreviousMission()
    {
        switch (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType)
        {
            case LevelInfoManager.LevelType.Missions:
                if (SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel > 1)
                {
                    Constants.IsLevelSelected = true;
                    SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel = SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel - 1;
                    UpdateArrowButtons();
                    UpdateLevelInfo(NormalLevelsInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel, MissionTitle, MissionTarget, MissionDescription);
                }
                break;
            case LevelInfoManager.LevelType.Boss:
                if (SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel > 1)
                {
                    SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel = SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel - 1;
                    UpdateArrowButtons();
                    UpdateLevelInfo(BossLevelInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel, MissionTitle, MissionTarget, MissionDescription);
                    Update3DModelCamera();
                }
                break;
        }
    }

    /// <summary>
    /// On the first call for this instance, and only while SetPreferenceForOldPlayers is 0,
    /// UnlockedSniperLevel is replaced by PreferenceManager's latest level. The flag is then set to
    /// 1, so the replacement never repeats.
    /// </summary>
    public void SetLatestLevel()
    {
        if (isFirstTime)
        {
            if (SingeltonBase<LevelInfoManager>.Instance.SetPreferenceForOldPlayers == 0)
            {
                if (SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel != GetLatestLevel())
                {
                    SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel = GetLatestLevel();
                }
                SingeltonBase<LevelInfoManager>.Instance.SetPreferenceForOldPlayers = 1;
            }
            isFirstTime = false;
        }

        // The selection is always reset, so the screen opens on the highest unlocked mission.
        SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel = SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel;

    }

    public int GetLatestLevel()
    {
        return PreferenceManager.getLatestLevel();
    }

    /// <summary>
    /// LvlNum is 1-based: level 3 of 30 shows the title "3 / 30" and reads _LevelData[2]. A value
    /// outside 1 to Length throws. Intel is passed through ResolveTextSize with 25.
    /// </summary>
    public void UpdateLevelInfo(Sniper3DLevelInfo levelInfoObject, int LvlNum, Text TitleObj, Text TargetObj, Text DescObj)
    {
        TitleObj.text = LvlNum + " / " + (levelInfoObject._LevelData.Length);
        TargetObj.text = levelInfoObject._LevelData[LvlNum - 1].Target;
        DescObj.text = Constants.ResolveTextSize(levelInfoObject._LevelData[LvlNum - 1].Intel, 25);
        EnergyValue.text = (levelInfoObject._LevelData[LvlNum - 1].EnergyCost).ToString();
        GoldValue.text = (levelInfoObject._LevelData[LvlNum - 1].CashCost).ToString();
    }

    /// <summary>
    /// Every tab's disabled-look object is shown except tab i's. Then the boss and endless entries
    /// are hidden and their locked variants shown while those modes are still locked. The locked
    /// variants are only switched on here.
    /// </summary>
    public void setDisabledButtons(int i)
    {
        for (int x = 0; x < DisabledButtons.Length; x++)
        {
            if (x == i)
            {
                DisabledButtons[x].SetActive(false);
            }
            else
            {
                DisabledButtons[x].SetActive(true);
            }
        }
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel < SingeltonBase<LevelInfoManager>.Instance.UnlockBossAt)
        {
            DisabledButtons[1].SetActive(false);
            BossLockedButton.SetActive(true);
        }
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel < SingeltonBase<LevelInfoManager>.Instance.UnlockEndlessAt)
        {
            DisabledButtons[2].SetActive(false);
            EndlessLockedButton.SetActive(true);
        }
    }
    /// <summary>
    /// Radio-style: only tab i's selected marker stays active.
    /// </summary>
    public void setSelectedButton(int i)
    {
        for (int x = 0; x < SelectedButtons.Length; x++)
        {
            if (x == i)
            {
                SelectedButtons[x].SetActive(true);
            }
            else
            {
                SelectedButtons[x].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Both arrows are enabled first. Prev is then disabled at level 1 and Next at the unlocked
    /// level, for the missions and boss tabs only.
    /// </summary>
    void UpdateArrowButtons()
    {
        PrevButton.enabled = true;
        NextButton.enabled = true;

        if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
        {
            if (SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel == 1)
            {
                PrevButton.enabled = false;
            }
            if (SingeltonBase<LevelInfoManager>.Instance.SelectedSniperLevel == SingeltonBase<LevelInfoManager>.Instance.UnlockedSniperLevel)
            {
                NextButton.enabled = false;
            }
        }
        else if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
        {
            if (SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel == 1)
            {
                PrevButton.enabled = false;
            }
            if (SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel == SingeltonBase<LevelInfoManager>.Instance.UnlockedBossLevel)
            {
                NextButton.enabled = false;
            }
        }

    }

    /// <summary>
    /// Once the boss has been unlocked, this acts as the boss tab. Otherwise it shows the
    /// requirement: UnlockBossAt 10 with no bosses unlocked reads "Play 9 Missions to unlock".
    /// SelectedLevelType is not changed.
    /// </summary>
    public void showBossUnlockRequirementMsg()
    {
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockBossFirstTime == 1)
        {
            onBossMissionsClicked();
        }
        else
        {
            bossOverlay.SetActive(true);
            bossOverlayText.text = "Play " + ((SingeltonBase<LevelInfoManager>.Instance.UnlockBossAt + (5 * SingeltonBase<LevelInfoManager>.Instance.NumOfBossesUnlocked)) - 1).ToString() + " Missions to unlock";
            StartButton.SetActive(false);
            UpdateLevelInfo(BossLevelInfo._EpisodeData[0], SingeltonBase<LevelInfoManager>.Instance.SelectedBossLevel, MissionTitle, MissionTarget, MissionDescription);
            DisableSpecialOffersPanel();
            SpecialOfferPanel.MoveToPostion(1, false, 0.1f);
            if (EndlessPanel.activeInHierarchy) EndlessPanelTween.MoveToPostion(1, false, 0.1f);
            // Moves the missions panel away, then back on screen when that move completes.
            MissionsPanel.MoveToPostion(1, false, 0.1f, () => {
                MissionsPanel.MoveToPostion(0, false, 0.1f);
            });
        }
    }

    /// <summary>
    /// Once endless has been unlocked, this opens that tab. Otherwise UnlockEndlessAt 15 reads
    /// "Play 14 Missions to unlock" and the endless panel slides in.
    /// </summary>
    public void showEndlessUnlockRequirementMsg()
    {
        if (SingeltonBase<LevelInfoManager>.Instance.UnlockEndlessFirstTime == 1)
        {
            onEndlessMissionsClicked();
        }
        else
        {
            EndlessOverlay.SetActive(true);
            EndlessOverlayText.text = "Play " + (SingeltonBase<LevelInfoManager>.Instance.UnlockEndlessAt - 1).ToString() + " Missions to unlock";
            StartButton.SetActive(false);
            DisableSpecialOffersPanel();
            SpecialOfferPanel.MoveToPostion(1, false, 0.1f);
            MissionsPanel.MoveToPostion(1, false, 0.1f);
            if (EndlessPanel.activeInHierarchy) EndlessPanelTween.MoveToPostion(0, false, 0.1f);
        }
    }

    public void UpdateSpecialOfferTextes(SmartDiscountManager.DiscountedGunData discountedGunData)
    {
        OriginalPriceText.text = discountedGunData.OriginalPrice.ToString();
        DiscountedPriceText.text = discountedGunData.DiscountedPrice.ToString();
        // Cancels any running tween and resets the scale, so repeated openings start a single
        // pulse from scale 1 to 2 instead of stacking pulses.
        LeanTween.cancel(DiscountedPriceText.gameObject);
        DiscountedPriceText.transform.localScale = Vector3.one;
        LeanTween.scale(DiscountedPriceText.gameObject, Vector2.one * 2f, 0.5f).setLoopPingPong();
        DiscountText.text = discountedGunData.DiscountPercentage.ToString() + "%";
        DiscountText1.text = discountedGunData.DiscountPercentage.ToString() + "%";
        SniperName.text = discountedGunData.GunName;
    }

    /// <summary>
    /// Moves the selected type's panel to index 0 and the others to index 1. The endless tween is
    /// moved only while its panel is active in the hierarchy. The boss tab slides the missions
    /// panel out and back in, and any other type moves nothing.
    /// </summary>
    public void AnimatePanelsOnScreenView()
    {
        if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
        {
            SpecialOfferPanel.MoveToPostion(1, false, 0.1f);
            MissionsPanel.MoveToPostion(0, false, 0.1f);
            if (EndlessPanel.activeInHierarchy) EndlessPanelTween.MoveToPostion(1, false, 0.1f);
        }
        else if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
        {
            SpecialOfferPanel.MoveToPostion(1, false, 0.1f);
            if (EndlessPanel.activeInHierarchy) EndlessPanelTween.MoveToPostion(1, false, 0.1f);
            MissionsPanel.MoveToPostion(1, false, 0.1f, () => {
                MissionsPanel.MoveToPostion(0, false, 0.1f);
            });
        }
        else if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
        {
            SpecialOfferPanel.MoveToPostion(1, false, 0.1f);
            MissionsPanel.MoveToPostion(1, false, 0.1f);
            if (EndlessPanel.activeInHierarchy) EndlessPanelTween.MoveToPostion(0, false, 0.1f);
        }
        else if (SingeltonBase<LevelInfoManager>.Instance.SelectedLevelType == LevelInfoManager.LevelType.SpecialOffer)
        {
            MissionsPanel.MoveToPostion(1, false, 0.1f);
            if (EndlessPanel.activeInHierarchy) EndlessPanelTween.MoveToPostion(1, false, 0.1f);
            SpecialOfferPanel.MoveToPostion(0, false, 0.1f);
        }

    }

    #endregion Level Description Functions
}
