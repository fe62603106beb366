/*
 * Drives a first-person sniper camera. Drag gestures turn the camera, and a scope mode narrows the
 * field of view while a random sway tween runs. While the fire button or Space is held, OnTap runs
 * every frame: it raycasts from bulletCastPoint along the camera's forward axis, damages
 * EnemyScript targets and spawns hit effects. updateGun or updateGunAndSquadMember copies gun
 * stats from LoadGunData into fields that OnTap and Update read. Firing waits on canFire, which a
 * coroutine sets again after the rate-of-fire delay, and on Constants.Bullet_Fired staying below
 * the clip size; reloadBullets resets that count. When no enemies remain after a kill,
 * PlayKillShot runs the killShot sequence, and during slow motion SloMoScale is multiplied into
 * drag, zoom and wait times.
 */
using System;
using System.Collections;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
	/// <summary>
	/// Prefab references for bullet visuals; OnTap instantiates StickbulletLight at the hit point
	/// of a sticky shot.
	/// </summary>
	[Serializable]
	public struct BulletType
	{
		public GameObject NormalBullet;

		public GameObject StickyBullet;

		public GameObject StickyBulletExplosion;

		public GameObject StickbulletLight;
	}

	/// <summary>
	/// OnDrag rotates the camera only when axes is MouseXAndY; any other value makes drags do
	/// nothing.
	/// </summary>
	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}

	private const float BLOODSPLAT_DISABLE_TIME = 0.2f;

	/// <summary>
	/// Starts with an empty delegate so onDown, onDownSticky and TriggerPanic can raise it with no
	/// subscribers.
	/// </summary>
	public static event Action PlayerFire = delegate
	{
	};

	public BulletType _bulletType;

	public AudioSource BulletHitSound;

	public AudioSource SloMoSound;

	public RotationAxes axes;

	/// <summary>
	/// currentSensitivity is set to this outside the scope and to zoomSensitivity by
	/// OnScopeViewActive.
	/// </summary>
	public float noZoomSensitivity;

	public float zoomSensitivity;

	private float currentSensitivity;

	public Animator _SniperAnimator;

	/// <summary>
	/// Pitch in degrees, stored negated from the transform's x angle, eased toward TargetY by
	/// OnDrag and clamped to minimumY..maximumY.
	/// </summary>
	private float rotationY;

	private bool isDown;

	/// <summary>
	/// Cleared by each shot in OnTap and set again by enableFireWRTRateOfFire, OnEnable or
	/// enableFireControl.
	/// </summary>
	public bool canFire;

	private bool HitYes;

	private float FIRE_RATE;

	private int mGrenadeLauncherReLoadingTime;

	private int mGrenadeLauncherTotalDelay;

	private bool isTouchOver = true;

	private FingerGestures.SwipeDirection direction;

	private float rotationX;

	private bool SwitchMuzzle = true;

	private float tempX;

	private float tempY;

	private float missionStartTime;

	private float missionEndTime;

	public GameObject[] GunsSection;

	private RaycastHit hit;

	private RaycastHit hit1;

	private RaycastHit hit2;

	private RaycastHit hit3;

	private RaycastHit hit4;

	public Transform bulletCastPoint;

	/// <summary>
	/// Base damage per body hit; OnTap doubles it for colliders named Head.
	/// </summary>
	private float mBulletDamage;

	public GameObject BloodSplat;

	public DragRecognizer drag;

	private int CurrentGun;

	public bool isMovementDisabled;

	public bool isZoomSlider;

	public AudioSource[] gunSounds;

	private AudioSource cg1Sound;

	private AudioSource cg2Sound;

	private HudScript hud;

	/// <summary>
	/// Clip size; OnTap fires only while this exceeds Constants.Bullet_Fired.
	/// </summary>
	private float AirGunCapacity;

	private float AirGunReloadtime;

	private int Count;

	private float progress;

	/// <summary>
	/// True while reloadBullets waits, so OnTap does not start a second reload on the next held
	/// frame.
	/// </summary>
	private bool loading;

	public GameObject Guns;

	/// <summary>
	/// While true, Update calls OnTap every frame, so holding fire repeats shots as canFire
	/// returns.
	/// </summary>
	private bool isPressed;

	private bool isStickyBullet;

	private float b2width = 80f;

	private float b2height = 40f;

	private Rect box2;

	private GameObject[] gos;

	private AudioSource emptyGunSound;

	private int firePtIndex;

	private int fireMaterialId;

	public float minFOV = 10f;

	public float maxFOV = 45f;

	/// <summary>
	/// Maps 0 to minFOV and 1 to maxFOV; with minFOV 10, maxFOV 40 and 0.1 the scoped target is 30
	/// × 0.1 + 10 = 13.
	/// </summary>
	[Range(0f, 1f)]
	public float zoomLevel = 0.1f;

	public float defaultFOV = 60f;

	[Range(0f, 1f)]
	public float Stability = 0.5f;

	/// <summary>
	/// Upper bound of the random sway angle in ShakeZoom; updateGun sets 5 × (1 − stability / 100),
	/// so stability 60 gives 2.
	/// </summary>
	public float maxStabilityOffset = 5f;

	public bool isZoomed;

	public float minStabilityOffset;

	/// <summary>
	/// When true, updateGun and updateGunAndSquadMember keep the inspector value of
	/// maxStabilityOffset.
	/// </summary>
	public bool overrideStability;

	public GameObject CameraParent;

	private bool isTweening;

	public ScopeZoomScript scopeSlider;

	public float minimumY = -60f;

	public float maximumY = 60f;

	public GameObject beginScreen;

	public Text gunCapacity;

	public Text gunBullets;

	/// <summary>
	/// Counts every shot of the mission; unlike Constants.Bullet_Fired it is not reset by reloads.
	/// </summary>
	private int bulletsFired;

	public Text MissionObjective;

	private int totalEnemyCount;

	public Transform shellTransform;

	public GameObject currentMuzzle;

	public GameObject killshotShell;

	public GameObject bloodHitEffect;

	public GameObject promoPanel;

	public bool MovementTutorialOverride;

	public Animation KillShotCamera;

	/// <summary>
	/// Zero-based gun index; CurrentGun holds the same gun as a one-based id.
	/// </summary>
	private int GunSelected;

	private bool fDown;

	private Vector3 orignalPosBeforeAnim;

	private Vector3 GunPosition = new Vector3(0f, 0f, -0.96f);

	/// <summary>
	/// Seconds, in time scaled by SloMoScale, before canFire returns after a shot.
	/// </summary>
	private float rateOfFire = 1f;

	public ScopeZoomScript szs;

	private int zoomTimes = 1;

	private bool found;

	public Transform TransForBlood;

	/// <summary>
	/// Set when a reload forces the scope out, so reloadBullets toggles the scope back in
	/// afterwards.
	/// </summary>
	private bool ZoomBack;

	/// <summary>
	/// Yaw that OnDrag accumulates from drag deltas; rotationX eases toward it.
	/// </summary>
	private float TargetX;

	private float TargetY;

	private float LastX;

	private float LastY;

	public GameObject killShotBullet;

	public GameObject stickmanModel;

	public GameObject stickmanModelZoom;

	private EnemyScript enemy;

	private RaycastHit PosForKillShot;

	/// <summary>
	/// While true, OnTap skips the scope recoil kick.
	/// </summary>
	private bool KillshotPlaying;

	public bool KillshotEnded;

	/// <summary>
	/// Makes killShot play the zoomed camera animation (index 2) instead of index 0.
	/// </summary>
	private bool isPlayZoomedAnimation;

	private DummyScript dummy;

	private GameObject enemytoLook;

	private EmptyScript es;

	public GameObject binoculour;

	public float recoilThreshold = 0.4f;

	public float recoilTime = 0.2f;

	private PoolingSystem poolingSystem;

	private float Speed = 3f;

	private bool waiting = true;

	private GameObject currentGunSound;

	/// <summary>
	/// killShot plays only entries 0 and 2.
	/// </summary>
	private string[] KillShotAnimations = new string[] { "KillshotCamera", "KillshotCamera2", "ZoomedKillshotCamera", "KillshotCamera 1", "KillshotCamera 2" };

	public float SloMoScale = 1f;

	/// <summary>
	/// Slow-motion budget that ConsumeSloMo drains by deltaTime × SloMoScale per frame.
	/// </summary>
	private float SloMoTime = 15f;

	private float SloMoRefillTime = 10f;

	/// <summary>
	/// Returns the last stored raycast hit, which WarnCivilianAim also overwrites every 0.1 s, so
	/// it may reflect aiming rather than a shot.
	/// </summary>
	public Transform getBulletHitTransform()
	{
		return hit.transform;
	}

	/// <summary>
	/// Runs as a coroutine; the 0.2 s wait comes before all setup, so fields filled here are unset
	/// during that time.
	/// </summary>
	private IEnumerator Start()
	{
		missionStartTime = Time.time;
		yield return new WaitForSeconds(0.2f);
		Constants.KillShotActive = false;
		GetComponent<CameraFade>().Fade();
		Constants.SNIPER_3D_GAMEPLAY_TUTORIAL = Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial();
		_SniperAnimator.SetTrigger("DrawGunPose");
		rotationX = transform.localEulerAngles.y;
		rotationY = -transform.localEulerAngles.x;
		TargetX = rotationX;
		TargetY = rotationY;
		if (LMC.currentLevelData != null)
		{
			totalEnemyCount = Methods.calculateSum(LMC.currentLevelData.enemyCount);
		}
		GunPosition = Guns.transform.localPosition;
		// Centred 80 × 40 rectangle; on a 1920 × 1080 screen it starts at (920, 520).
		box2 = new Rect(Screen.width / 2 - b2width / 2f, Screen.height / 2 - b2height / 2f, b2width, b2height);
		hud = GameObject.FindGameObjectWithTag("Hud").GetComponent<HudScript>();
		StartCoroutine(WarnCivilianAim());
		setGunsFiringRate();
		if (GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
		AirGunCapacity = PreferenceManager.getAirGunCapacity(CurrentGun);
		currentSensitivity = noZoomSensitivity;
		// Overwrites the AirGunCapacity read just above with the clip size of the selected gun,
		// and must run before the clip texts are filled.
		updateGun();
		gunCapacity.text = "/" + AirGunCapacity;
		gunBullets.text = AirGunCapacity.ToString();
		orignalPosBeforeAnim = Guns.transform.localPosition;
		Constants.missionEnded = false;
		if (!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3() && GetComponentInChildren<WeaponSway>())
		{
			GetComponentInChildren<WeaponSway>().enabled = false;
		}
	}

	private void spawnFireEffect()
	{
	}

	/// <summary>
	/// Uses GunSelected rather than its parameter, so GunSelected must be set first; GunZoom 4
	/// gives minFOV 10 and maxFOV 40.
	/// </summary>
	private void CalculateZoomMin(int Gun)
	{
		float gunZoom = SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunZoom;
		minFOV = 40f * (1f / gunZoom);
		maxFOV = 40f;
	}

	/// <summary>
	/// Needs at least 12 entries in GunsSection; an x outside 0..11 deactivates all twelve.
	/// </summary>
	public void setSpecificGun(int x)
	{
		for (int i = 0; i < 12; i++)
		{
			if (i == x)
			{
				GunsSection[i].SetActive(true);
			}
			else
			{
				GunsSection[i].SetActive(false);
			}
		}
	}

	private void updateGun()
	{
		// An active gun offer (TryGunOfferActive == 1) overrides the player's saved gun for this
		// mission.
		GunSelected = SingeltonBase<SmartDiscountManager>.Instance.TryGunOfferActive == 1 ? SingeltonBase<SmartDiscountManager>.Instance.RunningOfferObject.GunId : PreferenceManager.getSelectedGun();
		if (promoPanel)
		{
			promoPanel.SetActive(false);
		}
		CurrentGun = GunSelected + 1;
		// currentGunSound, which OnTap and ConsumeSloMo read, stays unset until this runs one
		// second later.
		Invoke("loadGunSound", 1f);
		AirGunCapacity = SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunClipSize;
		AirGunReloadtime = 2f;
		fireMaterialId = GunSelected + 1;
		mBulletDamage = SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunDamage;
		if (!overrideStability)
		{
			// Only the stability of the selected gun is used; see maxStabilityOffset for a worked
			// value.
			maxStabilityOffset = 5f * (1f - SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunStability / 100f);
		}
		CalculateZoomMin(GunSelected);
		rateOfFire = SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunRateOfFire;
		for (int i = 0; i < 12; i++)
		{
			if (i == GunSelected)
			{
				GunsSection[i].SetActive(true);
			}
			else
			{
				GunsSection[i].SetActive(false);
			}
		}
		setGunsFiringRate();
	}

	/// <summary>
	/// Same as the one-parameter version but with a caller-supplied maximum; maxFOV 50 and GunZoom
	/// 5 give minFOV 10.
	/// </summary>
	private void CalculateZoomMin(int Gun, float _maxFOV)
	{
		float gunZoom = SingeltonBase<LoadGunData>.Instance.GunDataList[Gun].GunZoom;
		minFOV = _maxFOV * (1f / gunZoom);
		maxFOV = _maxFOV;
	}

	/// <summary>
	/// Loads the gun and health of a squad member; the squad gun id is one-based, so 1 is
	/// subtracted to index GunDataList.
	/// </summary>
	public void updateGunAndSquadMember(SquadMembersStats.SquadMember SquadMemberId, float _currentHealth)
	{
		PlayerScript player = GetComponentInParent<PlayerScript>();
		player.MaxHealth = SquadMembersStats.getInstance().getSquadMembersHealth(SquadMemberId);
		player.playerCurrentHealth = _currentHealth;
		GunSelected = SquadMembersStats.getInstance().getSelectedGun(SquadMemberId) - 1;
		CurrentGun = GunSelected + 1;
		Invoke("loadGunSound", 0f);
		AirGunCapacity = SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunClipSize;
		AirGunReloadtime = 2f;
		fireMaterialId = GunSelected + 1;
		mBulletDamage = SingeltonBase<LoadGunData>.Instance.GunDataList[GunSelected].GunDamage;
		if (!overrideStability)
		{
			// Unlike updateGun, the saved gun stability is scaled by the member's accuracy before
			// the 5 × (1 − s / 100) mapping.
			maxStabilityOffset = 5f * (1f - PreferenceManager.getAirGunStability(GunSelected) * SquadMembersStats.getInstance().getSquadMembersAccuracy(SquadMemberId) / 100f);
		}
		CalculateZoomMin(GunSelected, SquadMembersStats.getInstance().getSquadMembersMaxFOV(SquadMemberId));
		rateOfFire = PreferenceManager.getAirGunRateOfFire(GunSelected);
		for (int i = 0; i < 12; i++)
		{
			if (i == GunSelected)
			{
				GunsSection[i].SetActive(true);
			}
			else
			{
				GunsSection[i].SetActive(false);
			}
		}
		setGunsFiringRate();
	}

	/// <summary>
	/// Shows the muzzle flash for 0.05 s of scaled time.
	/// </summary>
	private IEnumerator animateMuzzle()
	{
		currentMuzzle.SetActive(true);
		yield return new WaitForSeconds(0.05f);
		currentMuzzle.SetActive(false);
	}

	private void OnFingerUp()
	{
	}

	private void OnEnable()
	{
		canFire = true;
		drag.OnGesture += OnDrag;
		drag.GetComponent<FingerDownDetector>().OnFingerDown += OnFingerDown;
	}

	/// <summary>
	/// Restores the gun sound pitch that ConsumeSloMo lowers to 0.5.
	/// </summary>
	private void OnDisable()
	{
		if (currentGunSound)
		{
			currentGunSound.GetComponent<AudioSource>().pitch = 1f;
		}
		drag.OnGesture -= OnDrag;
		if (drag)
		{
			drag.GetComponent<FingerDownDetector>().OnFingerDown -= OnFingerDown;
		}
	}

	/// <summary>
	/// Resyncs the eased angles and targets with the transform at each touch, so a drag does not
	/// first swing back after LookAt or tweens have turned the camera; DeltaAngle maps an x of 350
	/// to −10, giving rotationY 10.
	/// </summary>
	private void OnFingerDown(FingerDownEvent ev)
	{
		rotationX = transform.localEulerAngles.y;
		rotationY = -Mathf.DeltaAngle(0f, transform.localEulerAngles.x);
		TargetX = rotationX;
		TargetY = rotationY;
	}

	/// <summary>
	/// Tweens CameraParent to a random small tilt over 5 s on estimated real time, so slow motion
	/// does not stretch it; ShakeDone clears isTweening so Update starts the next tilt.
	/// </summary>
	private void ShakeZoom()
	{
		isTweening = true;
		// Sin(Time.time × 0.5) scales the random angle between −1 and 1 times its range, so the
		// sway direction changes slowly.
		LeanTween.rotateLocal(CameraParent, new Vector2(Mathf.Sin(Time.time * 0.5f) * Random.Range(minStabilityOffset + Stability, maxStabilityOffset - Stability), Mathf.Sin(Time.time * 0.5f) * Random.Range(minStabilityOffset, maxStabilityOffset)), 5f).setOnComplete(ShakeDone).setEase(LeanTweenType.easeInOutCubic)
			.setUseEstimatedTime(true);
	}

	private void ShakeDone()
	{
		isTweening = false;
	}

	private void Update()
	{
		// Space mirrors pressing and releasing the on-screen fire button.
		if (Input.GetKeyDown(KeyCode.Space))
		{
			onDown();
			fDown = true;
		}
		if (fDown && Input.GetKeyUp(KeyCode.Space))
		{
			onUp();
			fDown = false;
		}
		if (isZoomed)
		{
			// Each frame eases the field of view toward the zoomLevel target; SloMoScale keeps the
			// easing speed up under slow motion.
			GetComponent<Camera>().fieldOfView = Mathf.Lerp(GetComponent<Camera>().fieldOfView, (maxFOV - minFOV) * zoomLevel + minFOV, Time.deltaTime * SloMoScale * 2f);
		}
		if (isZoomed && !isTweening)
		{
			ShakeZoom();
		}
		else if (!isZoomed && isTweening)
		{
			LeanTween.cancel(CameraParent);
			isTweening = false;
		}
		// The checks below run only while fire is held, so paused or disabled states stop repeated
		// OnTap calls.
		if (!isPressed)
		{
			return;
		}
		if (Methods.isPaused())
		{
			return;
		}
		if (isMovementDisabled)
		{
			return;
		}
		if (isStickyBullet)
		{
			OnTap(isStickyBullet);
		}
		else
		{
			OnTap();
		}
	}

	public void disableIsPressed()
	{
		isPressed = false;
	}

	/// <summary>
	/// Waits 0.1 s for the scope state, then 0.3 s more before hiding the gun 40 units down and the
	/// sniper mesh; both waits are divided by SloMoScale.
	/// </summary>
	private IEnumerator OnScopeViewActive()
	{
		yield return new WaitForSeconds(0.1f / SloMoScale);
		isZoomed = true;
		yield return new WaitForSeconds(0.3f / SloMoScale);
		Guns.transform.localPosition = new Vector3(0f, -40f, -0.96f);
		SkinnedMeshRenderer sniperMesh = _SniperAnimator.GetComponentInChildren<SkinnedMeshRenderer>();
		if (sniperMesh != null)
		{
			sniperMesh.enabled = false;
		}
		Vector3 scopedPosition = orignalPosBeforeAnim;
		scopedPosition.y = -40f;
		Guns.transform.localPosition = scopedPosition;
		currentSensitivity = zoomSensitivity;
		Constants.ZoomPressed = true;
		// Starts at 55, after which Update eases toward the zoom target.
		GetComponent<Camera>().fieldOfView = defaultFOV - 5f;
	}

	/// <summary>
	/// Reverses OnScopeViewActive: shows the mesh, restores the gun position, sensitivity and
	/// default field of view.
	/// </summary>
	public void setPlayerAndGunPositionInZoomOutMode()
	{
		SkinnedMeshRenderer sniperMesh = _SniperAnimator.GetComponentInChildren<SkinnedMeshRenderer>();
		sniperMesh.enabled = true;
		Guns.transform.localPosition = orignalPosBeforeAnim;
		currentSensitivity = noZoomSensitivity;
		isZoomed = false;
		GetComponent<Camera>().fieldOfView = defaultFOV;
	}

	public void setSniperAnimation(string State, bool value)
	{
		_SniperAnimator.SetBool(State, value);
	}

	public void ToggleZoom()
	{
		hud.ToggleZoom();
	}

	/// <summary>
	/// Does nothing when already zoomed; tutorial levels show prompts before the scope opens.
	/// </summary>
	public void ZoomIn()
	{
		if (!isZoomed)
		{
			if (!Constants.SNIPER_3D_GAMEPLAY_TUTORIAL && Constants.Selected_Level < 5 && FindObjectOfType<Sniper3DGameplayTutorialManager>())
			{
				FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceFireButton();
			}
			if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomInShootTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2())
			{
				if (FindObjectOfType<Sniper3DGameplayTutorialManager>())
				{
					FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceZoomScope();
				}
			}
			else if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.SlowMoTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3())
			{
				// In the slow-motion tutorial the first zoom forces the scope prompt and later
				// zooms force the elimination prompt.
				if (zoomTimes == 1)
				{
					if (FindObjectOfType<Sniper3DGameplayTutorialManager>())
					{
						FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceZoomScope();
					}
				}
				else if (FindObjectOfType<Sniper3DGameplayTutorialManager>())
				{
					FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceElimination();
				}
				zoomTimes++;
			}
			StartCoroutine("OnScopeViewActive");
		}
	}

	public void TriggerPanic()
	{
		PlayerFire();
	}

	/// <summary>
	/// Starts a held sticky shot; unzoomed it plays the fire animation, zoomed it recoils the scope
	/// unless one enemy is left.
	/// </summary>
	public void onDownSticky()
	{
		hud.setStickyPressedSprite();
		isPressed = true;
		isStickyBullet = true;
		PlayerFire();
		if (!isZoomed)
		{
			_SniperAnimator.SetTrigger("Fire");
		}
		else if (LMC.g_enemyUnitsRemaining > 1)
		{
			hud.RecoilScope();
		}
	}

	/// <summary>
	/// Starts a held normal shot; in the slow-motion tutorial it reinforces the zoom prompt instead
	/// of recoiling the scope.
	/// </summary>
	public void onDown()
	{
		isPressed = true;
		PlayerFire();
		if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.SlowMoTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3())
		{
			if (FindObjectOfType<Sniper3DGameplayTutorialManager>())
			{
				FindObjectOfType<Sniper3DGameplayTutorialManager>().ReInforceZoom();
			}
		}
		else if (LMC.g_enemyUnitsRemaining > 1 && hud)
		{
			hud.RecoilScope();
		}
	}

	/// <summary>
	/// Ends holding; Update stops calling OnTap and the next press starts a fresh normal or sticky
	/// shot.
	/// </summary>
	public void onUp()
	{
		if (isStickyBullet)
		{
			hud.setStickyUpSprite();
		}
		isTouchOver = true;
		isPressed = false;
		isStickyBullet = false;
	}

	private void setGunsFiringRate()
	{
		float airgunRate = getAirgunRate(CurrentGun);
		if (airgunRate < 90f)
		{
			FIRE_RATE = 1f - (float)(airgunRate * 0.01);
		}
		else
		{
			FIRE_RATE = 0.1f;
		}
		FIRE_RATE = 0.2f;
	}

	/// <summary>
	/// Waits two halves of rof / SloMoScale; rof 1 takes 1 s normally and, at SloMoScale 15 and
	/// timeScale 0.1, 1/15 scaled s, about 0.67 real s.
	/// </summary>
	private IEnumerator enableFireWRTRateOfFire(float rof)
	{
		yield return new WaitForSeconds(rof / (2f * SloMoScale));
		yield return new WaitForSeconds(rof / (2f * SloMoScale));
		canFire = true;
	}

	/// <summary>
	/// Raises Count by one five times, spread over AirGunReloadtime; reloadBullets sets it back to
	/// 0.
	/// </summary>
	private IEnumerator drawNow()
	{
		yield return new WaitForSeconds(0.1f);
		while (Count < 5)
		{
			if (Count == 5)
			{
				yield return true;
			}
			yield return new WaitForSeconds(AirGunReloadtime / 5f);
			Count++;
		}
	}

	/// <summary>
	/// Waits AirGunReloadtime × timeScale in scaled time, so 2 s at timeScale 1, then empties the
	/// fired count and refills the clip texts.
	/// </summary>
	private IEnumerator reloadBullets()
	{
		_SniperAnimator.SetTrigger("Reload");
		loading = true;
		yield return new WaitForSeconds(AirGunReloadtime * Time.timeScale);
		Constants.Bullet_Fired = 0;
		loading = false;
		Count = 0;
		if (ZoomBack)
		{
			ZoomBack = false;
			ToggleZoom();
		}
		gunCapacity.text = "/" + AirGunCapacity;
		gunBullets.text = AirGunCapacity.ToString();
	}

	/// <summary>
	/// CurrentGun ranges 0–4, 8–11, 12–15 and 20–27 get the sniper reload sound after 1 s; 5–7 and
	/// 16–19 get AutoReload at once; other ids play nothing.
	/// </summary>
	private void playReloadSound()
	{
		if ((CurrentGun >= 0 && CurrentGun <= 4) || (CurrentGun >= 12 && CurrentGun <= 15))
		{
			StartCoroutine("PlayDelayedReloadSound");
			return;
		}
		if ((CurrentGun >= 5 && CurrentGun <= 7) || (CurrentGun >= 16 && CurrentGun <= 19))
		{
			Methods.playSound(Constants.getAudioFromContainer("AutoReload"));
			return;
		}
		if ((CurrentGun >= 8 && CurrentGun <= 11) || (CurrentGun >= 20 && CurrentGun <= 27))
		{
			StartCoroutine("PlayDelayedReloadSound");
			return;
		}
	}

	/// <summary>
	/// Polls every 0.1 s, writing the shared hit field; on the first level with the tutorial not
	/// done it starts TutorialAim and the loop never runs.
	/// </summary>
	private IEnumerator WarnCivilianAim()
	{
		bool Break = false;
		if (!Constants.SNIPER_3D_GAMEPLAY_TUTORIAL && Constants.Selected_Level - 1 == 0)
		{
			StartCoroutine(TutorialAim());
			Break = true;
		}
		while (!Break)
		{
			if (Physics.Raycast(bulletCastPoint.position, transform.forward, out hit))
			{
				if (hit.collider.gameObject.name.Equals("Head") || hit.transform.tag.Equals("enemy"))
				{
					EnemyScript aimedEnemy = hit.transform.GetComponent<EnemyScript>();
					if (aimedEnemy && aimedEnemy.isCivilian)
					{
						hud.ShowCivilianWarning(true);
					}
					else
					{
						hud.ShowCivilianWarning(false);
					}
				}
				else
				{
					hud.ShowCivilianWarning(false);
				}
			}
			else
			{
				hud.ShowCivilianWarning(false);
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// RaycastAll sees through other colliders; the first TutorialEnemy found snaps the camera to 3
	/// units above it and is deactivated, so this ends after one match.
	/// </summary>
	private IEnumerator TutorialAim()
	{
		bool Break = false;
		while (!Break)
		{
			RaycastHit[] hits = Physics.RaycastAll(bulletCastPoint.position, transform.forward);
			foreach (RaycastHit hit in hits)
			{
				if (hit.collider.tag.Equals("TutorialEnemy"))
				{
					if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomShootTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
					{
						SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level + ":Tutorial:Drag");
					}
					transform.LookAt(hit.collider.gameObject.transform.position + new Vector3(0f, 3f, 0.02f));
					FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceZoomButton();
					Break = true;
					hit.collider.gameObject.SetActive(false);
					break;
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	private IEnumerator PlayDelayedReloadSound()
	{
		yield return new WaitForSeconds(1f);
		Methods.playSound(Constants.getAudioFromContainer("SniperReload"));
	}

	private void ShowDelayedHeadShotText()
	{
		Constants.HeadShots++;
		hud.ShowHeadShot();
	}

	private void CrowdPanic()
	{
		if (SoundManager.GetInstance())
		{
			SoundManager.GetInstance().Play(SoundManager.Sound.PANIC);
		}
	}

	/// <summary>
	/// Called every frame while fire is held; exceptions are logged so a failed shot does not stop
	/// Update.
	/// </summary>
	public void OnTap(bool isSticky = false)
	{
		try
		{
			// With capacity 5, calls with Bullet_Fired 0 to 4 may shoot; the next call starts a
			// reload.
			if (AirGunCapacity > Constants.Bullet_Fired)
			{
				// With one enemy left, each WeaponSway is set back to its default rotation before
				// the shot.
				if (LMC.g_enemyUnitsRemaining == 1)
				{
					foreach (WeaponSway weaponSway in Guns.GetComponentsInChildren<WeaponSway>())
					{
						weaponSway.transform.localRotation = Quaternion.Euler(weaponSway.defaultRotations.x, weaponSway.defaultRotations.y, weaponSway.defaultRotations.z);
					}
				}
				if (canFire)
				{
					isDown = true;
					canFire = false;
					Constants.IsFirstBulletFired = true;
					// Each shot schedules CrowdPanic 2 s later.
					Invoke("CrowdPanic", 2f);
					PoolHandler.Instance.spawnShell(shellTransform.position);
					StartCoroutine(enableFireWRTRateOfFire(rateOfFire));
					Constants.Bullet_Fired++;
					if (currentMuzzle != null)
					{
						StartCoroutine(animateMuzzle());
					}
					if (currentGunSound.GetComponent<AudioSource>())
					{
						currentGunSound.GetComponent<AudioSource>().Play();
					}
					if (SoundManager.GetInstance())
					{
						SoundManager.GetInstance().StopSound(SoundManager.Sound.MENU_BG);
						SoundManager.GetInstance().Play(SoundManager.Sound.BG_MUSIC2);
					}
					gunBullets.text = (AirGunCapacity - Constants.Bullet_Fired).ToString();
					bulletsFired++;
					if (!isZoomed)
					{
						_SniperAnimator.SetTrigger("Fire");
					}
					if (Physics.Raycast(bulletCastPoint.position, transform.forward, out hit))
					{
						TransForBlood = hit.collider.transform;
						// The head-shot flag is set on the enemy before any damage is applied.
						if (hit.collider.gameObject.name.Equals("Head"))
						{
							if (hit.transform.GetComponent<EnemyScript>())
							{
								hit.transform.GetComponent<EnemyScript>().SetIsHeadShot(true);
							}
						}
						else if (hit.transform.GetComponent<EnemyScript>())
						{
							hit.transform.GetComponent<EnemyScript>().SetIsHeadShot(false);
						}
						// Kicks the aim up by recoilThreshold degrees, since lowering the x angle
						// raises the view, then tweens back over recoilTime.
						if (isZoomed && !KillshotPlaying)
						{
							float x = transform.rotation.eulerAngles.x;
							float y = transform.rotation.eulerAngles.y;
							transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x - recoilThreshold, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
							LeanTween.rotate(gameObject, new Vector3(x, y, transform.rotation.eulerAngles.z), recoilTime).setEase(LeanTweenType.easeOutSine);
						}
						if (hit.collider.gameObject.tag.Equals("TutorialEnemy") && LMC.g_enemyUnitsRemaining < 2)
						{
							Invoke("ShowDelayedHeadShotText", 1f);
						}
						// With one enemy left the head-shot text is delayed 1 s (4 s when sticky);
						// with more it shows at once, or after 1 s when sticky.
						if (hit.collider.gameObject.name.Equals("Head") && LMC.g_enemyUnitsRemaining >= 1)
						{
							if (LMC.g_enemyUnitsRemaining == 1)
							{
								if (!isSticky)
								{
									Invoke("ShowDelayedHeadShotText", 1f);
								}
								else
								{
									Invoke("ShowDelayedHeadShotText", 4f);
								}
							}
							else if (!isSticky)
							{
								Constants.HeadShots++;
								hud.ShowHeadShot();
							}
							else
							{
								Invoke("ShowDelayedHeadShotText", 1f);
							}
							EnemyScript headEnemy = hit.transform.GetComponent<EnemyScript>();
							headEnemy.setColoredExplosionPosition(hit.point);
							if (headEnemy.isCivilian)
							{
								Constants.IsKilledByPlayer = true;
							}
							// A true result with a soldier that is neither civilian nor vehicle
							// leads to PlayKillShot.
							if (headEnemy.setDamage(mBulletDamage * 2f, bulletCastPoint.position, isSticky))
							{
								if (headEnemy.isSoldier && !headEnemy.isCivilian && !headEnemy.isVehical)
								{
									if (!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
									{
										FindObjectOfType<Sniper3DGameplayTutorialManager>().DisableAll();
									}
									PlayKillShot(hit, headEnemy, isSticky);
								}
							}
							else if (!headEnemy.isVehical)
							{
								if (headEnemy.isRobotEnemy)
								{
									if (isSticky)
									{
										GameObject stickyLight = Instantiate(_bulletType.StickbulletLight, new Vector3(hit.point.x, hit.point.y, hit.point.z), Quaternion.identity);
										stickyLight.transform.parent = headEnemy.transform;
										Destroy(stickyLight, 2f);
										StartCoroutine(StickyBulletExplosion(new Vector3(hit.point.x, hit.point.y, hit.point.z), headEnemy));
									}
									GameObject electricEffect = PoolHandler.Instance.CreateElectricEffect(Vector3.zero);
									electricEffect.transform.parent = headEnemy.gameObject.GetComponentInChildren<DummyScript>().transform;
									electricEffect.transform.localPosition = Vector3.zero;
									electricEffect.gameObject.SetActive(true);
									Destroy(electricEffect, 2f);
								}
								else
								{
									animateBloodSplat(hit.point, headEnemy.isSoldier);
								}
							}
							if (LMC.g_enemyUnitsRemaining > 0 && bloodHitEffect)
							{
								Instantiate(bloodHitEffect, hit.transform.position, bloodHitEffect.transform.rotation);
							}
						}
						// Reached after the head branch as well, so a head hit whose hit.transform
						// is tagged enemy is also handled here with base damage.
						if (!hit.transform || !hit.transform.tag.Equals("enemy"))
						{
							return;
						}
						EnemyScript hitEnemy = hit.transform.GetComponent<EnemyScript>();
						hitEnemy.setColoredExplosionPosition(hit.point);
						if (hitEnemy.isCivilian)
						{
							Constants.IsKilledByPlayer = true;
						}
						// Non-fatal hits on non-vehicles get sticky light and explosion, or an
						// electric effect for robots, else a blood splat.
						if (hitEnemy.setDamage(mBulletDamage, bulletCastPoint.position, isSticky))
						{
							if (hitEnemy.isSoldier && !hitEnemy.isCivilian && !hitEnemy.isVehical)
							{
								PlayKillShot(hit, hitEnemy, isSticky);
								if (!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
								{
									FindObjectOfType<Sniper3DGameplayTutorialManager>().DisableAll();
								}
							}
							else if (hitEnemy.isVehical)
							{
								Instantiate(PoolHandler.Instance.bulletExplode, hit.point - Vector3.up * 5f, PoolHandler.Instance.bulletExplode.transform.rotation);
							}
						}
						else if (!hitEnemy.isVehical)
						{
							if (isSticky)
							{
								GameObject stickyLight = Instantiate(_bulletType.StickbulletLight, new Vector3(hit.point.x, hit.point.y, hit.point.z), Quaternion.identity);
								stickyLight.transform.parent = hitEnemy.transform;
								Destroy(stickyLight, 2f);
								StartCoroutine(StickyBulletExplosion(new Vector3(hit.point.x, hit.point.y, hit.point.z), hitEnemy));
							}
							if (hitEnemy.isRobotEnemy)
							{
								GameObject electricEffect = PoolHandler.Instance.CreateElectricEffect(Vector3.zero);
								electricEffect.transform.parent = hitEnemy.gameObject.GetComponentInChildren<DummyScript>().transform;
								electricEffect.transform.localPosition = Vector3.zero;
								electricEffect.gameObject.SetActive(true);
								Destroy(electricEffect, 2f);
							}
							else
							{
								animateBloodSplat(hit.point, hitEnemy.isSoldier);
							}
						}
						else if (hitEnemy.isVehical)
						{
							Instantiate(PoolHandler.Instance.bulletHit, hit.point, Quaternion.identity);
						}
						if (LMC.g_enemyUnitsRemaining > 0 && bloodHitEffect)
						{
							Instantiate(bloodHitEffect, hit.transform.position, bloodHitEffect.transform.rotation);
						}
					}
				}
			}
			else if (!loading)
			{
				StartCoroutine(drawNow());
				StartCoroutine("reloadBullets");
				Invoke("playReloadSound", 1.5f);
				if (isZoomed)
				{
					ToggleZoom();
					ZoomBack = true;
				}
			}
			// Runs on every call, including held frames that fired nothing, while any tutorial is
			// unfinished.
			if (!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial() || !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2() || !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3() || !Sniper3DTutorialPreferenceManager.GetHasBeenThroughSquadChangeTutorial())
			{
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level + ":Tutorial:Fire");
			}
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
	}

	public void showGuns()
	{
		Guns.SetActive(true);
	}

	/// <summary>
	/// Only soldiers get a pooled splat; other targets get none here.
	/// </summary>
	private void animateBloodSplat(Vector3 pos, bool isSoldier)
	{
		if (isSoldier)
		{
			PoolHandler.Instance.showSplat(pos);
		}
	}

	private IEnumerator disableBloodSplat()
	{
		yield return new WaitForSeconds(BLOODSPLAT_DISABLE_TIME);
		BloodSplat.SetActive(false);
	}

	/// <summary>
	/// Touch drag handler; it either moves the zoom slider or turns the camera.
	/// </summary>
	private void OnDrag(DragGesture gesture)
	{
		if (Methods.isPaused() || isMovementDisabled)
		{
			return;
		}
		isTouchOver = false;
		if (axes != RotationAxes.MouseXAndY)
		{
			return;
		}
		if (isZoomSlider)
		{
			// Drag moves the slider's local y, clamped between lowZRot and topZRot, and the slider
			// then recomputes the zoom level.
			tempY = gesture.DeltaMove.y * (Time.deltaTime * SloMoScale * scopeSlider.rotTol);
			float y = scopeSlider.transform.localPosition.y + tempY;
			y = Mathf.Clamp(y, scopeSlider.lowZRot, scopeSlider.topZRot);
			scopeSlider.transform.localPosition = new Vector3(0f, y, 0f);
			scopeSlider.UpdateZoomLevelStraight();
		}
		else
		{
			if (MovementTutorialOverride)
			{
				return;
			}
			// The field-of-view factor is Clamp(fov × 2, 45, 60) / 60 with defaultFOV 60: 1 at fov
			// 60, 0.75 at fov 10, so scoped drags turn the camera more slowly.
			tempX = gesture.DeltaMove.x * (Time.deltaTime * SloMoScale * currentSensitivity) * Speed * (Mathf.Clamp(GetComponent<Camera>().fieldOfView * 2f, defaultFOV * 0.75f, defaultFOV) / defaultFOV);
			tempY = gesture.DeltaMove.y * (Time.deltaTime * SloMoScale * currentSensitivity) * Speed * (Mathf.Clamp(GetComponent<Camera>().fieldOfView * 2f, defaultFOV * 0.75f, defaultFOV) / defaultFOV);
			TargetX += tempX;
			TargetY += tempY;
			LastX = tempX;
			LastY = tempY;
			// Angles ease toward the targets only when drag events arrive, so the rest of the turn
			// waits for the next event.
			rotationX = Mathf.LerpAngle(rotationX, TargetX, Time.deltaTime * SloMoScale);
			rotationY = Mathf.LerpAngle(rotationY, TargetY, Time.deltaTime * SloMoScale);
			rotationY = Constants.ClampAngle(rotationY, minimumY, maximumY);
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0f);
		}
	}

	public void disableFireControl()
	{
		canFire = false;
	}

	public void enableFireControl()
	{
		canFire = true;
	}

	/// <summary>
	/// Only ids 1 to 4 have saved rates; any other id returns −1.
	/// </summary>
	public int getAirgunRate(int id)
	{
		if (id == 1)
		{
			return PreferenceManager.getAirGunRate1();
		}
		if (id == 2)
		{
			return PreferenceManager.getAirGunRate2();
		}
		if (id == 3)
		{
			return PreferenceManager.getAirGunRate3();
		}
		if (id == 4)
		{
			return PreferenceManager.getAirGunRate4();
		}
		return -1;
	}

	/// <summary>
	/// Zeroes the eased angles but not TargetX or TargetY, so the next drag eases back toward the
	/// old targets.
	/// </summary>
	public void resetRotations()
	{
		rotationX = rotationY = 0f;
	}

	/// <summary>
	/// Takes a one-based gun id; gun 1 uses entries 0 and 1, gun 2 entries 2 and 3.
	/// </summary>
	public void setSound(int selectedGun)
	{
		selectedGun--;
		cg1Sound = gunSounds[selectedGun * 2];
		cg2Sound = gunSounds[selectedGun * 2 + 1];
	}

	/// <summary>
	/// When no enemies remain it ends the mission, closes the scope, stops every coroutine (slow
	/// motion, reload, aim polling, fire-rate) and starts the kill-shot sequence.
	/// </summary>
	public void PlayKillShot(RaycastHit pos, EnemyScript enemy, bool isSticky = false)
	{
		try
		{
			if (LMC.g_enemyUnitsRemaining < 1)
			{
				Constants.missionEnded = true;
				if (isZoomed)
				{
					ToggleZoom();
					isPlayZoomedAnimation = true;
				}
				StopAllCoroutines();
				SloMoScale = 1f;
				Time.timeScale = 1f;
				if (stickmanModel != null)
				{
					stickmanModel.gameObject.SetActive(true);
				}
				this.enemy = enemy;
				missionEndTime = Time.time;
				PosForKillShot = pos;
				killShotTrigger(isSticky);
				hud.hudItems.SetActive(false);
			}
			else
			{
				if (!isZoomed)
				{
					_SniperAnimator.SetTrigger("Fire");
				}
				// Uses the hit field, which OnTap passes in as pos.
				BloodSplatScript bloodSplatScript = PoolHandler.Instance.CreateSplat(hit.point);
				if (bloodSplatScript != null)
				{
					bloodSplatScript.transform.parent = enemy.transform;
					bloodSplatScript.gameObject.SetActive(true);
					bloodSplatScript.playSplat();
				}
			}
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
	}

	private void killShotTrigger(bool isSticky)
	{
		StartCoroutine(killShot(PosForKillShot, isSticky));
	}

	/// <summary>
	/// Seconds from Start to the final kill shot.
	/// </summary>
	public float getMissionCompleteTime()
	{
		return missionEndTime - missionStartTime;
	}

	public int getTotalBulletsFired()
	{
		return bulletsFired;
	}

	/// <summary>
	/// After 1.8 s scaled time, detonates the StickyBulletLight under the enemy.
	/// </summary>
	private IEnumerator StickyBulletExplosion(Vector3 _position, EnemyScript enemy)
	{
		yield return new WaitForSeconds(1.8f);
		enemy.GetComponentInChildren<StickyBulletLight>().explode();
	}

	/// <summary>
	/// Blocks drag and pause, disables this camera, flies killShotBullet toward 0.1 above the hit
	/// point at timeScale 0.2 using estimated real time, then plays impact effects.
	/// </summary>
	private IEnumerator killShot(RaycastHit hit, bool isSticky = false)
	{
		drag.enabled = false;
		Constants.KillShotActive = true;
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		if (mainCamera)
		{
			mainCamera.GetComponent<Camera>().farClipPlane = 1f;
			mainCamera.GetComponent<Camera>().nearClipPlane = 0.3f;
		}
		KillshotPlaying = true;
		isMovementDisabled = true;
		disableTutorialsForKillShot();
		if (SoundManager.GetInstance())
		{
			SoundManager.GetInstance().StopSound(SoundManager.Sound.BG_MUSIC2);
		}
		if (GetComponentInChildren<Sniper3DCannonEmitPoint>())
		{
			GetComponentInChildren<Sniper3DCannonEmitPoint>().SetCannonEmitPoint();
		}
		Constants.DontPause = true;
		Time.timeScale = 0.2f;
		Vector3 pos = new Vector3(hit.point.x, hit.point.y + 0.1f, hit.point.z);
		if (GetComponent<Camera>())
		{
			GetComponent<Camera>().enabled = false;
		}
		killShotBullet.SetActive(true);
		if (!isSticky)
		{
			if (!isPlayZoomedAnimation)
			{
				KillShotCamera.Play(KillShotAnimations[0]);
			}
			else
			{
				KillShotCamera.Play(KillShotAnimations[2]);
			}
		}
		// Reparents Fire Burst so it stays behind when the bullet starts moving.
		Transform fireBurst = killShotBullet.transform.FindChild("Fire Burst");
		if (fireBurst)
		{
			fireBurst.parent = killShotBullet.transform.parent;
		}
		yield return new WaitForSeconds(0.02f);
		LeanTween.move(killShotBullet, pos, 3f).setEase(LeanTweenType.easeInQuad).setOnComplete(killShotAnimFinish)
			.useEstimatedTime = true;
		yield return new WaitForSeconds(0.002f);
		while (Vector3.Distance(killShotBullet.transform.position, pos) > 0.1f)
		{
			yield return null;
		}
		LeanTween.cancel(killShotBullet);
		LeanTween.move(killShotBullet, pos, 4f).setEase(LeanTweenType.easeInQuad).setOnComplete(killShotAnimFinish)
			.useEstimatedTime = true;
		// WaitForSeconds(0.01) at timeScale 0.01 lasts about one real second.
		Time.timeScale = 0.01f;
		yield return new WaitForSeconds(0.01f);
		if (BulletHitSound)
		{
			BulletHitSound.Play();
		}
		if (KillShotCamera.GetComponentInChildren<CameraShake>())
		{
			KillShotCamera.GetComponentInChildren<CameraShake>().enabled = true;
		}
		LeanTween.cancel(killShotBullet);
		Time.timeScale = 1f;
		QualitySettings.shadowDistance = 6f;
		if (enemy)
		{
			enemy.playDeathAnimation();
		}
		KillshotEnded = true;
		if (bloodHitEffect)
		{
			Instantiate(bloodHitEffect, hit.transform.position, bloodHitEffect.transform.rotation);
		}
		StartCoroutine("followBody");
		if (killshotShell.gameObject.GetComponent<Renderer>())
		{
			killshotShell.gameObject.GetComponent<Renderer>().enabled = false;
		}
		if (SoundManager.GetInstance())
		{
			SoundManager.GetInstance().Play(SoundManager.Sound.COMPLETE);
		}
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 1f;
		Constants.DontPause = false;
	}

	private void disableTutorialsForKillShot()
	{
		if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomInShootTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2())
		{
			FindObjectOfType<Sniper3DGameplayTutorialManager>().DisableAll();
		}
		if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.SlowMoTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3())
		{
			FindObjectOfType<Sniper3DGameplayTutorialManager>().DisableAll();
		}
	}

	/// <summary>
	/// Detaches the DummyScript child one level up, waits 1 s, then turns KillShotCamera toward the
	/// enemy's dummy until the angle gap is under 3 or the camera is within 1 unit.
	/// </summary>
	private IEnumerator followBody()
	{
		dummy = GetComponentInChildren<DummyScript>();
		dummy.transform.parent = dummy.transform.parent.parent;
		yield return new WaitForSeconds(1f);
		dummy.transform.LookAt(enemy.GetComponentInChildren<DummyScript>().transform.position);
		Vector3 dumyScrptOnEnemy = enemy.GetComponentInChildren<DummyScript>().transform.position;
		while (Vector3.Distance(KillShotCamera.transform.rotation.eulerAngles, dummy.transform.rotation.eulerAngles) > 3f && Vector3.Distance(KillShotCamera.transform.position, dumyScrptOnEnemy) > 1f)
		{
			dummy.transform.LookAt(enemy.GetComponentInChildren<DummyScript>().transform.position);
			KillShotCamera.transform.rotation = Quaternion.Lerp(KillShotCamera.transform.rotation, dummy.transform.rotation, Time.deltaTime * 2f);
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Aims at the first BoxCollider found under go.
	/// </summary>
	public void LookAtEnemy(GameObject go)
	{
		enemytoLook = go.GetComponentInChildren<BoxCollider>().gameObject;
		StartCoroutine("LookAtEnemyCoRoutine");
	}

	/// <summary>
	/// Detaches the EmptyScript helper once and reuses it; turns and slides the camera toward x
	/// 0.44 until within 0.5 degrees or the target goes inactive.
	/// </summary>
	private IEnumerator LookAtEnemyCoRoutine()
	{
		if (es == null)
		{
			es = GetComponentInChildren<EmptyScript>();
			es.transform.parent = es.transform.parent.parent;
		}
		if (es != null && enemytoLook != null)
		{
			es.transform.LookAt(enemytoLook.transform.position);
			while (Vector3.Distance(transform.rotation.eulerAngles, es.transform.rotation.eulerAngles) > 0.5f && enemytoLook.activeInHierarchy)
			{
				transform.rotation = Quaternion.Lerp(transform.rotation, es.transform.rotation, Time.deltaTime * 3f);
				transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(0.44f, transform.localPosition.y, transform.localPosition.z), Time.deltaTime * 3f);
				es.transform.LookAt(enemytoLook.transform.position);
				yield return null;
			}
		}
		yield return new WaitForSeconds(0.1f);
	}

	private void killShotAnimFinish()
	{
		waiting = false;
	}

	/// <summary>
	/// With DoubleFoldBegin set, the first press only shows mission details and returns; the next
	/// press starts play.
	/// </summary>
	public void OnBeginPressed()
	{
		beginScreen.SetActive(false);
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level + ":Details:Start");
		Debug.Log("Mission" + Constants.Selected_Level + ":Details:Start");
		_SniperAnimator.SetTrigger("DrawGun");
		if (Constants.DoubleFoldBegin)
		{
			promoPanel.gameObject.SetActive(false);
			Constants.DoubleFoldBegin = false;
			FindObjectOfType<HudScript>().ShowMissionDetailDialog(true);
			return;
		}
		if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomShootTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial())
		{
			FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceDrag();
		}
		else if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.ZoomInShootTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial2())
		{
			FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceZoomButton();
		}
		else if (Constants.Selected_Level == Sniper3DGameplayTutorialManager.SlowMoTutorialNum && !Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3())
		{
			FindObjectOfType<Sniper3DGameplayTutorialManager>().ForceZoomButton();
		}
		Constants.BeginPressed = false;
		Constants.BeginPressed = true;
		isMovementDisabled = false;
		beginScreen.SetActive(false);
		if (hud == null)
		{
			hud = GameObject.FindGameObjectWithTag("Hud").GetComponent<HudScript>();
		}
		hud.hudItems.SetActive(true);
		hud.gameItems.SetActive(true);
		hud.updateHUD();
		Constants.AppendIfContainsAndLog(ref Constants.EventTutorialString, ":Begin", "Welcome");
		Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":Begin", ":Play");
		Constants.AppendIfContainsAndLog(ref Constants.EventFlowString2, ":PlayArea", ":Play");
		if (Constants.LevelType != null)
		{
			// Survival levels omit the mission number; another type at level 3 logs
			// "<type>:Mission2:Begin".
			Constants.LogGAEvent($"{Constants.LevelType}:Mission{(Constants.LevelType.Equals(Sniper3DLevelWindow.LevelType.Survival.ToString()) ? string.Empty : (Constants.Selected_Level - 1).ToString())}:Begin");
		}
		SingeltonBase<GAManager>.Instance.LogProgressionEvent(GAProgressionStatus.Start, "CartoonEnv", "Start", "Mission" + Constants.Selected_Level, 0);
	}

	private void enableSniperShootMode()
	{
		_SniperAnimator.SetTrigger("DrawGun");
		Invoke("playReloadSound", 1.5f);
	}

	public void OnBeginPressedOld()
	{
	}

	/// <summary>
	/// True for gun ids 8 to 11 and 20 to 23.
	/// </summary>
	public bool isSpecialGun(int gunId)
	{
		if (gunId != 8 && gunId != 9 && gunId != 10 && gunId != 11 && gunId != 20 && gunId != 21 && gunId != 22)
		{
			return gunId == 23;
		}
		return true;
	}

	/// <summary>
	/// CurrentGun is one-based, so gun 1 uses gunSounds[0].
	/// </summary>
	private void loadGunSound()
	{
		currentGunSound = gunSounds[CurrentGun - 1].gameObject;
	}

	/// <summary>
	/// Pushes along the camera's forward direction flattened to horizontal with a 100 impulse, on
	/// the hit jointed body or else the ragdoll's first Rigidbody.
	/// </summary>
	public void PerformRaycast(GameObject ragDoll)
	{
		if (Physics.Raycast(bulletCastPoint.position, transform.forward, out hit))
		{
			Vector3 pushDirection = transform.forward;
			pushDirection = new Vector3(pushDirection.x, 0f, pushDirection.z);
			if (hit.collider.gameObject.GetComponent<CharacterJoint>())
			{
				hit.rigidbody.AddForce(pushDirection * 100f, ForceMode.Impulse);
			}
			else if (ragDoll && ragDoll.GetComponentInChildren<Rigidbody>())
			{
				ragDoll.GetComponentInChildren<Rigidbody>().AddForce(pushDirection * 100f, ForceMode.Impulse);
			}
		}
	}

	/// <summary>
	/// Sets timeScale 0.1 and SloMoScale 15 and runs the animator on unscaled time; before tutorial
	/// 3 is done no budget is used, and the sound stops after 2 scaled s.
	/// </summary>
	public void StartSloMo()
	{
		_SniperAnimator.updateMode = AnimatorUpdateMode.UnscaledTime;
		Time.timeScale = 0.1f;
		SloMoScale = 15f;
		if (Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3())
		{
			StartCoroutine("ConsumeSloMo");
			return;
		}
		SloMoSound.pitch = 0.3f;
		SloMoSound.Play();
		Invoke("PauseSloMoSound", 2f);
	}

	private void PauseSloMoSound()
	{
		SloMoSound.Stop();
	}

	/// <summary>
	/// At timeScale 0.1 the timer drops 1.5 per real second, so a budget of 15 lasts about 10 real
	/// s while the pitch rises from 0.3 to about 0.68.
	/// </summary>
	private IEnumerator ConsumeSloMo()
	{
		currentGunSound.GetComponent<AudioSource>().pitch = 0.5f;
		SloMoSound.pitch = 0.3f;
		SloMoSound.Play();
		float timer = SloMoTime;
		while (timer > 0f)
		{
			SloMoSound.pitch += Time.deltaTime * SloMoScale / 40f;
			timer -= Time.deltaTime * SloMoScale;
			hud.BreatherBar.fillAmount = timer / SloMoTime;
			yield return new WaitForEndOfFrame();
		}
		StopSloMo();
		currentGunSound.GetComponent<AudioSource>().pitch = 1f;
	}

	/// <summary>
	/// With SloMoScale 1 the bar refills over 10 s of scaled time, then the HUD allows slow motion
	/// again.
	/// </summary>
	private IEnumerator RefillSloMo()
	{
		float timer = 0f;
		while (timer < SloMoRefillTime)
		{
			timer += Time.deltaTime * SloMoScale;
			hud.BreatherBar.fillAmount = timer / SloMoRefillTime;
			yield return new WaitForEndOfFrame();
		}
		hud.AllowSloMo();
	}

	public void StopSloMo()
	{
		_SniperAnimator.updateMode = AnimatorUpdateMode.Normal;
		Time.timeScale = 1f;
		SloMoScale = 1f;
		StartCoroutine("RefillSloMo");
	}

	/// <summary>
	/// Starts a reload directly, without the loading check or the scope handling in OnTap.
	/// </summary>
	public void reloadTheGun()
	{
		StartCoroutine(drawNow());
		StartCoroutine("reloadBullets");
	}

	/// <summary>
	/// Returns the last drag deltas; they are not cleared when the drag ends.
	/// </summary>
	public Vector2 GetDragAxis()
	{
		return new Vector2(tempX, tempY);
	}
}
