// Stand-in for the ad network (behind TapdaqManager): loads ads when it has inventory and shows each loaded one once.
using System.Collections.Generic;
using UnityEngine;

public static class AdNetwork
{
    public static bool HasInventory = true;

    private static readonly HashSet<string> loaded = new HashSet<string>();

    public static void Load(string adType)
    {
        if (!HasInventory)
        {
            Debug.Log("[ads] load " + adType + ": no fill");
            return;
        }
        loaded.Add(adType);
        Debug.Log("[ads] load " + adType + ": loaded");
    }

    public static bool IsLoaded(string adType)
    {
        return loaded.Contains(adType);
    }

    public static bool Show(string adType)
    {
        if (!loaded.Remove(adType))
        {
            Debug.Log("[ads] show " + adType + ": none loaded");
            return false;
        }
        Debug.Log("[ads] show " + adType);
        return true;
    }

    internal static void Reset()
    {
        HasInventory = true;
        loaded.Clear();
    }
}
