/*
 * Drives the main menu's screen flow. Each handler plays the In/Out tweens for the panels it opens
 * and pushes a MenuAct whose MenuPop handler plays the reverse tweens, so OnBackButtonPressed and
 * PopMenuAct close screens in last-opened, first-closed order. Most handlers share canClick as a
 * debounce: they clear it, start SetCanClick, and ignore further presses until ClickWait seconds
 * pass. Start must run first because it creates the stack; it then schedules InitiateMainMenu,
 * which either shows the plain main menu or, after gameplay, goes straight to the level-mode
 * screen. While enabled, the class also listens for the ad-removal status.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
public class MainMenuManager : SingeltonBase<MainMenuManager>
{
  
    public GameObject waitingBG;
    /// <summary>
    /// Undo stack of open screens, with the most recently opened screen's MenuAct on top; it is
    /// created in Start, so nothing may push or pop before Start has run.
    /// </summary>
    Stack<MenuAct> _menuActStack;
    public AnimateTweenUsingPositionArray MainMenuBottomBar;
    public AnimateTweenUsingPositionArray LevelScreenBottomBar;
    public NewStoreScript StoreMenu;
    public AnimateTweenUsingPositionArray BackButton;
    public AnimateTweenUsingPositionArray TopBar;
    public AnimateTweenUsingPositionArray BG;
    public AnimateTweenUsingPositionArray Energy;
    public AnimateTweenUsingPositionArray LevelsEpisode;
    public AnimateTweenUsingPositionArray LevelModes;
    public AnimateTweenUsingPositionArray RateUs;
    public AnimateTweenUsingPositionArray LevelUp;
    public AnimateTweenUsingPositionArray IAPScreen;
    public AnimateTweenUsingPositionArray CongratsPanel;

    private bool isEnergyView = false;
    private bool isHealthView = false;
    private bool isLeaderboardView = false;
    public bool isIAPView = false;
    public TextMesh position;
    public TextMesh killCount;
    private int leaderboardStatus = 0;
    private LevelData data;
    private bool ignoreInput;
    private bool isOnConnectingScreen;
    private IAPScreenManager IAPHandler;
    private bool isShowingConnectingForLeaderboard;
    private bool loadingEnergy;
    private bool GA_HasStarted;
    private string LevelsType;
    private int SelectedEpisode;
    /// <summary>
    /// Seconds SetCanClick waits before it sets canClick back to true.
    /// </summary>
    private float ClickWait = 1f;
    /// <summary>
    /// Debounce flag shared by the gated handlers; it is false while a ClickWait window is running.
    /// </summary>
    private bool canClick = true;

    /// <summary>
    /// OnEnergyPressed sets ignoreInput to true, and this method is the only shown way to clear it
    /// again.
    /// </summary>
    public void SetIgnoreInput(bool flag) {
        ignoreInput = flag;
      }
	void Start ()
    {
        _menuActStack = new Stack<MenuAct>();
        // Invoke calls InitiateMainMenu by its string name 1 second later, so renaming that method
        // silently breaks this call.
        if (SwitchScreenScript.Target == "Menu")
        {
            Invoke("InitiateMainMenu", 1f);
        }

        canClick = true;
    }


    IEnumerator CheckAdLoad()
    {
        yield return new WaitForSeconds(1f);
    }

    public void LoadMenuItems()
    {
        if (SwitchScreenScript.Target == "Menu")
        {
            // Same entry as Start, but with a 3-second delay and without creating the stack.
            Invoke("InitiateMainMenu", 3f);
        }
    }
    void OnEnable()
    {
        // Paired with the removal in OnDisable, so the static event never calls a disabled menu.
        InAppHandler.AdStatusRecieved += AdStatus;
    }
    void OnDisable()
    {
        InAppHandler.AdStatusRecieved -= AdStatus;
    }

    void AdStatus(bool status) {
        print("Ad Status = " + status);
        // A true status stores that ads are removed and hides the AdMob banner; a false status is
        // only printed.
        if (status) {
            PreferenceManager.AdsRemoved = true;
            AdManager.hideAdmob();
        }
    }


    public void InitiateMainMenu()
    {
        // Any exception in here is logged and swallowed, so a missing reference leaves the menu
        // partly shown instead of stopping the Invoke caller.
        try
        {
            Constants.Bullet_Fired = 0;
            Constants.IsLevelSelected = false;
            if (Constants.isComingFromGameplay)
            {
                // The episode follows progress: a latest level of 10 or above gives episode 2, so
                // 10 gives 2 and 9 gives 1.
                if ((PreferenceManager.getLatestLevel() > 9))
                {
                    Constants.CURRENT_EPISODE = 2;
                }
                else
                {
                    Constants.CURRENT_EPISODE = 1;
                }
                // Both branches go through OnPlayNew, which pops the current top act first and
                // does nothing while canClick is false; the second branch also shows the back
                // button and opens the level-up panel 3 seconds later.
                if (_menuActStack.Count == 1)
                {
                    if (MainMenuBottomBar != null)
                    {
                        MainMenuBottomBar.OutAnimation();
                    }
                    OnPlayNew();
                    if (TopBar != null)
                    {
                        TopBar.InAnimation();
                    }
                }
                else
                {
                    OnPlayNew();
                    if (TopBar != null)
                    {
                        TopBar.InAnimation();
                    }
                    if (BackButton != null)
                    {
                        BackButton.InAnimation();
                    }
                    if (MainMenuBottomBar != null)
                    {
                        MainMenuBottomBar.OutAnimation();
                    }
                    Invoke("callLevelUppanel", 3);
                }
                // Clearing these flags makes the next InitiateMainMenu call take the plain
                // main-menu path.
                Constants.isComingFromGameplay = false;
                Constants.isComingFromLevels = false;
            }
            else
            {
                if (TopBar != null)
                {
                    TopBar.InAnimation();
                }
                if (MainMenuBottomBar != null)
                {
                    MainMenuBottomBar.InAnimation();
                    // Until the gameplay tutorial is done, the first Button under the bottom bar
                    // pulses toward 1.1 times its unit scale in 0.5-second ping-pong loops.
                    if (!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
                    {
                        LeanTween.scale(MainMenuBottomBar.GetComponentInChildren<Button>().gameObject, Vector3.one * 1.1f, 0.5f).setLoopPingPong();
                    }
                }
                // This base act only hides the bottom bar when popped; OnPlayNew pops it before
                // pushing its own act.
                MenuAct _ma = new MenuAct();
                _ma.MenuPop += () =>
                {
                    if (MainMenuBottomBar != null)
                    {
                        MainMenuBottomBar.OutAnimation();
                    }
                   
                };
                PushMenuAct(_ma);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

    }

    void callLevelUppanel()
    {
        // Both the panel and its LevelUpScript are checked, so if either is missing the level-up
        // panel is skipped instead of throwing.
        if ((LevelUp != null) && (LevelUp.GetComponent<LevelUpScript>() != null))
        {
            LevelUp.GetComponent<LevelUpScript>().GetLevelUpPanel();
        }


    }

    void PushMenuAct(MenuAct _menuAct)
    {
        this._menuActStack.Push(_menuAct);
    }

    public void PopMenuAct()
    {
        // On an empty stack, back presses do nothing.
        if (_menuActStack.Count == 0)
        {
            return;
        }

        MenuAct _ma = _menuActStack.Pop();

        _ma.PopMenu();
    }

    /// <summary>
    /// There is no canClick gate here, so each call pushes one more act that restores the top bar
    /// and hides the rating panel.
    /// </summary>
    public void onRateUs()
    {
        RateUs.InAnimation();
        TopBar.OutAnimation();
        MenuAct _ma = new MenuAct();
        _ma.MenuPop += () =>
        {
            TopBar.InAnimation();
            RateUs.OutAnimation();
        };
        PushMenuAct(_ma);
    }

    public void OnIAPGetCoins()
    {
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());

            // IAPHandler is looked up again on each call, and the pop lambda reads the field at
            // the time it runs, not a value captured now.
            IAPHandler = IAPScreen.GetComponent<IAPScreenManager>();
            IAPHandler.CoinsPanel.InAnimation();
            IAPHandler.CoinsButton.OutAnimation();
            IAPHandler.CashButton.OutAnimation();
            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                IAPHandler.CoinsPanel.OutAnimation();
                IAPHandler.CoinsButton.InAnimation();
                IAPHandler.CashButton.InAnimation();
            };
            PushMenuAct(_ma);
        }
    }

    public void OnIAPGetCash()
    {
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());
            IAPHandler = IAPScreen.GetComponent<IAPScreenManager>();
            IAPHandler.CashPanel.InAnimation();
            IAPHandler.CoinsButton.OutAnimation();
            IAPHandler.CashButton.OutAnimation();
            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                IAPHandler.CashPanel.OutAnimation();
                IAPHandler.CoinsButton.InAnimation();
                IAPHandler.CashButton.InAnimation();
            };
            PushMenuAct(_ma);
        }
    }

    public void hideTapdaqAd()
    {
        SingeltonBase<NORRELIATapdaqHandler>.Instance.CloseMenuAd();
    }

    void showTapdaqAd()
    {
    }
    public void OnEnergyPressed()
    {
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());
            // The energy text is refreshed only if a GetMoreEnergyScript exists in the scene.
            if (FindObjectOfType<GetMoreEnergyScript>())
            {
                FindObjectOfType<GetMoreEnergyScript>().SetEnergyText();
            }
            hideTapdaqAd();
            Energy.InAnimation();

            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                Energy.OutAnimation();
            };
            PushMenuAct(_ma);
            // ignoreInput stays true after this screen is popped; only SetIgnoreInput clears it.
            ignoreInput = true;
        }



    }

    public void OnEpisode(int EpisodeNo)
    {
        // While the store gun-purchase tutorial is unfinished, the debounce is bypassed and every
        // press goes through.
        if (canClick || !Sniper3DTutorialPreferenceManager.GetHasBeenThroughStoreTutorialBuyGun())
        {
            canClick = false;
            StartCoroutine(SetCanClick());
            hideTapdaqAd();

            LevelModes.OutAnimation();
            LevelsEpisode.InAnimation();
            LevelScreenBottomBar.InAnimation();
            // The chosen episode is stored globally; popping this screen does not restore the
            // previous value.
            Constants.CURRENT_EPISODE = EpisodeNo;

            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                LevelModes.InAnimation();
                LevelsEpisode.OutAnimation();
                LevelScreenBottomBar.OutAnimation();
            };
            PushMenuAct(_ma);

        }
    }

    public void OnLevelUpScreen()
    {
        // The re-enable timer is started without checking or clearing canClick, so this screen
        // opens even during a debounce window.
        StartCoroutine(SetCanClick());

        LevelUp.InAnimation();

        MenuAct _ma = new MenuAct();
        _ma.MenuPop += () =>
        {
            LevelUp.OutAnimation();
        };
        PushMenuAct(_ma);
    }

    public void moveGameModesScreenAway()
    {
        // Moves LevelModes to slot 1, the same move the store and the play screen's pop use, but
        // with 2f instead of 0.5f.
        LevelModes.MoveToPostion(1, false, 2f);
    }


    public void OnStoreButtonPressed()
    {
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());
            Constants.StoreFromMenu = true;
            // The level-mode panels leave before the store sections arrive; the pop lambda brings
            // LevelModes back, returns its panels to slot 0 and sends the store parts out in
            // reverse order.
            LevelModes.GetComponent<LevelWindowManager>().MissionsButtons.OutAnimation();
            LevelModes.GetComponent<LevelWindowManager>().LevelsPanel.GetComponent<AnimateTweenUsingPositionArray>().OutAnimation();
            LevelModes.MoveToPostion(1, false, 0.5f);
            StoreMenu.CategoryScreenUpgrdaesection.InAnimation();
            StoreMenu.GunsModel.InAnimation();
            StoreMenu.ButtonsCategorySection.InAnimation();
            StoreMenu.MachineBottomBar.InAnimation();
            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                LevelModes.InAnimation();
                LevelModes.GetComponent<LevelWindowManager>().MissionsButtons.MoveToPostion(0, false, 0.5f);
                LevelModes.GetComponent<LevelWindowManager>().LevelsPanel.GetComponent<AnimateTweenUsingPositionArray>().MoveToPostion(0, false, 0.5f);
                StoreMenu.MachineBottomBar.OutAnimation();
                StoreMenu.ButtonsCategorySection.OutAnimation();
                StoreMenu.GunsModel.OutAnimation();
                StoreMenu.CategoryScreenUpgrdaesection.OutAnimation();
            };
			// The store opens on the machine-gun category every time.
			StoreMenu.GetComponent<NewStoreScript>().OnMachineGun();
            PushMenuAct(_ma);
            // EventFlowString is replaced and reported, while EventFlowString2 grows by ':Gunshop'
            // on each visit before it is logged as a design event.
            Constants.EventFlowString = "Gunshop";
            Constants.ReportEventFlowString();
            Constants.EventFlowString2 += ":Gunshop";
            SingeltonBase<GAManager>.Instance.LogDesignEvent(Constants.EventFlowString2);
        }

    }

    public void OnPlayNew()
    {
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());
            Constants.PlayPressed = true;
            hideTapdaqAd();
            // Whatever is on top is popped first, normally the base main-menu act, so the play
            // screen replaces it instead of stacking on it.
            PopMenuAct();
            MenuAct _ma = new MenuAct();
            MainMenuBottomBar.OutAnimation();
            BackButton.InAnimation();
            LevelModes.InAnimation();
            // Stops any coroutine still running on LevelModes before its child panels are sent to
            // slot 0.
            LevelModes.StopAllCoroutines();
            LevelModes.GetComponent<LevelWindowManager>().MissionsButtons.MoveToPostion(0, false, 0.5f);
            LevelModes.GetComponent<LevelWindowManager>().LevelsPanel.GetComponent<AnimateTweenUsingPositionArray>().MoveToPostion(0, false, 0.5f);
            // Going back from here restores the main-menu bottom bar and moves LevelModes to slot
            // 1; the base act popped above is not pushed again.
            _ma.MenuPop += () =>
            {
                BackButton.OutAnimation();
                LevelModes.GetComponent<LevelWindowManager>().MissionsButtons.OutAnimation();
                LevelModes.GetComponent<LevelWindowManager>().LevelsPanel.GetComponent<AnimateTweenUsingPositionArray>().OutAnimation();
                MainMenuBottomBar.InAnimation();
                LevelModes.MoveToPostion(1, false, 0.5f);
            };

            PushMenuAct(_ma);
        }
    }

    public void OnAdCoinsPressed()
    {
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());
            hideTapdaqAd();
            IAPScreen.InAnimation();

            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                IAPScreen.OutAnimation();
            };
            PushMenuAct(_ma);
        }
    }

    public void OnCongratspanel(){
        if (canClick)
        {
            canClick = false;
            StartCoroutine(SetCanClick());

            CongratsPanel.InAnimation();
            MenuAct _ma = new MenuAct();
            _ma.MenuPop += () =>
            {
                CongratsPanel.OutAnimation();
            };
            PushMenuAct(_ma);
        }

    }
    public void OnBackButtonPressed()
    {
        PopMenuAct();
    }

    /// <summary>
    /// Each started timer sets canClick back to true after ClickWait seconds (1 by default),
    /// whatever presses happened in between.
    /// </summary>
    IEnumerator SetCanClick()
    {
        yield return new WaitForSeconds(ClickWait);
        canClick = true;
    }
}
