// Stand-in for the app store's billing (behind InAppHandler): answers unpaid unless a test set Approve.
using System.Collections.Generic;
using UnityEngine;

public static class AppStoreBilling
{
    public static bool Approve;

    private static readonly HashSet<string> purchased = new HashSet<string>();

    public static bool Purchase(string productId)
    {
        if (!Approve)
        {
            Debug.Log("[billing] purchase " + productId + ": not paid");
            return false;
        }
        purchased.Add(productId);
        Debug.Log("[billing] purchase " + productId + ": paid");
        return true;
    }

    public static bool IsPurchased(string productId)
    {
        return purchased.Contains(productId);
    }

    internal static void Reset()
    {
        Approve = false;
        purchased.Clear();
    }
}
