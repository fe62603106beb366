using System.Collections;
using UnityEngine;

public class CameraFade : MonoBehaviour
{
	public float fadeTime = 1f;

	public float alpha = 1f;

	public void Fade()
	{
		StartCoroutine(FadeIn());
	}

	private IEnumerator FadeIn()
	{
		alpha = 1f;
		while (alpha > 0f)
		{
			alpha -= Time.deltaTime / fadeTime;
			yield return null;
		}
		alpha = 0f;
		Debug.Log("Camera faded in");
	}
}
