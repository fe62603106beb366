using UnityEngine;

public static class HealthManager
{
    public static float HealthValue
    {
        get { return PlayerPrefs.GetFloat("Health", 100f); }
        set { PlayerPrefs.SetFloat("Health", value); }
    }
}
