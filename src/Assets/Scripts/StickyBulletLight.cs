using UnityEngine;

public class StickyBulletLight : MonoBehaviour
{
	public void explode()
	{
		Instantiate(PoolHandler.Instance.bulletExplode, transform.position, Quaternion.identity);
		Debug.Log("Sticky bullet exploded at " + transform.position);
		gameObject.SetActive(false);
	}
}
