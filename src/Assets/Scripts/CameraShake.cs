using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public float shakeTime = 0.5f;

	public float shakeAmount = 0.1f;

	private float timeLeft;

	private Vector3 originalPosition;

	private void OnEnable()
	{
		originalPosition = transform.localPosition;
		timeLeft = shakeTime;
	}

	private void Update()
	{
		if (timeLeft > 0f)
		{
			transform.localPosition = originalPosition + new Vector3(Random.Range(0f - shakeAmount, shakeAmount), Random.Range(0f - shakeAmount, shakeAmount), 0f);
			timeLeft -= Time.deltaTime;
		}
		else
		{
			transform.localPosition = originalPosition;
			enabled = false;
		}
	}
}
