using System;

public static class InAppHandler
{
    public const string RemoveAdsProduct = "remove_ads";
    public static event Action<bool> AdStatusRecieved;

    public static void Purchase_Gold(string productId)
    {
        AppStoreBilling.Purchase(productId);
    }

    public static void RestorePurchases()
    {
        if (AdStatusRecieved != null)
        {
            AdStatusRecieved(AppStoreBilling.IsPurchased(RemoveAdsProduct));
        }
    }
}
