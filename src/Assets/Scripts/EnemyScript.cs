using System;
using System.Collections;
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
	public static event Action OnEnemyKilled = delegate
	{
	};

	public bool isCivilian;

	public bool isSoldier;

	public bool isVehical;

	public bool isRobotEnemy;

	public float fireInterval = 5f;

	public float fireDamage = 10f;

	private float health;

	private bool isDead;

	private bool isAlerted;

	private bool isHeadShot;

	private Vector3 coloredExplosionPosition;

	private void OnEnable()
	{
		health = LevelInfoManager.Instance.GetBaseEnemyHealth();
		MouseLook.PlayerFire += OnPlayerFire;
	}

	private void OnDisable()
	{
		MouseLook.PlayerFire -= OnPlayerFire;
	}

	public void SetIsHeadShot(bool flag)
	{
		isHeadShot = flag;
	}

	public void setColoredExplosionPosition(Vector3 position)
	{
		coloredExplosionPosition = position;
	}

	public bool setDamage(float damage, Vector3 from, bool sticky)
	{
		if (GetComponent<FiringRangeDummy>())
		{
			GetComponent<FiringRangeDummy>().Hit();
		}
		if (isDead)
		{
			return false;
		}
		health -= damage;
		if (health > 0f)
		{
			return false;
		}
		isDead = true;
		StopAllCoroutines();
		if (!isCivilian)
		{
			Constants.KillCount++;
			LMC.g_enemyUnitsRemaining--;
		}
		OnEnemyKilled();
		if (!isSoldier || isCivilian || isVehical || LMC.g_enemyUnitsRemaining > 0)
		{
			playDeathAnimation();
		}
		return true;
	}

	public void playDeathAnimation()
	{
		if (GetComponent<Animator>())
		{
			GetComponent<Animator>().SetTrigger("Death");
		}
		Debug.Log(name + " death animation" + (isHeadShot ? " (headshot)" : string.Empty));
	}

	private void OnPlayerFire()
	{
		if (isDead || isAlerted || !isSoldier || isCivilian || isVehical)
		{
			return;
		}
		isAlerted = true;
		StartCoroutine(FireAtPlayer());
	}

	private IEnumerator FireAtPlayer()
	{
		while (!Constants.missionEnded)
		{
			yield return new WaitForSeconds(fireInterval);
			if (!isDead && !Constants.missionEnded)
			{
				FindObjectOfType<PlayerScript>().TakeDamage(fireDamage);
			}
		}
	}
}
