// The example's scenes: what Unity's scene files would hold for "LoadingScene", "Menu" and "Level<N>".
// Each builder creates the objects, adds the game's components and sets their serialized fields.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("LoadingScene", BuildLoading);
		Host.RegisterScene("Menu", BuildMenu);
		for (int i = 0; i < 30; i++)
		{
			Host.RegisterScene("Level" + i, BuildLevel);
		}
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent.transform, false);
		}
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	static Text Label(string name, GameObject parent)
	{
		return Add<Text>(name, parent);
	}

	// A hidden text the game shows and hides (a hint, a warning).
	static GameObject Sign(string name, GameObject parent, string text)
	{
		Text label = Add<Text>(name, parent, false);
		label.text = text;
		return label.gameObject;
	}

	static GameObject[] Many(string name, GameObject parent, int count, bool active = false)
	{
		GameObject[] items = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			items[i] = Make(name + i, parent, active);
		}
		return items;
	}

	// A panel that tweens between its on-screen place (0) and its off-screen place (1), starting off-screen.
	static AnimateTweenUsingPositionArray Panel(string name, GameObject parent, GameObject host = null)
	{
		GameObject go = host != null ? host : Make(name, parent);
		AnimateTweenUsingPositionArray panel = go.AddComponent<AnimateTweenUsingPositionArray>();
		panel.positions = new Vector3[] { Vector3.zero, new Vector3(0f, -2000f, 0f) };
		go.transform.localPosition = panel.positions[1];
		return panel;
	}

	static void BuildLoading()
	{
		Make("Loading").AddComponent<SwitchScreenScript>();
	}

	static GameObject Enemy(string name, Vector3 position, bool soldier, bool civilian, bool robot, bool vehicle)
	{
		GameObject enemy = Make(name, null, false);
		enemy.transform.position = position;
		enemy.tag = "enemy";
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		GameObject head = Make("Head", enemy);
		head.transform.localPosition = new Vector3(0f, 1.25f, 0f);
		head.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		Add<DummyScript>("Dummy", enemy);
		enemy.AddComponent<Animator>();
		EnemyScript script = enemy.AddComponent<EnemyScript>();
		script.isSoldier = soldier;
		script.isCivilian = civilian;
		script.isRobotEnemy = robot;
		script.isVehical = vehicle;
		return enemy;
	}

	static void BuildLevel()
	{
		GameObject prefabs = Make("Prefabs", null, false);
		PoolHandler pool = Add<PoolHandler>("PoolHandler", null);
		pool.shell = Make("Shell", prefabs);
		pool.bloodSplat = Make("BloodSplat", prefabs);
		pool.bloodSplat.AddComponent<BloodSplatScript>();
		pool.bulletHit = Make("BulletHit", prefabs);
		pool.bulletExplode = Make("BulletExplode", prefabs);
		pool.electricEffect = Make("ElectricEffect", prefabs);
		GameObject stickyLight = Make("StickyLight", prefabs);
		stickyLight.AddComponent<StickyBulletLight>();

		SoundManager sound = Add<SoundManager>("SoundManager", null);
		sound.sounds = new AudioSource[6];
		for (int i = 0; i < 6; i++)
		{
			sound.sounds[i] = sound.gameObject.AddComponent<AudioSource>();
		}

		Sniper3DGameplayTutorialManager tutorial = Add<Sniper3DGameplayTutorialManager>("Tutorial", null);
		tutorial.dragHint = Sign("DragHint", tutorial.gameObject, "Drag to aim");
		tutorial.zoomButtonHint = Sign("ZoomButtonHint", tutorial.gameObject, "Tap zoom");
		tutorial.zoomScopeHint = Sign("ZoomScopeHint", tutorial.gameObject, "Slide to zoom the scope");
		tutorial.fireButtonHint = Sign("FireButtonHint", tutorial.gameObject, "Tap fire");
		tutorial.eliminationHint = Sign("EliminationHint", tutorial.gameObject, "Eliminate the target");
		tutorial.slowMoHint = Sign("SlowMoHint", tutorial.gameObject, "Tap to slow time");

		Add<SquadSwitcher>("SquadSwitcher", null);
		Add<ExitBehavior>("ExitButton", null);
		Add<LevelCompleteFailScript>("ContinueButton", null);

		GameObject gestures = Make("Gestures");
		gestures.AddComponent<DragRecognizer>();
		gestures.AddComponent<FingerDownDetector>();

		GameObject playerObject = Make("Player");
		PlayerScript player = playerObject.AddComponent<PlayerScript>();
		GameObject cameraParent = Make("CameraParent", playerObject);
		GameObject cam = Make("Camera", cameraParent);
		cam.transform.localPosition = new Vector3(0.44f, 1.5f, 0f);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraFade>();
		MouseLook look = cam.AddComponent<MouseLook>();
		look.drag = gestures.GetComponent<DragRecognizer>();
		look.CameraParent = cameraParent;
		look.noZoomSensitivity = 1f;
		look.zoomSensitivity = 0.5f;
		GameObject sniper = Make("Sniper", cam);
		look._SniperAnimator = sniper.AddComponent<Animator>();
		Add<SkinnedMeshRenderer>("SniperMesh", sniper);
		look.Guns = Make("Guns", cam);
		look.GunsSection = Many("Gun", look.Guns, 12);
		look.gunSounds = new AudioSource[12];
		for (int i = 0; i < 12; i++)
		{
			look.gunSounds[i] = look.GunsSection[i].AddComponent<AudioSource>();
		}
		look.Guns.AddComponent<WeaponSway>();
		look.bulletCastPoint = Make("CastPoint", cam).transform;
		look.shellTransform = look.bulletCastPoint;
		Add<Sniper3DCannonEmitPoint>("EmitPoint", cam);
		Add<DummyScript>("CameraDummy", cam);
		Add<EmptyScript>("CameraEmpty", cam);
		look.SloMoSound = cam.AddComponent<AudioSource>();
		look.BulletHitSound = cam.AddComponent<AudioSource>();
		look.killShotBullet = Make("KillShotBullet", playerObject, false);
		look.killshotShell = Make("KillShotShell", playerObject);
		look.KillShotCamera = Add<Animation>("KillShotCamera", playerObject);
		Add<CameraShake>("Shake", look.KillShotCamera.gameObject).enabled = false;
		look._bulletType.StickbulletLight = stickyLight;
		player.controlScript = look;

		GameObject hudObject = Make("Hud");
		hudObject.tag = "Hud";
		HudScript hud = hudObject.AddComponent<HudScript>();
		hud.player = player;
		player.hitSprite = Add<Image>("HitSprite", hudObject, false);
		player.GameItems = Make("PlayerGameItems", hudObject);
		hud.hudItems = Make("HudItems", hudObject, false);
		hud.gameItems = Make("GameItems", hudObject, false);
		hud.headShot = Sign("HeadShot", hudObject, "HEADSHOT");
		hud.CivilianWarning = Sign("CivilianWarning", hudObject, "Civilian! Do not shoot");
		hud.missionTitle = Label("MissionTitle", hudObject);
		hud.Objective = Label("Objective", hudObject);
		hud.Target = Label("Target", hudObject);
		hud.Intel = Label("Intel", hudObject);
		hud.WinMsg = Label("WinMessage", hudObject);
		hud.FailMsg = Label("FailMessage", hudObject);
		hud.txtEnemyCount = Label("EnemyCount", hud.hudItems);
		hud.enemiesKilledBar = Add<Image>("EnemiesKilledBar", hud.hudItems);
		hud.HealthBar = Add<Image>("HealthBar", hud.hudItems);
		hud.BreatherBar = Add<Image>("BreatherBar", hud.hudItems);
		hud.aim = Add<Image>("Aim", hudObject).gameObject;
		hud.SoundText = Add<TextMesh>("SoundText", hudObject);
		hud.zoomScope = Add<Image>("ZoomScope", hudObject, false).gameObject;
		hud.pausePanel = Sign("PausePanel", hudObject, "Paused");
		ScopeZoomScript slider = Add<ScopeZoomScript>("ZoomSlider", hudObject);
		look.scopeSlider = slider;
		look.szs = slider;
		hud.stickyButton = Make("StickyButton", hud.hudItems);
		hud.stickyButton.AddComponent<tk2dSprite>();
		Panel(null, null, hud.stickyButton);
		hud._squadButtons = new RectTransform[4];
		hud._squadIcons = new RectTransform[4];
		for (int i = 0; i < 4; i++)
		{
			hud._squadButtons[i] = Add<RectTransform>("SquadButton" + (i + 1), hud.hudItems);
			hud._squadIcons[i] = Add<RectTransform>("SquadIcon" + (i + 1), hud.hudItems, false);
		}
		hud.MissionDetailsDialog = Make("MissionDetails", hudObject, false).transform;
		look.gunCapacity = Label("GunCapacity", hud.hudItems);
		look.gunBullets = Label("GunBullets", hud.hudItems);
		look.beginScreen = Make("BeginScreen", hudObject);

		GameObject results = Make("LevelWinFail", hudObject, false);
		LevelWinFail winFail = results.AddComponent<LevelWinFail>();
		hud.levelFailComplete = winFail;
		winFail.MainScreen = Panel("MainScreen", results);
		winFail.BottomArea = Panel("BottomArea", results);
		winFail.bgscreenWin = Make("WinBackground", results, false);
		winFail.bgscreenFail = Make("FailBackground", results, false);
		winFail.CashReward = Label("CashReward", winFail.MainScreen.gameObject);
		winFail.TimeBonusText = Label("TimeBonus", winFail.MainScreen.gameObject);
		winFail.AccuracyText = Label("Accuracy", winFail.MainScreen.gameObject);
		winFail.TimeBonusText.text = winFail.AccuracyText.text = "0";
		winFail.HeadShots = Label("HeadShots", winFail.MainScreen.gameObject);
		winFail.TotalReward = Label("TotalReward", winFail.MainScreen.gameObject);
		winFail.TotalRewardGems = Label("TotalRewardGems", winFail.MainScreen.gameObject);
		winFail.WinTitle = Make("WinTitle", winFail.MainScreen.gameObject, false);
		winFail.LoseTitle = Make("LoseTitle", winFail.MainScreen.gameObject, false);
		winFail.MenuButton = Make("MenuButton", winFail.BottomArea.gameObject);
		winFail.HudItems = hud.hudItems;
		winFail.GameItems = hud.gameItems;
		winFail.WinContextComponents = new Transform[] { Make("NextButton", winFail.BottomArea.gameObject).transform };
		winFail.FailContextComponents = new Transform[] { Make("RetryButton", winFail.BottomArea.gameObject).transform };
		winFail.TimeBonusCash = Panel("TimeBonusCash", results);
		winFail.AccuracyCash = Panel("AccuracyCash", results);
		winFail.HeadShotCash = Panel("HeadShotCash", results);
		winFail.MissionCash = Panel("MissionCash", results);

		GameplaySpecialOfferUIHandler offer = Add<GameplaySpecialOfferUIHandler>("SpecialOffer", hudObject);
		offer.winFailScript = winFail;
		offer.panel = Panel("OfferPanel", offer.gameObject);
		offer.panel.gameObject.SetActive(false);
		offer.GunName = Label("OfferGunName", offer.panel.gameObject);
		offer.DiscountPercentage = Label("OfferDiscount", offer.panel.gameObject);
		offer.OriginalPrice = Label("OfferOriginalPrice", offer.panel.gameObject);
		offer.discountedPrice = Label("OfferDiscountedPrice", offer.panel.gameObject);
		offer.descriptionText = Label("OfferDescription", offer.panel.gameObject);
		offer.Timer = Label("OfferTimer", offer.panel.gameObject);
		offer.GunsModels = Many("OfferGun", offer.panel.gameObject, 12);
		offer.TryGunScreen = Panel("TryGunScreen", offer.gameObject);
		offer.TryGunName = Label("TryGunName", offer.TryGunScreen.gameObject);
		offer.tryGunModels = Many("TryGun", offer.TryGunScreen.gameObject, 12);

		GameObject spawner = Make("EnemySpawnManager");
		spawner.AddComponent<Sniper3DEnemyHandler>();
		EnemySpawnManager spawn = spawner.AddComponent<EnemySpawnManager>();
		spawn.enemies = new GameObject[]
		{
			Enemy("Soldier1", new Vector3(0f, 1.5f, 20f), true, false, false, false),
			Enemy("Soldier2", new Vector3(5f, 1.5f, 20f), true, false, false, false),
			Enemy("Civilian", new Vector3(-5f, 1.5f, 20f), false, true, false, false),
			Enemy("Robot", new Vector3(10f, 1.5f, 20f), false, false, true, false),
			Enemy("Truck", new Vector3(-10f, 1.5f, 20f), false, false, false, true)
		};
		GameObject tutorialEnemy = Make("TutorialEnemy");
		tutorialEnemy.tag = "TutorialEnemy";
		tutorialEnemy.transform.position = new Vector3(2.5f, 1.5f, 20f);
		tutorialEnemy.AddComponent<BoxCollider>();

		LevelData data = Add<LevelData>("LevelData", null);
		data.enemyCount = new int[] { 4 };
		LevelSwitchHandler level = Add<LevelSwitchHandler>("LevelSwitchHandler", null);
		level.player = player;
		level.hud = hud;
		level.levelSpawnManager = spawn;
		level.lvlData = data;
		level.SADstartingPos = new Transform[] { Make("StartPosition").transform };
		level.PABstartingPos = level.SADstartingPos;
	}

	static void BuildMenu()
	{
		Add<SmartDiscountManager>("SmartDiscountManager", null);
		MainMenuManager menu = Add<MainMenuManager>("MainMenuManager", null);
		GameObject canvas = Make("Canvas");
		menu.MainMenuBottomBar = Panel("MainMenuBottomBar", canvas);
		Add<Button>("PlayButton", menu.MainMenuBottomBar.gameObject);
		menu.LevelScreenBottomBar = Panel("LevelScreenBottomBar", canvas);
		menu.BackButton = Panel("BackButton", canvas);
		menu.TopBar = Panel("TopBar", canvas);
		menu.BG = Panel("BG", canvas);
		menu.Energy = Panel("EnergyPanel", canvas);
		Label("EnergyText", menu.Energy.gameObject);
		menu.Energy.gameObject.AddComponent<GetMoreEnergyScript>().EnergyText = menu.Energy.GetComponentInChildren<Text>();
		menu.LevelsEpisode = Panel("LevelsEpisode", canvas);
		menu.RateUs = Panel("RateUs", canvas);
		menu.LevelUp = Panel("LevelUpPanel", canvas);
		menu.LevelUp.gameObject.AddComponent<LevelUpScript>();
		menu.IAPScreen = Panel("IAPScreen", canvas);
		IAPScreenManager iap = menu.IAPScreen.gameObject.AddComponent<IAPScreenManager>();
		iap.CoinsPanel = Panel("CoinsPanel", menu.IAPScreen.gameObject);
		iap.CoinsButton = Panel("CoinsButton", menu.IAPScreen.gameObject);
		iap.CashPanel = Panel("CashPanel", menu.IAPScreen.gameObject);
		iap.CashButton = Panel("CashButton", menu.IAPScreen.gameObject);
		menu.CongratsPanel = Panel("CongratsPanel", canvas);
		menu.CongratsPanel.gameObject.AddComponent<CongratsPanel>();

		GameObject store = Make("Store", canvas);
		NewStoreScript storeScript = store.AddComponent<NewStoreScript>();
		menu.StoreMenu = storeScript;
		storeScript.CategoryScreenUpgrdaesection = Panel("CategoryScreen", store);
		storeScript.GunsModel = Panel("GunsModel", store);
		storeScript.ButtonsCategorySection = Panel("ButtonsCategory", store);
		storeScript.MachineBottomBar = Panel("MachineBottomBar", store);
		storeScript.MachineGunCategory = Make("MachineGunCategory", store, false);

		AnimateTweenUsingPositionArray modes = Panel("LevelModes", canvas);
		LevelWindowManager window = modes.gameObject.AddComponent<LevelWindowManager>();
		GameObject levelsObject = modes.gameObject;
		window.NormalLevelsInfo = Add<Sniper3dEpisodeInfo>("MissionsInfo", levelsObject);
		window.BossLevelInfo = Add<Sniper3dEpisodeInfo>("BossInfo", levelsObject);
		window.BossLevelInfo.DataFile = "Bosses";
		window.LevelsPanel = Panel("LevelsPanel", levelsObject).gameObject;
		window.EndlessPanel = Make("EndlessPanel", levelsObject);
		window.EndlessPanelTween = Panel(null, null, window.EndlessPanel);
		window.SpecialOfferPanel = Panel("SpecialOfferPanel", levelsObject);
		window.MissionsPanel = Panel("MissionsPanel", window.LevelsPanel);
		window.MissionsButtons = Panel("MissionsButtons", levelsObject);
		GameObject missions = window.MissionsPanel.gameObject;
		window.MissionTitle = Label("MissionTitle", missions);
		window.MissionTarget = Label("MissionTarget", missions);
		window.MissionDescription = Label("MissionDescription", missions);
		window.EnergyValue = Label("MissionEnergy", missions);
		window.GoldValue = Label("MissionGold", missions);
		window.XPValue = Label("MissionXP", missions);
		window.PrevButton = Add<Image>("PrevButton", missions);
		window.NextButton = Add<Image>("NextButton", missions);
		window.MissionsFillBar = Make("MissionsFillBar", missions);
		window.BossFillBar = Make("BossFillBar", missions);
		GameObject tabs = window.MissionsButtons.gameObject;
		window.BossLockedButton = Make("BossLockedButton", tabs, false);
		window.EndlessLockedButton = Make("EndlessLockedButton", tabs, false);
		window.DisabledButtons = Many("TabButton", tabs, 4, true);
		window.DisabledButtons[3].AddComponent<Button>();
		window.SelectedButtons = Many("TabSelected", tabs, 4);
		window._3DModelsCameras = Many("BossCamera", levelsObject, 5);
		window.RenderPlane = Make("RenderPlane", levelsObject, false);
		window.bossOverlay = Make("BossOverlay", missions, false);
		window.bossOverlayText = Label("BossOverlayText", window.bossOverlay);
		window.EndlessOverlay = Make("EndlessOverlay", missions, false);
		window.EndlessOverlayText = Label("EndlessOverlayText", window.EndlessOverlay);
		window.StartButton = Make("StartButton", missions);
		window.StartButton.transform.localPosition = new Vector3(300f, -400f, 0f);
		window.BuyButton = Make("BuyButton", window.SpecialOfferPanel.gameObject, false);
		GameObject offer = window.SpecialOfferPanel.gameObject;
		window.OriginalPriceText = Label("OriginalPrice", offer);
		window.DiscountedPriceText = Label("DiscountedPrice", offer);
		window.DiscountText = Label("Discount", offer);
		window.DiscountText1 = Label("Discount1", offer);
		window.SpecialOfferTimer = Label("SpecialOfferTimer", offer);
		window.SniperName = Label("SniperName", offer);
		window.GunsModels = Many("OfferGun", offer, 12);
		window.CongratsPanel = menu.CongratsPanel;
		window.RewardGuns = Many("RewardGun", menu.CongratsPanel.gameObject, 12);

		MissionsScreenTutorialManager tutorial = Add<MissionsScreenTutorialManager>("MissionsTutorial", canvas);
		tutorial.EndlessEnforcer = Make("EndlessEnforcer", tutorial.gameObject, false);
		tutorial.PlayEnforcer = Make("PlayEnforcer", tutorial.gameObject, false);
		tutorial.HandObject = Make("Hand", tutorial.gameObject, false);
		tutorial.EndlessButtonPosition = window.DisabledButtons[2].transform;
		tutorial.PlayButtonPosition = window.StartButton.transform;
		window.missionTutorialManager = tutorial;
	}
}
