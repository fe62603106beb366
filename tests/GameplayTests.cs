using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
	static MouseLook Begin(int level = 5, int gun = 0)
	{
		TestGame.Load("Level" + (level - 1));
		PreferenceManager.setSelectedGun(gun);
		TestGame.Run("wait 1.5", "press MouseLook.OnBeginPressed");
		return TestGame.Find<MouseLook>();
	}

	static void Shoot(string target)
	{
		TestGame.Run("press MouseLook.LookAtEnemy " + target, "wait 2", "key Space", "wait 1");
	}

	static bool Shown(string name) => GameObject.Find(name) != null;

	static Image Bar(string name) => GameObject.Find(name).GetComponent<Image>();

	[Fact]
	public void MissionStartLoadsTheGunFadesInAndBeginShowsTheHud()
	{
		TestGame.Load("Level4");
		PreferenceManager.setSelectedGun(11);
		TestGame.Run("wait 1.5");
		MouseLook look = TestGame.Find<MouseLook>();
		Assert.Equal("/10", look.gunCapacity.text);
		Assert.True(look.GunsSection[11].activeSelf);
		Assert.Contains("Camera faded in", TestGame.Log);
		Assert.False(Shown("EnemyCount"));
		TestGame.Run("press MouseLook.OnBeginPressed");
		Assert.False(Shown("BeginScreen"));
		Assert.Equal("0/4", TestGame.Text("EnemyCount"));
	}

	[Fact]
	public void DragTurnsTheViewHeldBetweenTheLimitsAndTheSliderSetsZoom()
	{
		MouseLook look = Begin();
		TestGame.Run("drag 100 0");
		Assert.True(look.transform.localEulerAngles.y > 0.5f);
		for (int i = 0; i < 6; i++)
		{
			TestGame.Run("drag 0 1500");
		}
		Assert.Equal(300f, look.transform.localEulerAngles.x, 1);
		for (int i = 0; i < 10; i++)
		{
			TestGame.Run("drag 0 -1500");
		}
		Assert.Equal(60f, look.transform.localEulerAngles.x, 1);
		look.isZoomSlider = true;
		TestGame.Run("drag 0 -300");
		Assert.Equal(0.55f, look.zoomLevel, 2);
	}

	[Fact]
	public void ZoomScopesInWithTheGunsRangeAndOut()
	{
		MouseLook look = Begin();
		TestGame.Run("press HudScript.ToggleZoom", "wait 3");
		Assert.True(look.isZoomed && Shown("ZoomScope") && !Shown("Aim"));
		Assert.Equal(22f, look.GetComponent<Camera>().fieldOfView, 0);
		Assert.NotEqual(Vector3.zero, look.CameraParent.transform.localEulerAngles);
		TestGame.Run("press HudScript.ToggleZoom", "wait 0.5");
		Assert.True(!look.isZoomed && !Shown("ZoomScope") && Shown("Aim"));
		Assert.Equal(60f, look.GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void BodyShotSplatsAndHeadshotKillsWithDoubleDamage()
	{
		Begin();
		Shoot("Soldier2");
		Assert.Equal("4", TestGame.Text("GunBullets"));
		Assert.Contains(TestGame.Log, l => l.StartsWith("Blood splat"));
		Assert.DoesNotContain("Soldier2 death animation", TestGame.Log);
		TestGame.Run("press MouseLook.LookAtEnemy Head", "wait 2", "key Space");
		Assert.Contains("Soldier1 death animation (headshot)", TestGame.Log);
		Assert.True(Shown("HeadShot"));
		Assert.Equal("1/4", TestGame.Text("EnemyCount"));
		Assert.Equal(0.25f, Bar("EnemiesKilledBar").fillAmount);
	}

	[Fact]
	public void CivilianRobotAndVehicleHitsHaveTheirEffects()
	{
		Begin();
		Shoot("Civilian");
		Assert.True(Constants.IsKilledByPlayer);
		Shoot("Robot");
		Assert.Contains("Electric sparks", TestGame.Log);
		Shoot("Truck");
		TestGame.Run("key Space");
		Assert.Contains("Truck death animation", TestGame.Log);
		Assert.True(Shown("BulletExplode(Clone)"));
	}

	[Fact]
	public void EmptyClipReloadsOnlyAfterTheReloadTime()
	{
		Begin();
		for (int i = 0; i < 6; i++)
		{
			TestGame.Run("key Space", "wait 1");
		}
		Assert.Equal("0", TestGame.Text("GunBullets"));
		TestGame.Run("key Space", "wait 0.5");
		Assert.Equal("0", TestGame.Text("GunBullets"));
		TestGame.Run("wait 0.6");
		Assert.Equal("5", TestGame.Text("GunBullets"));
	}

	[Fact]
	public void StickyBulletOnARobotExplodesLater()
	{
		Begin();
		TestGame.Run("press MouseLook.LookAtEnemy Robot", "wait 2", "press MouseLook.onDownSticky", "wait 0.1");
		tk2dSprite sprite = GameObject.Find("StickyButton").GetComponent<tk2dSprite>();
		Assert.Equal(19, sprite.spriteId);
		TestGame.Run("press MouseLook.onUp", "wait 1.5");
		Assert.Equal(14, sprite.spriteId);
		Assert.DoesNotContain(TestGame.Log, l => l.StartsWith("Sticky bullet exploded"));
		TestGame.Run("wait 0.3");
		Assert.Contains(TestGame.Log, l => l.StartsWith("Sticky bullet exploded"));
	}

	[Fact]
	public void TheLastKillRunsTheKillShot()
	{
		MouseLook look = Begin(5, 11);
		Shoot("Truck");
		Shoot("Robot");
		Shoot("Soldier2");
		Assert.False(look.isMovementDisabled);
		Shoot("Soldier1");
		Assert.True(look.isMovementDisabled && !look.GetComponent<Camera>().enabled);
		Assert.True(look.KillShotCamera.IsPlaying("KillshotCamera"));
		Assert.Equal(0.2f, Time.timeScale);
		Assert.DoesNotContain("Soldier1 death animation", TestGame.Log);
		TestGame.Run("wait 4");
		Assert.True(look.KillshotEnded);
		Assert.Contains("Soldier1 death animation", TestGame.Log);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SlowMotionDrainsThenRefillsAndIsBlockedUntilFull()
	{
		Begin();
		TestGame.Run("press HudScript.OnSloMoPressed", "wait 5");
		Image bar = Bar("BreatherBar");
		Assert.Equal(0.1f, Time.timeScale);
		Assert.InRange(bar.fillAmount, 0.3f, 0.7f);
		TestGame.Run("wait 6", "press HudScript.OnSloMoPressed", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(bar.fillAmount < 0.5f);
		TestGame.Run("wait 10", "press HudScript.OnSloMoPressed");
		Assert.Equal(0.1f, Time.timeScale);
	}

	[Fact]
	public void AimingAtACivilianShowsTheWarning()
	{
		Begin();
		TestGame.Run("press MouseLook.LookAtEnemy Civilian", "wait 2");
		Assert.True(Shown("CivilianWarning"));
		TestGame.Run("press MouseLook.LookAtEnemy Soldier1", "wait 2");
		Assert.False(Shown("CivilianWarning"));
	}

	[Fact]
	public void SquadMemberBringsItsGunHealthAndView()
	{
		MouseLook look = Begin();
		TestGame.Run("wait 0.5", "press HudScript.ToggleToSquadMember2");
		Assert.Equal(120f, TestGame.Find<PlayerScript>().MaxHealth);
		Assert.True(look.GunsSection[3].activeSelf && !look.GunsSection[0].activeSelf);
		Assert.Equal(15f, look.minFOV);
		Assert.Equal(45f, look.maxFOV);
		Assert.True(Shown("SquadIcon2") && !Shown("SquadButton2"));
		TestGame.Run("press HudScript.ToggleToSquadMember4");
		Assert.True(Shown("SquadButton2") && !Shown("SquadIcon2") && !Shown("SquadButton4"));
	}

	[Fact]
	public void PauseStopsTimeAndMutesAndSoundOffPlaysNothing()
	{
		Begin();
		AudioSource zoomOn = TestGame.Find<SoundManager>().sounds[(int)SoundManager.Sound.ZOOMON];
		TestGame.Run("press HudScript.onPause");
		Assert.True(Time.timeScale == 0f && Shown("PausePanel"));
		Assert.Equal(0f, zoomOn.volume);
		TestGame.Run("press HudScript.OnSound");
		Assert.Equal("Sound/Off", GameObject.Find("SoundText").GetComponent<TextMesh>().text);
		TestGame.Run("press HudScript.onPauseNo", "press HudScript.ToggleZoom");
		Assert.True(Time.timeScale == 1f && !Shown("PausePanel") && zoomOn.volume == 1f);
		Assert.False(zoomOn.isPlaying);
		TestGame.Run("press HudScript.OnSound", "press HudScript.ToggleZoom", "wait 1", "press HudScript.ToggleZoom");
		Assert.Equal("Sound/On", GameObject.Find("SoundText").GetComponent<TextMesh>().text);
		Assert.True(zoomOn.isPlaying);
	}

	[Fact]
	public void TutorialHintsRunInTheFirstMissionUntilItsFlagIsSet()
	{
		Begin(1);
		Assert.True(Shown("DragHint"));
		TestGame.Run("press HudScript.ToggleZoom");
		Assert.True(Shown("FireButtonHint") && !Shown("DragHint"));
		TestGame.Run("wait 1", "press HudScript.ToggleZoom", "press MouseLook.LookAtEnemy Head", "wait 2", "key Space");
		Assert.True(TestGame.Log.Contains("Soldier1 death animation (headshot)") && !Shown("FireButtonHint"));
		TestGame.Load("Level0");
		Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial(true);
		TestGame.Run("wait 1", "press MouseLook.OnBeginPressed");
		Assert.False(Shown("DragHint"));
	}

	[Fact]
	public void PlayerHitsTurnTheHealthBarYellowUnderSixtyAndRedUnderThirty()
	{
		Begin();
		Image bar = Bar("HealthBar");
		Color start = bar.color;
		TestGame.Run("key Space", "wait 10.1");
		Assert.Equal(0.6f, bar.fillAmount, 2);
		Assert.Equal(start, bar.color);
		TestGame.Run("wait 5");
		Assert.Equal(Color.yellow, bar.color);
		TestGame.Run("wait 5");
		Assert.Equal(Color.red, bar.color);
	}

	[Fact]
	public void FireControlReloadRaycastAndSpecificGunDoWhatTheySay()
	{
		MouseLook look = Begin();
		TestGame.Run("press MouseLook.disableFireControl", "key Space");
		Assert.Equal(0, Constants.Bullet_Fired);
		TestGame.Run("press MouseLook.enableFireControl", "key Space");
		Assert.Equal("4", TestGame.Text("GunBullets"));
		TestGame.Run("press MouseLook.reloadTheGun", "wait 2.1");
		Assert.Equal("5", TestGame.Text("GunBullets"));
		TestGame.Run("press MouseLook.LookAtEnemy Soldier1", "wait 2", "press MouseLook.PerformRaycast Soldier1");
		Assert.True(GameObject.Find("Soldier1").GetComponent<Rigidbody>().velocity.z > 50f);
		TestGame.Run("press MouseLook.setSpecificGun 7");
		Assert.True(look.GunsSection[7].activeSelf && !look.GunsSection[0].activeSelf);
	}
}
