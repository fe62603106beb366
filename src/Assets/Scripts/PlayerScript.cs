using System;
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour
{
	public static event Action OnGameOver = delegate
	{
	};

	public float MaxHealth = 100f;

	public float playerCurrentHealth = 100f;

	public Image hitSprite;

	public GameObject GameItems;

	public MouseLook controlScript;

	private HudScript hud;

	private void Start()
	{
		hud = GameObject.FindGameObjectWithTag("Hud").GetComponent<HudScript>();
	}

	public void OnZoom(bool isZoom, GameObject target, string message)
	{
		target.SendMessage(message);
	}

	public void directStart(Vector3 position)
	{
		transform.position = position;
	}

	public void hideGuns()
	{
		controlScript.Guns.SetActive(false);
	}

	public void TakeDamage(float damage)
	{
		if (playerCurrentHealth <= 0f)
		{
			return;
		}
		playerCurrentHealth = Mathf.Max(playerCurrentHealth - damage, 0f);
		Debug.Log("Player hit: health " + playerCurrentHealth + "/" + MaxHealth);
		hitSprite.gameObject.SetActive(true);
		Invoke("hideHitSprite", 0.3f);
		hud.updateHealthBar();
		if (playerCurrentHealth <= 0f)
		{
			OnGameOver();
		}
	}

	private void hideHitSprite()
	{
		hitSprite.gameObject.SetActive(false);
	}
}
