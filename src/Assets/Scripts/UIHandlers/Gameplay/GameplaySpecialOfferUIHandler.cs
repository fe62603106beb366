/*
 * Drives the special-offer gun popup and the try-gun screen during gameplay, reading the running
 * offer from SmartDiscountManager and the current mode and level from LevelInfoManager.
 * UpdateSpecialOfferUI opens the popup and caches the offer; onBuyPressed and onNoThanxPressed
 * close it, either buying the gun with coins through the server or starting an in-app gold
 * purchase. Each action logs a design event whose prefix names the mode with the boss level,
 * endless play count or mission level. Update refreshes the offer countdown every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GameplaySpecialOfferUIHandler : MonoBehaviour {

	public AnimateTweenUsingPositionArray panel;
	public AnimateTweenUsingPositionArray TryGunScreen;
	public LevelWinFail winFailScript;

	public Text GunName;
	public Text DiscountPercentage;
	public Text OriginalPrice;
	public Text discountedPrice;
	public Text descriptionText;
	public Text Timer;

	/// <summary>
	/// Indexed by the offer's gunModelIndex; the buy and close handlers deactivate every entry, not
	/// only the one shown.
	/// </summary>
	public GameObject[] GunsModels;


	public Text TryGunName;
	public GameObject[] tryGunModels;



	private SmartDiscountManager discountManager;
	/// <summary>
	/// Set only in UpdateSpecialOfferUI, so that method must run before onBuyPressed, which reads
	/// its price and in-app string.
	/// </summary>
	private SmartDiscountManager.DiscountedGunData discountedGunData;
	private TimeSpan ts;




	/// <summary>
	/// Passed to Constants.ResolveTextSize as the per-line character count for the description
	/// text.
	/// </summary>
	private int CharacterPerLine = 50;


	// Use this for initialization
	void Start () {		
		discountManager = FindObjectOfType<SmartDiscountManager>();

		// Only at boss level 1 and only while ShouldShowTryGunScreen is 0 is the flag raised to 1;
		// any other stored value is left as is.
		if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
		{
			if(LevelInfoManager.Instance.SelectedBossLevel == 1 && 
			   SmartDiscountManager.Instance.ShouldShowTryGunScreen == 0)
			{
				SmartDiscountManager.Instance.ShouldShowTryGunScreen = 1;
			}
		}

		
	}

	// Update is called once per frame
	void Update () {

		// Each frame the countdown is rebuilt as days:hours:minutes:seconds, each padded to at
		// least two digits; 1 day 2 h 3 min 4 s shows "01:02:03:04", while 120 days shows three
		// digits in the first field.
		ts = SmartDiscountManager.Instance.RemainingOfferTime();
		Timer.text = string.Format("{0:00}:{1:00}:{2:00}:{3:00}",ts.Days,ts.Hours,ts.Minutes,ts.Seconds);
		
	}



	public void UpdateSpecialOfferUI()
	{

		// Picks the event label from the mode: boss level, endless play count or sniper level. A
		// SpecialOffer mode logs nothing here.
		if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
		{
			GAManager.Instance.LogDesignEvent("Boss:Mission"+LevelInfoManager.Instance.SelectedBossLevel+":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":Show");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
		{
			GAManager.Instance.LogDesignEvent("Endless:Mission"+ LevelInfoManager.Instance.TimesPlayedEndlessLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":PopUp:Show");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
		{
			GAManager.Instance.LogDesignEvent("Mission"+ LevelInfoManager.Instance.SelectedSniperLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":PopUp:Show");
		}

		
		panel.gameObject.SetActive(true);
		// Slides the panel to position index 0; onNoThanxPressed and onBuyPressed move it to index
		// 1.
		panel.MoveToPostion(0,false,0);
		
		discountedGunData = SmartDiscountManager.Instance.RunningOfferObject;
		
		GunName.text = discountedGunData.GunName;
		// Turns on the model for this offer; the close and buy handlers later turn all models off.
		GunsModels[discountedGunData.gunModelIndex].SetActive(true);
		
		
		DiscountPercentage.text = discountedGunData.DiscountPercentage.ToString() + "%";
		OriginalPrice.text = discountedGunData.OriginalPrice.ToString();
		discountedPrice.text = discountedGunData.DiscountedPrice.ToString();
		
		if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
		{
			// In boss mode the text depends on Constants.isGameOver: a recommendation before the
			// mission ends, a follow-up afterwards; every other mode shows the discount
			// percentage.
			if(!Constants.isGameOver)
			{
				descriptionText.text = Constants.ResolveTextSize("I recommend "+discountedGunData.GunName +" for your mission. It will be harder to kill off the boss with your current gun",CharacterPerLine);
			}else
			{
				descriptionText.text =  Constants.ResolveTextSize("I warned you earlier that it will be hard. Try this gun for more damage",CharacterPerLine);
			}
			
		}
		else
			descriptionText.text = Constants.ResolveTextSize("You secured "+discountedGunData.GunName +" for a " + discountedGunData.DiscountPercentage+"% Gold Discount",CharacterPerLine);
		

	}


	public void onNoThanxPressed()
	{
		
		// Slides the panel out, logs the close for the current mode, then hides all gun models.
		panel.MoveToPostion(1,false,0);
		
		if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
		{
			GAManager.Instance.LogDesignEvent("Boss:Mission"+LevelInfoManager.Instance.SelectedBossLevel+":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":PopUp:Closed");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
		{
			GAManager.Instance.LogDesignEvent("Endless:Mission"+ LevelInfoManager.Instance.TimesPlayedEndlessLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":PopUp:Closed");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
		{
			GAManager.Instance.LogDesignEvent("Mission"+ LevelInfoManager.Instance.SelectedSniperLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":PopUp:Closed");
		}
		
		
		
		for(int i = 0; i < GunsModels.Length;i++)
		{
			GunsModels[i].SetActive(false);
		}

	}
	
	/// <summary>
	/// Buys with coins when the balance covers the cached discounted price; otherwise logs the
	/// attempt and starts an in-app purchase with the offer's in-app string. Both paths hide the
	/// models and slide the panel out without waiting for either purchase to finish.
	/// </summary>
	public void onBuyPressed()
	{
		if(Constants.getPlayerCoins() >= discountedGunData.DiscountedPrice)
		{
			// On the coin path OnBuyGun sends the server request and the gun is equipped through
			// MouseLook straight away, before the server callback deducts coins and unlocks it.
			// Then a new discount is calculated and the end time set to now plus OfferDays; the
			// Started and GunPurchased events read RunningOfferObject after that recalculation.
			SmartDiscountManager.Instance.LastIAPClaimed++;
			OnBuyGun();
			FindObjectOfType<MouseLook>().setSpecificGun(SmartDiscountManager.Instance.RunningOfferObject.GunId);
			GAManager.Instance.LogDesignEvent("SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":Ended");
			
			SmartDiscountManager.Instance.CalculateDiscountForCurrentGun();
			SmartDiscountManager.Instance.OfferEndTime = DateTime.Now;
			SmartDiscountManager.Instance.OfferEndTime = SmartDiscountManager.Instance.OfferEndTime.AddDays(SmartDiscountManager.Instance.OfferDays);
			GAManager.Instance.LogDesignEvent("SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":Started");
			if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
			{
				GAManager.Instance.LogDesignEvent("Boss:Mission"+LevelInfoManager.Instance.SelectedBossLevel+":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":BuyButton:GunPurchased");
			}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
			{
				GAManager.Instance.LogDesignEvent("Endless:Mission"+ LevelInfoManager.Instance.TimesPlayedEndlessLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":BuyButton:GunPurchased");
			}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
			{
				GAManager.Instance.LogDesignEvent("Mission"+ LevelInfoManager.Instance.SelectedSniperLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":BuyButton:GunPurchased");
			}
			
		}else
		{
			if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
			{
				GAManager.Instance.LogDesignEvent("Boss:Mission"+LevelInfoManager.Instance.SelectedBossLevel+":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":BuyButton:IAPCalled");
			}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
			{
				GAManager.Instance.LogDesignEvent("Endless:Mission"+ LevelInfoManager.Instance.TimesPlayedEndlessLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":BuyButton:IAPCalled");
			}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
			{
				GAManager.Instance.LogDesignEvent("Mission"+ LevelInfoManager.Instance.SelectedSniperLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":BuyButton:IAPCalled");
			}
			
			InAppHandler.Purchase_Gold(discountedGunData.inappString);
			
		}
		
		
		for(int i = 0; i < GunsModels.Length;i++)
		{
			GunsModels[i].SetActive(false);
		}
		panel.MoveToPostion(1,false,0);

	}

	/// <summary>
	/// Appends ":Buy" to the event flow string and reports it, then proceeds only when the gun's
	/// price type is 2 and the coins cover the running offer's discounted price; with any other
	/// price type nothing is bought.
	/// </summary>
	public void OnBuyGun()
	{
		Constants.EventFlowString += ":Buy";
		Constants.ReportEventFlowString();
		Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":Buy", ":Play");

		bool GunIsGoldPurchase = STATCONSTANTS.gunPurchasePriceType[SmartDiscountManager.Instance.RunningOfferObject.GunId] == 2;
		bool gunPurchaseConditionsOK = false;
		if (GunIsGoldPurchase)
		{
			gunPurchaseConditionsOK = Constants.getPlayerCoins() >= SmartDiscountManager.Instance.RunningOfferObject.DiscountedPrice;
		}
		if (gunPurchaseConditionsOK)
		{
			
			// The server and unlock calls use GunId + 1, while gunPurchasePriceType and MouseLook
			// take GunId unchanged. Only Success is handled: it unlocks the gun, deducts the
			// discounted price for gold guns and appends ":Success"; any other code leaves coins
			// and unlocks untouched.
			ServerCallHandler.BuyWeaponFromGameplay(this, SmartDiscountManager.Instance.RunningOfferObject.GunId + 1, (code, msg, itemID) =>
			{
				switch (code)
				{
					case ServerConstants.ResponceStatusCodes.Success:
						Constants.setIsGunUnLocked(SmartDiscountManager.Instance.RunningOfferObject.GunId + 1, true);

						if (GunIsGoldPurchase)
						{
							Constants.decrementPlayerCoins(SmartDiscountManager.Instance.RunningOfferObject.DiscountedPrice);
						}

						Constants.EventFlowString += ":Success";
						Constants.ReportEventFlowString();
						Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":Success", ":Play");
						break;
				}
			});
		}
	}
		
	public void ShowTryGunOffer()
	{
		TryGunName.text = SmartDiscountManager.Instance.RunningOfferObject.GunName;
		tryGunModels[SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex].SetActive(true);
		// Slides the try screen to position 0, passing 2.0 as the third argument where the offer
		// popup passes 0.
		TryGunScreen.MoveToPostion(0,false, 2.0f);
		
		if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
		{
			GAManager.Instance.LogDesignEvent("Boss:Mission"+LevelInfoManager.Instance.SelectedBossLevel+":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":TryItNow:Show");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
		{
			GAManager.Instance.LogDesignEvent("Endless:Mission"+ LevelInfoManager.Instance.TimesPlayedEndlessLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":TryItNow:Show");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
		{
			GAManager.Instance.LogDesignEvent("Mission"+ LevelInfoManager.Instance.SelectedSniperLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":TryItNow:Show");
		}
		
	}


	public void onTryPressed()
	{
		// The try flag is stored before RestartMission is called, so it is already set when the
		// restart runs; the event is logged afterwards.
		SmartDiscountManager.Instance.TryGunOfferActive = 1;
		winFailScript.RestartMission();
		
		
		if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Boss)
		{
			GAManager.Instance.LogDesignEvent("Boss:Mission"+LevelInfoManager.Instance.SelectedBossLevel+":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":TryItNow:Pressed");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Endless)
		{
			GAManager.Instance.LogDesignEvent("Endless:Mission"+ LevelInfoManager.Instance.TimesPlayedEndlessLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":TryItNow:Pressed");
		}else if(LevelInfoManager.Instance.SelectedLevelType == LevelInfoManager.LevelType.Missions)
		{
			GAManager.Instance.LogDesignEvent("Mission"+ LevelInfoManager.Instance.SelectedSniperLevel +":SpecialOffer:Gun"+SmartDiscountManager.Instance.RunningOfferObject.gunModelIndex+":TryItNow:Pressed");
		} 
	}

}
