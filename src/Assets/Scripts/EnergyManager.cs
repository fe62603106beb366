using UnityEngine;

public static class EnergyManager
{
    public const int MaxEnergy = 10;

    public static int EnergyValue
    {
        get { return PlayerPrefs.GetInt("Energy", MaxEnergy); }
        set { PlayerPrefs.SetInt("Energy", value); }
    }

    public static bool HasEnoughEnergyToPlay()
    {
        return EnergyValue > 0;
    }

    public static void UseEnergy()
    {
        EnergyValue = EnergyValue - 1;
    }
}
