using UnityEngine;

public class Sniper3DCannonEmitPoint : MonoBehaviour
{
	public void SetCannonEmitPoint()
	{
		GetComponentInParent<MouseLook>().killShotBullet.transform.position = transform.position;
	}
}
