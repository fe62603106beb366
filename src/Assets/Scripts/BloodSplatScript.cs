using UnityEngine;

public class BloodSplatScript : MonoBehaviour
{
	public float lifeTime = 0.5f;

	public void playSplat()
	{
		Debug.Log("Blood splat at " + transform.position);
		Destroy(gameObject, lifeTime);
	}
}
