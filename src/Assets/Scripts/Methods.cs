using UnityEngine;
using UnityEngine.UI;

public static class Methods
{
	private static bool paused;

	public static int calculateSum(int[] values)
	{
		int sum = 0;
		for (int i = 0; i < values.Length; i++)
		{
			sum += values[i];
		}
		return sum;
	}

	public static bool isPaused()
	{
		return paused;
	}

	public static void pauseGame()
	{
		paused = true;
		Time.timeScale = 0f;
	}

	public static void resumeGame()
	{
		paused = false;
		Time.timeScale = 1f;
	}

	public static void playSound(AudioClip clip)
	{
		if (clip != null && PreferenceManager.getSoundStatus())
		{
			AudioSource.PlayClipAtPoint(clip, Vector3.zero);
		}
	}

	public static void UpdateText(Text text, string value)
	{
		if (text != null)
		{
			text.text = value;
		}
	}
}
