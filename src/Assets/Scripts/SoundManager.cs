using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public enum Sound
	{
		BG_MUSIC2 = 0,
		MENU_BG = 1,
		PANIC = 2,
		COMPLETE = 3,
		ZOOMOFF = 4,
		ZOOMON = 5
	}

	public static SoundManager INSTANCE;

	public AudioSource[] sounds;

	public static SoundManager GetInstance()
	{
		return INSTANCE;
	}

	private void Awake()
	{
		INSTANCE = this;
	}

	private void Update()
	{
		if (!PreferenceManager.getSoundStatus())
		{
			StopAllSounds();
		}
	}

	public void Play(Sound sound)
	{
		if (!PreferenceManager.getSoundStatus())
		{
			return;
		}
		sounds[(int)sound].Play();
	}

	public void StopSound(Sound sound)
	{
		sounds[(int)sound].Stop();
	}

	public void StopAllSounds()
	{
		for (int i = 0; i < sounds.Length; i++)
		{
			sounds[i].Stop();
		}
	}
}
