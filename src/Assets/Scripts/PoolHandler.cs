using UnityEngine;

public class PoolHandler : MonoBehaviour
{
	public static PoolHandler Instance;

	public GameObject bulletHit;

	public GameObject bulletExplode;

	public GameObject shell;

	public GameObject bloodSplat;

	public GameObject electricEffect;

	private void Awake()
	{
		Instance = this;
	}

	public void spawnShell(Vector3 position)
	{
		GameObject go = (GameObject)Instantiate(shell, position, Quaternion.identity);
		Destroy(go, 2f);
	}

	public void showSplat(Vector3 position)
	{
		BloodSplatScript splat = CreateSplat(position);
		splat.gameObject.SetActive(true);
		splat.playSplat();
	}

	public BloodSplatScript CreateSplat(Vector3 position)
	{
		GameObject go = (GameObject)Instantiate(bloodSplat, position, Quaternion.identity);
		return go.GetComponent<BloodSplatScript>();
	}

	public GameObject CreateElectricEffect(Vector3 position)
	{
		Debug.Log("Electric sparks");
		return (GameObject)Instantiate(electricEffect, position, Quaternion.identity);
	}
}
